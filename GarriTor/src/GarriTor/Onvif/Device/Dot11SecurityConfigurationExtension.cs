using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace GarriTor.Onvif.Device
{
#if ONVIF_DUPLICATE_COPY // not built: the copy in Media2/Dot11SecurityConfigurationExtension.cs is built
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	[Serializable]
	[DesignerCategory("code")]
	public class Dot11SecurityConfigurationExtension : INotifyPropertyChanged
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlElement[] anyField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler drl;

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
				RaisePropertyChanged("Any");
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
				RaisePropertyChanged("AnyAttr");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = drl;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref drl, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = drl;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref drl, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = drl;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
#endif
}
