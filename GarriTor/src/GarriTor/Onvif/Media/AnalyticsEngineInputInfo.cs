using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using static StringTable;

namespace GarriTor.Onvif.Media
{
#if ONVIF_DUPLICATE_COPY // not built: the copy in Display/GarriTor.Onvif20.Analytics.cs is built
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	public class AnalyticsEngineInputInfo : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private Config inputInfoField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private AnalyticsEngineInputInfoExtension extensionField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler propertyChangedHandler;

		[XmlElement(Order = 0)]
		public Config InputInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return inputInfoField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				inputInfoField = value;
				RaisePropertyChanged(Get(94208));
			}
		}

		[XmlElement(Order = 1)]
		public AnalyticsEngineInputInfoExtension Extension
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return extensionField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				extensionField = value;
				RaisePropertyChanged(Get(89178));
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
				RaisePropertyChanged(Get(86374));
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
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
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
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
			if ((object)propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
#endif
}
