using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace GarriTor.Onvif.Ptz
{
#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/MediaBase.cs is built
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DesignerCategory("code")]
	[XmlInclude(typeof(EventFilter))]
	[Serializable]
	[DebuggerStepThrough]
	[XmlType(Namespace = "http://docs.oasis-open.org/wsn/b-2")]
	public class FilterType : INotifyPropertyChanged
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlElement[] anyField;

		[XmlAnyElement(Order = 0)]
		public XmlElement[] Any
		{
			get
			{
				return anyField;
			}
			set
			{
				anyField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/MediaBase.cs is built
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[Serializable]
	[DebuggerStepThrough]
	public class EventFilter : FilterType
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return anyAttrField;
			}
			set
			{
				anyAttrField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
			}
		}
	}
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/MediaBase.cs is built
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.onvif.org/ver10/schema")]
	[Serializable]
	[DebuggerStepThrough]
	public class EventSubscriptionSubscriptionPolicy : INotifyPropertyChanged
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlElement[] anyField;

		[XmlAnyElement(Order = 0)]
		public XmlElement[] Any
		{
			get
			{
				return anyField;
			}
			set
			{
				anyField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/MediaBase.cs is built
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[Serializable]
	[DebuggerStepThrough]
	public class MetadataConfigurationExtension : INotifyPropertyChanged
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlElement[] anyField;

		[XmlAnyElement(Namespace = "http://www.onvif.org/ver10/schema", Order = 0)]
		public XmlElement[] Any
		{
			get
			{
				return anyField;
			}
			set
			{
				anyField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/MediaBase.cs is built
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[Serializable]
	[DebuggerStepThrough]
	public class AudioEncoder2Configuration : ConfigurationEntity
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string encodingField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MulticastConfiguration multicastField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int bitrateField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int sampleRateField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlElement[] anyField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[XmlElement(Order = 0)]
		public string Encoding
		{
			get
			{
				return encodingField;
			}
			set
			{
				encodingField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(89380));
			}
		}

		[XmlElement(Order = 1)]
		public MulticastConfiguration Multicast
		{
			get
			{
				return multicastField;
			}
			set
			{
				multicastField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(94634));
			}
		}

		[XmlElement(Order = 2)]
		public int Bitrate
		{
			get
			{
				return bitrateField;
			}
			set
			{
				bitrateField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(51870));
			}
		}

		[XmlElement(Order = 3)]
		public int SampleRate
		{
			get
			{
				return sampleRateField;
			}
			set
			{
				sampleRateField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(96236));
			}
		}

		[XmlAnyElement(Order = 4)]
		public XmlElement[] Any
		{
			get
			{
				return anyField;
			}
			set
			{
				anyField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return anyAttrField;
			}
			set
			{
				anyAttrField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
			}
		}
	}
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in DeviceIO/Service.cs is built
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[Serializable]
	[DebuggerStepThrough]
	public class AudioEncoderConfiguration : ConfigurationEntity
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private AudioEncoding encodingField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int bitrateField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int sampleRateField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MulticastConfiguration multicastField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sessionTimeoutField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlElement[] anyField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[XmlElement(Order = 0)]
		public AudioEncoding Encoding
		{
			get
			{
				return encodingField;
			}
			set
			{
				encodingField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(89380));
			}
		}

		[XmlElement(Order = 1)]
		public int Bitrate
		{
			get
			{
				return bitrateField;
			}
			set
			{
				bitrateField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(51870));
			}
		}

		[XmlElement(Order = 2)]
		public int SampleRate
		{
			get
			{
				return sampleRateField;
			}
			set
			{
				sampleRateField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(96236));
			}
		}

		[XmlElement(Order = 3)]
		public MulticastConfiguration Multicast
		{
			get
			{
				return multicastField;
			}
			set
			{
				multicastField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(94634));
			}
		}

		[XmlElement(DataType = "duration", Order = 4)]
		public string SessionTimeout
		{
			get
			{
				return sessionTimeoutField;
			}
			set
			{
				sessionTimeoutField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(90464));
			}
		}

		[XmlAnyElement(Order = 5)]
		public XmlElement[] Any
		{
			get
			{
				return anyField;
			}
			set
			{
				anyField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return anyAttrField;
			}
			set
			{
				anyAttrField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
			}
		}
	}
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in DeviceIO/Service.cs is built
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[Serializable]
	[DebuggerStepThrough]
	public class AudioSourceConfiguration : ConfigurationEntity
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sourceTokenField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlElement[] anyField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[XmlElement(Order = 0)]
		public string SourceToken
		{
			get
			{
				return sourceTokenField;
			}
			set
			{
				sourceTokenField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(91428));
			}
		}

		[XmlAnyElement(Order = 1)]
		public XmlElement[] Any
		{
			get
			{
				return anyField;
			}
			set
			{
				anyField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return anyAttrField;
			}
			set
			{
				anyAttrField = value;
				RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
			}
		}
	}
#endif
}
