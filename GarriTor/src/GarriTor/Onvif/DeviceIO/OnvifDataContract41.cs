using lJ0JeNlhA6HyY5T4sa;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using zfR33ABPehaUECTATZ;

namespace GarriTor.Onvif
{
	[Serializable]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	public class AnalyticsDeviceCapabilities : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string xAddrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ruleSupportField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ruleSupportFieldSpecified;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private AnalyticsDeviceExtension extensionField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler propertyChangedField;

		[XmlElement(DataType = "anyURI", Order = 0)]
		public string XAddr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xAddrField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xAddrField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(109106));
			}
		}

		[XmlElement(Order = 1)]
		public bool RuleSupport
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ruleSupportField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ruleSupportField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(111182));
			}
		}

		[XmlIgnore]
		public bool RuleSupportSpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ruleSupportFieldSpecified;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ruleSupportFieldSpecified = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(111208));
			}
		}

		[XmlElement(Order = 2)]
		public AnalyticsDeviceExtension Extension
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
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(89178));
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
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedField, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedField, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AnalyticsDeviceCapabilities()
		{
			Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}
	}

	[Serializable]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	public class ReceiverCapabilities : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string xAddrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool rTP_MulticastField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool rTP_TCPField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool rTP_RTSP_TCPField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private int supportedReceiversField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private int maximumRTSPURILengthField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlElement[] anyField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler propertyChangedField;

		[XmlElement(DataType = "anyURI", Order = 0)]
		public string XAddr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xAddrField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xAddrField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(109106));
			}
		}

		[XmlElement(Order = 1)]
		public bool RTP_Multicast
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return rTP_MulticastField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				rTP_MulticastField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(92088));
			}
		}

		[XmlElement(Order = 2)]
		public bool RTP_TCP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return rTP_TCPField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				rTP_TCPField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(92166));
			}
		}

		[XmlElement(Order = 3)]
		public bool RTP_RTSP_TCP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return rTP_RTSP_TCPField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				rTP_RTSP_TCPField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(90390));
			}
		}

		[XmlElement(Order = 4)]
		public int SupportedReceivers
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return supportedReceiversField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				supportedReceiversField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(92220));
			}
		}

		[XmlElement(Order = 5)]
		public int MaximumRTSPURILength
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return maximumRTSPURILengthField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				maximumRTSPURILengthField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(92260));
			}
		}

		[XmlAnyElement(Order = 6)]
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
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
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
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedField, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedField, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReceiverCapabilities()
		{
			Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}
	}

	[Serializable]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	public class ReplayCapabilities : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string xAddrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlElement[] anyField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler propertyChangedField;

		[XmlElement(DataType = "anyURI", Order = 0)]
		public string XAddr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xAddrField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xAddrField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(109106));
			}
		}

		[XmlAnyElement(Order = 1)]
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
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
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
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedField, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedField, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReplayCapabilities()
		{
			Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}
	}

	[Serializable]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	public class SearchCapabilities : INotifyPropertyChanged
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private string xAddrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool metadataSearchField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlElement[] anyField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler propertyChangedField;

		[XmlElement(DataType = "anyURI", Order = 0)]
		public string XAddr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xAddrField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xAddrField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(109106));
			}
		}

		[XmlElement(Order = 1)]
		public bool MetadataSearch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return metadataSearchField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				metadataSearchField = value;
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(87784));
			}
		}

		[XmlAnyElement(Order = 2)]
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
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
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
				RaisePropertyChanged(kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedField, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedField, value2, propertyChangedEventHandler2);
				}
				while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SearchCapabilities()
		{
			Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}
	}
}
