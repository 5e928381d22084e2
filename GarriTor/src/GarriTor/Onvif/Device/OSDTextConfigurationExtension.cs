using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace GarriTor.Onvif
{
	[DebuggerStepThrough]
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	public class OSDTextConfigurationExtension : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlElement[] anyField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler propertyChangedHandler;

		[XmlAnyElement(Order = 0)]
		public XmlElement[] Any
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return anyField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				anyField = value;
				RaisePropertyChanged(StringTable.Get(86298));
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return anyAttrField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				anyAttrField = value;
				RaisePropertyChanged(StringTable.Get(86374));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedHandler, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedHandler, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OSDTextConfigurationExtension()
		{
			RuntimeSupport.Loader.Initialize();
		}
	}
}
