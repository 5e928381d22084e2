using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace GarriTor.Onvif.Receiver
{

[Serializable]
[GeneratedCode("System.Xml", "4.7.2046.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://www.onvif.org/ver10/receiver/wsdl")]
public class Capabilities : INotifyPropertyChanged
{
	public event PropertyChangedEventHandler PropertyChanged;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private XmlElement[] anyField;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool rTP_MulticastField;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool rTP_MulticastFieldSpecified;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	private bool rTP_TCPField;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool rTP_TCPFieldSpecified;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool rTP_RTSP_TCPField;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool rTP_RTSP_TCPFieldSpecified;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	private int supportedReceiversField;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int maximumRTSPURILengthField;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool maximumRTSPURILengthFieldSpecified;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	private XmlAttribute[] anyAttrField;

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
			RaisePropertyChanged(StringTable.Get(86298));
		}
	}

	[XmlAttribute]
	public bool RTP_Multicast
	{
		get
		{
			return rTP_MulticastField;
		}
		set
		{
			rTP_MulticastField = value;
			RaisePropertyChanged(StringTable.Get(92088));
		}
	}

	[XmlIgnore]
	public bool RTP_MulticastSpecified
	{
		get
		{
			return rTP_MulticastFieldSpecified;
		}
		set
		{
			rTP_MulticastFieldSpecified = value;
			RaisePropertyChanged(StringTable.Get(92118));
		}
	}

	[XmlAttribute]
	public bool RTP_TCP
	{
		get
		{
			return rTP_TCPField;
		}
		set
		{
			rTP_TCPField = value;
			RaisePropertyChanged(StringTable.Get(92166));
		}
	}

	[XmlIgnore]
	public bool RTP_TCPSpecified
	{
		get
		{
			return rTP_TCPFieldSpecified;
		}
		set
		{
			rTP_TCPFieldSpecified = value;
			RaisePropertyChanged(StringTable.Get(92184));
		}
	}

	[XmlAttribute]
	public bool RTP_RTSP_TCP
	{
		get
		{
			return rTP_RTSP_TCPField;
		}
		set
		{
			rTP_RTSP_TCPField = value;
			RaisePropertyChanged(StringTable.Get(90390));
		}
	}

	[XmlIgnore]
	public bool RTP_RTSP_TCPSpecified
	{
		get
		{
			return rTP_RTSP_TCPFieldSpecified;
		}
		set
		{
			rTP_RTSP_TCPFieldSpecified = value;
			RaisePropertyChanged(StringTable.Get(90418));
		}
	}

	[XmlAttribute]
	public int SupportedReceivers
	{
		get
		{
			return supportedReceiversField;
		}
		set
		{
			supportedReceiversField = value;
			RaisePropertyChanged(StringTable.Get(92220));
		}
	}

	[XmlAttribute]
	public int MaximumRTSPURILength
	{
		get
		{
			return maximumRTSPURILengthField;
		}
		set
		{
			maximumRTSPURILengthField = value;
			RaisePropertyChanged(StringTable.Get(92260));
		}
	}

	[XmlIgnore]
	public bool MaximumRTSPURILengthSpecified
	{
		get
		{
			return maximumRTSPURILengthFieldSpecified;
		}
		set
		{
			maximumRTSPURILengthFieldSpecified = value;
			RaisePropertyChanged(StringTable.Get(92304));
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
			RaisePropertyChanged(StringTable.Get(86374));
		}
	}

	protected void RaisePropertyChanged(string propertyName)
	{
		if (this.PropertyChanged != null)
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
}
namespace GarriTor.Onvif
{

[Serializable]
[GeneratedCode("System.Xml", "4.7.2046.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
public class ReceiverStateInformation : INotifyPropertyChanged
{
	public event PropertyChangedEventHandler PropertyChanged;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	private ReceiverState stateField;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool autoCreatedField;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	private XmlElement[] anyField;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	private XmlAttribute[] anyAttrField;

	[XmlElement(Order = 0)]
	public ReceiverState State
	{
		get
		{
			return stateField;
		}
		set
		{
			stateField = value;
			RaisePropertyChanged(StringTable.Get(91414));
		}
	}

	[XmlElement(Order = 1)]
	public bool AutoCreated
	{
		get
		{
			return autoCreatedField;
		}
		set
		{
			autoCreatedField = value;
			RaisePropertyChanged(StringTable.Get(92366));
		}
	}

	[XmlAnyElement(Order = 2)]
	public XmlElement[] Any
	{
		get
		{
			return anyField;
		}
		set
		{
			anyField = value;
			RaisePropertyChanged(StringTable.Get(86298));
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
			RaisePropertyChanged(StringTable.Get(86374));
		}
	}

	protected void RaisePropertyChanged(string propertyName)
	{
		if (this.PropertyChanged != null)
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}

[Serializable]
[GeneratedCode("System.Xml", "4.7.2046.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
public class Transport : INotifyPropertyChanged
{
	public event PropertyChangedEventHandler PropertyChanged;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private TransportProtocol protocolField;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Transport tunnelField;

	[XmlElement(Order = 0)]
	public TransportProtocol Protocol
	{
		get
		{
			return protocolField;
		}
		set
		{
			protocolField = value;
			RaisePropertyChanged(StringTable.Get(90496));
		}
	}

	[XmlElement(Order = 1)]
	public Transport Tunnel
	{
		get
		{
			return tunnelField;
		}
		set
		{
			tunnelField = value;
			RaisePropertyChanged(StringTable.Get(90516));
		}
	}

	protected void RaisePropertyChanged(string propertyName)
	{
		if (this.PropertyChanged != null)
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}

[Serializable]
[GeneratedCode("System.Xml", "4.7.2046.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
public class StreamSetup : INotifyPropertyChanged
{
	public event PropertyChangedEventHandler PropertyChanged;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private StreamType streamField;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	private Transport transportField;

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private XmlElement[] anyField;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	private XmlAttribute[] anyAttrField;

	[XmlElement(Order = 0)]
	public StreamType Stream
	{
		get
		{
			return streamField;
		}
		set
		{
			streamField = value;
			RaisePropertyChanged(StringTable.Get(90532));
		}
	}

	[XmlElement(Order = 1)]
	public Transport Transport
	{
		get
		{
			return transportField;
		}
		set
		{
			transportField = value;
			RaisePropertyChanged(StringTable.Get(90548));
		}
	}

	[XmlAnyElement(Order = 2)]
	public XmlElement[] Any
	{
		get
		{
			return anyField;
		}
		set
		{
			anyField = value;
			RaisePropertyChanged(StringTable.Get(86298));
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
			RaisePropertyChanged(StringTable.Get(86374));
		}
	}

	protected void RaisePropertyChanged(string propertyName)
	{
		if (this.PropertyChanged != null)
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}

}
