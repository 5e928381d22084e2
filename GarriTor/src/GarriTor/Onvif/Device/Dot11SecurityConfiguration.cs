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
#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/Elements.cs is built
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	[Serializable]
	[DesignerCategory("code")]
	public class Dot11SecurityConfiguration : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private Dot11SecurityMode modeField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dot11Cipher algorithmField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool algorithmFieldSpecified;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private Dot11PSKSet pSKField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dot1XField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dot11SecurityConfigurationExtension extensionField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PropertyChangedEventHandler drh;

		[XmlElement(Order = 0)]
		public Dot11SecurityMode Mode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return modeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				modeField = value;
				RaisePropertyChanged("Mode");
			}
		}

		[XmlElement(Order = 1)]
		public Dot11Cipher Algorithm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return algorithmField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				algorithmField = value;
				RaisePropertyChanged("Algorithm");
			}
		}

		[XmlIgnore]
		public bool AlgorithmSpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return algorithmFieldSpecified;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				algorithmFieldSpecified = value;
				RaisePropertyChanged("AlgorithmSpecified");
			}
		}

		[XmlElement(Order = 2)]
		public Dot11PSKSet PSK
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return pSKField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				pSKField = value;
				RaisePropertyChanged("PSK");
			}
		}

		[XmlElement(Order = 3)]
		public string Dot1X
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return dot1XField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				dot1XField = value;
				RaisePropertyChanged("Dot1X");
			}
		}

		[XmlElement(Order = 4)]
		public Dot11SecurityConfigurationExtension Extension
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
				RaisePropertyChanged("Extension");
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
				PropertyChangedEventHandler propertyChangedEventHandler = drh;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref drh, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = drh;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref drh, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = drh;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
#endif
}
