using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace GarriTor.Onvif
{
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[Serializable]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	public class VideoDecoderConfigurationOptions : INotifyPropertyChanged
	{
		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private JpegDecOptions jpegDecOptionsField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private H264DecOptions h264DecOptionsField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private Mpeg4DecOptions mpeg4DecOptionsField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private VideoDecoderConfigurationOptionsExtension extensionField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler PropertyChangedEvent;

		[XmlElement(Order = 0)]
		public JpegDecOptions JpegDecOptions
		{
			[DebuggerStepThrough]
			get
			{
				 return jpegDecOptionsField;
			}
			[DebuggerStepThrough]
			set
			{
				jpegDecOptionsField = value;
				RaisePropertyChanged("JpegDecOptions");
			}
		}

		[XmlElement(Order = 1)]
		public H264DecOptions H264DecOptions
		{
			[DebuggerStepThrough]
			get
			{
				 return h264DecOptionsField;
			}
			[DebuggerStepThrough]
			set
			{
				h264DecOptionsField = value;
				RaisePropertyChanged("H264DecOptions");
			}
		}

		[XmlElement(Order = 2)]
		public Mpeg4DecOptions Mpeg4DecOptions
		{
			[DebuggerStepThrough]
			get
			{
				 return mpeg4DecOptionsField;
			}
			[DebuggerStepThrough]
			set
			{
				mpeg4DecOptionsField = value;
				RaisePropertyChanged("Mpeg4DecOptions");
			}
		}

		[XmlElement(Order = 3)]
		public VideoDecoderConfigurationOptionsExtension Extension
		{
			[DebuggerStepThrough]
			get
			{
				 return extensionField;
			}
			[DebuggerStepThrough]
			set
			{
				extensionField = value;
				RaisePropertyChanged("Extension");
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			[DebuggerStepThrough]
			get
			{
				 return anyAttrField;
			}
			[DebuggerStepThrough]
			set
			{
				anyAttrField = value;
				RaisePropertyChanged("AnyAttr");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[DebuggerStepThrough]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[DebuggerStepThrough]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[DebuggerStepThrough]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[Serializable]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	public class AudioDecoderConfigurationOptionsExtension : INotifyPropertyChanged
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlElement[] anyField;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PropertyChangedEventHandler PropertyChangedEvent;

		[XmlAnyElement(Order = 0)]
		public XmlElement[] Any
		{
			[DebuggerStepThrough]
			get
			{
				 return anyField;
			}
			[DebuggerStepThrough]
			set
			{
				anyField = value;
				RaisePropertyChanged("Any");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[DebuggerStepThrough]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[DebuggerStepThrough]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[DebuggerStepThrough]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[Serializable]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	public class G726DecOptions : INotifyPropertyChanged
	{
		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private int[] bitrateField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private int[] sampleRateRangeField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private XmlElement[] anyField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler PropertyChangedEvent;

		[XmlArray(Order = 0)]
		[XmlArrayItem("Items", IsNullable = false)]
		public int[] Bitrate
		{
			[DebuggerStepThrough]
			get
			{
				 return bitrateField;
			}
			[DebuggerStepThrough]
			set
			{
				bitrateField = value;
				RaisePropertyChanged("Bitrate");
			}
		}

		[XmlArray(Order = 1)]
		[XmlArrayItem("Items", IsNullable = false)]
		public int[] SampleRateRange
		{
			[DebuggerStepThrough]
			get
			{
				 return sampleRateRangeField;
			}
			[DebuggerStepThrough]
			set
			{
				sampleRateRangeField = value;
				RaisePropertyChanged("SampleRateRange");
			}
		}

		[XmlAnyElement(Order = 2)]
		public XmlElement[] Any
		{
			[DebuggerStepThrough]
			get
			{
				 return anyField;
			}
			[DebuggerStepThrough]
			set
			{
				anyField = value;
				RaisePropertyChanged("Any");
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			[DebuggerStepThrough]
			get
			{
				 return anyAttrField;
			}
			[DebuggerStepThrough]
			set
			{
				anyAttrField = value;
				RaisePropertyChanged("AnyAttr");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[DebuggerStepThrough]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[DebuggerStepThrough]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[DebuggerStepThrough]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[DebuggerStepThrough]
	[Serializable]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[DesignerCategory("code")]
	public class G711DecOptions : INotifyPropertyChanged
	{
		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private int[] bitrateField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private int[] sampleRateRangeField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private XmlElement[] anyField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler PropertyChangedEvent;

		[XmlArray(Order = 0)]
		[XmlArrayItem("Items", IsNullable = false)]
		public int[] Bitrate
		{
			[DebuggerStepThrough]
			get
			{
				 return bitrateField;
			}
			[DebuggerStepThrough]
			set
			{
				bitrateField = value;
				RaisePropertyChanged("Bitrate");
			}
		}

		[XmlArrayItem("Items", IsNullable = false)]
		[XmlArray(Order = 1)]
		public int[] SampleRateRange
		{
			[DebuggerStepThrough]
			get
			{
				 return sampleRateRangeField;
			}
			[DebuggerStepThrough]
			set
			{
				sampleRateRangeField = value;
				RaisePropertyChanged("SampleRateRange");
			}
		}

		[XmlAnyElement(Order = 2)]
		public XmlElement[] Any
		{
			[DebuggerStepThrough]
			get
			{
				 return anyField;
			}
			[DebuggerStepThrough]
			set
			{
				anyField = value;
				RaisePropertyChanged("Any");
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			[DebuggerStepThrough]
			get
			{
				 return anyAttrField;
			}
			[DebuggerStepThrough]
			set
			{
				anyAttrField = value;
				RaisePropertyChanged("AnyAttr");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[DebuggerStepThrough]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[DebuggerStepThrough]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[DebuggerStepThrough]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	[GeneratedCode("System.Xml", "4.7.2046.0")]
	[Serializable]
	[DebuggerStepThrough]
	[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
	[DesignerCategory("code")]
	public class AACDecOptions : INotifyPropertyChanged
	{
		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private int[] bitrateField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private int[] sampleRateRangeField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private XmlElement[] anyField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private XmlAttribute[] anyAttrField;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: EditorBrowsable(EditorBrowsableState.Never)]
		private PropertyChangedEventHandler PropertyChangedEvent;

		[XmlArrayItem("Items", IsNullable = false)]
		[XmlArray(Order = 0)]
		public int[] Bitrate
		{
			[DebuggerStepThrough]
			get
			{
				 return bitrateField;
			}
			[DebuggerStepThrough]
			set
			{
				bitrateField = value;
				RaisePropertyChanged("Bitrate");
			}
		}

		[XmlArrayItem("Items", IsNullable = false)]
		[XmlArray(Order = 1)]
		public int[] SampleRateRange
		{
			[DebuggerStepThrough]
			get
			{
				 return sampleRateRangeField;
			}
			[DebuggerStepThrough]
			set
			{
				sampleRateRangeField = value;
				RaisePropertyChanged("SampleRateRange");
			}
		}

		[XmlAnyElement(Order = 2)]
		public XmlElement[] Any
		{
			[DebuggerStepThrough]
			get
			{
				 return anyField;
			}
			[DebuggerStepThrough]
			set
			{
				anyField = value;
				RaisePropertyChanged("Any");
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			[DebuggerStepThrough]
			get
			{
				 return anyAttrField;
			}
			[DebuggerStepThrough]
			set
			{
				anyAttrField = value;
				RaisePropertyChanged("AnyAttr");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			[DebuggerStepThrough]
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			[DebuggerStepThrough]
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		[DebuggerStepThrough]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = PropertyChangedEvent;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
