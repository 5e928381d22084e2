// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/events/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.Events
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreatePullPointRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.CreatePullPoint CreatePullPoint;
        public CreatePullPointRequest()
        {
        }
        public CreatePullPointRequest(global::GarriTor.Onvif.CreatePullPoint CreatePullPoint)
        {
            this.CreatePullPoint = CreatePullPoint;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreatePullPointResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.CreatePullPointResponse CreatePullPointResponse;
        public CreatePullPointResponse1()
        {
        }
        public CreatePullPointResponse1(global::GarriTor.Onvif.CreatePullPointResponse CreatePullPointResponse)
        {
            this.CreatePullPointResponse = CreatePullPointResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePullPointSubscription", WrapperNamespace="http://www.onvif.org/ver10/events/wsdl", IsWrapped=true)]
    public partial class CreatePullPointSubscriptionRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=0)]
        public global::GarriTor.Onvif.FilterType Filter;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=1)]
        public string InitialTerminationTime;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=2)]
        public CreatePullPointSubscriptionSubscriptionPolicy SubscriptionPolicy;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=3)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        public CreatePullPointSubscriptionRequest()
        {
        }
        public CreatePullPointSubscriptionRequest(global::GarriTor.Onvif.FilterType Filter, string InitialTerminationTime, CreatePullPointSubscriptionSubscriptionPolicy SubscriptionPolicy, System.Xml.XmlElement[] Any)
        {
            this.Filter = Filter;
            this.InitialTerminationTime = InitialTerminationTime;
            this.SubscriptionPolicy = SubscriptionPolicy;
            this.Any = Any;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePullPointSubscriptionResponse", WrapperNamespace="http://www.onvif.org/ver10/events/wsdl", IsWrapped=true)]
    public partial class CreatePullPointSubscriptionResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=0)]
        public global::GarriTor.Onvif.EndpointReferenceType SubscriptionReference;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::System.DateTime CurrentTime;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::System.DateTime TerminationTime;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=3)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        public CreatePullPointSubscriptionResponse()
        {
        }
        public CreatePullPointSubscriptionResponse(global::GarriTor.Onvif.EndpointReferenceType SubscriptionReference, global::System.DateTime CurrentTime, global::System.DateTime TerminationTime, System.Xml.XmlElement[] Any)
        {
            this.SubscriptionReference = SubscriptionReference;
            this.CurrentTime = CurrentTime;
            this.TerminationTime = TerminationTime;
            this.Any = Any;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DestroyPullPointRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.DestroyPullPoint DestroyPullPoint;
        public DestroyPullPointRequest()
        {
        }
        public DestroyPullPointRequest(global::GarriTor.Onvif.DestroyPullPoint DestroyPullPoint)
        {
            this.DestroyPullPoint = DestroyPullPoint;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DestroyPullPointResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.DestroyPullPointResponse DestroyPullPointResponse;
        public DestroyPullPointResponse1()
        {
        }
        public DestroyPullPointResponse1(global::GarriTor.Onvif.DestroyPullPointResponse DestroyPullPointResponse)
        {
            this.DestroyPullPointResponse = DestroyPullPointResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCurrentMessageRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.GetCurrentMessage GetCurrentMessage;
        public GetCurrentMessageRequest()
        {
        }
        public GetCurrentMessageRequest(global::GarriTor.Onvif.GetCurrentMessage GetCurrentMessage)
        {
            this.GetCurrentMessage = GetCurrentMessage;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCurrentMessageResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.GetCurrentMessageResponse GetCurrentMessageResponse;
        public GetCurrentMessageResponse1()
        {
        }
        public GetCurrentMessageResponse1(global::GarriTor.Onvif.GetCurrentMessageResponse GetCurrentMessageResponse)
        {
            this.GetCurrentMessageResponse = GetCurrentMessageResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEventProperties", WrapperNamespace="http://www.onvif.org/ver10/events/wsdl", IsWrapped=true)]
    public partial class GetEventPropertiesRequest
    {
        public GetEventPropertiesRequest()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEventPropertiesResponse", WrapperNamespace="http://www.onvif.org/ver10/events/wsdl", IsWrapped=true)]
    public partial class GetEventPropertiesResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("TopicNamespaceLocation", DataType="anyURI")]
        public string[] TopicNamespaceLocation;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public bool FixedTopicSet;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/t-1", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/t-1")]
        public global::GarriTor.Onvif.TopicSetType TopicSet;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("TopicExpressionDialect", DataType="anyURI", Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public string[] TopicExpressionDialect;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("MessageContentFilterDialect", DataType="anyURI")]
        public string[] MessageContentFilterDialect;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("ProducerPropertiesFilterDialect", DataType="anyURI")]
        public string[] ProducerPropertiesFilterDialect;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute("MessageContentSchemaLocation", DataType="anyURI")]
        public string[] MessageContentSchemaLocation;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl", Order=7)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        public GetEventPropertiesResponse()
        {
        }
        public GetEventPropertiesResponse(string[] TopicNamespaceLocation, bool FixedTopicSet, global::GarriTor.Onvif.TopicSetType TopicSet, string[] TopicExpressionDialect, string[] MessageContentFilterDialect, string[] ProducerPropertiesFilterDialect, string[] MessageContentSchemaLocation, System.Xml.XmlElement[] Any)
        {
            this.TopicNamespaceLocation = TopicNamespaceLocation;
            this.FixedTopicSet = FixedTopicSet;
            this.TopicSet = TopicSet;
            this.TopicExpressionDialect = TopicExpressionDialect;
            this.MessageContentFilterDialect = MessageContentFilterDialect;
            this.ProducerPropertiesFilterDialect = ProducerPropertiesFilterDialect;
            this.MessageContentSchemaLocation = MessageContentSchemaLocation;
            this.Any = Any;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMessagesRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.GetMessages GetMessages;
        public GetMessagesRequest()
        {
        }
        public GetMessagesRequest(global::GarriTor.Onvif.GetMessages GetMessages)
        {
            this.GetMessages = GetMessages;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMessagesResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.GetMessagesResponse GetMessagesResponse;
        public GetMessagesResponse1()
        {
        }
        public GetMessagesResponse1(global::GarriTor.Onvif.GetMessagesResponse GetMessagesResponse)
        {
            this.GetMessagesResponse = GetMessagesResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Notify1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.Notify Notify;
        public Notify1()
        {
        }
        public Notify1(global::GarriTor.Onvif.Notify Notify)
        {
            this.Notify = Notify;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PauseSubscriptionRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.PauseSubscription PauseSubscription;
        public PauseSubscriptionRequest()
        {
        }
        public PauseSubscriptionRequest(global::GarriTor.Onvif.PauseSubscription PauseSubscription)
        {
            this.PauseSubscription = PauseSubscription;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PauseSubscriptionResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.PauseSubscriptionResponse PauseSubscriptionResponse;
        public PauseSubscriptionResponse1()
        {
        }
        public PauseSubscriptionResponse1(global::GarriTor.Onvif.PauseSubscriptionResponse PauseSubscriptionResponse)
        {
            this.PauseSubscriptionResponse = PauseSubscriptionResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RenewRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.Renew Renew;
        public RenewRequest()
        {
        }
        public RenewRequest(global::GarriTor.Onvif.Renew Renew)
        {
            this.Renew = Renew;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RenewResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.RenewResponse RenewResponse;
        public RenewResponse1()
        {
        }
        public RenewResponse1(global::GarriTor.Onvif.RenewResponse RenewResponse)
        {
            this.RenewResponse = RenewResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResumeSubscriptionRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.ResumeSubscription ResumeSubscription;
        public ResumeSubscriptionRequest()
        {
        }
        public ResumeSubscriptionRequest(global::GarriTor.Onvif.ResumeSubscription ResumeSubscription)
        {
            this.ResumeSubscription = ResumeSubscription;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResumeSubscriptionResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.ResumeSubscriptionResponse ResumeSubscriptionResponse;
        public ResumeSubscriptionResponse1()
        {
        }
        public ResumeSubscriptionResponse1(global::GarriTor.Onvif.ResumeSubscriptionResponse ResumeSubscriptionResponse)
        {
            this.ResumeSubscriptionResponse = ResumeSubscriptionResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.Subscribe Subscribe;
        public SubscribeRequest()
        {
        }
        public SubscribeRequest(global::GarriTor.Onvif.Subscribe Subscribe)
        {
            this.Subscribe = Subscribe;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SubscribeResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
        public global::GarriTor.Onvif.SubscribeResponse SubscribeResponse;
        public SubscribeResponse1()
        {
        }
        public SubscribeResponse1(global::GarriTor.Onvif.SubscribeResponse SubscribeResponse)
        {
            this.SubscribeResponse = SubscribeResponse;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public partial class Capabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool WSSubscriptionPolicySupport { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WSSubscriptionPolicySupportSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool WSPausableSubscriptionManagerInterfaceSupport { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WSPausableSubscriptionManagerInterfaceSupportSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxNotificationProducers { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxNotificationProducersSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxPullPoints { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxPullPointsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PersistentNotificationStorage { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersistentNotificationStorageSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EventBrokerProtocols { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxEventBrokers { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxEventBrokersSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MetadataOverMQTT { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetadataOverMQTTSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public partial class CreatePullPointSubscriptionSubscriptionPolicy
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsrf/bf-2")]
    public partial class BaseFaultType
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public global::System.DateTime Timestamp { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public global::GarriTor.Onvif.EndpointReferenceType Originator { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BaseFaultTypeErrorCode ErrorCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Description", Order=4)]
        public string[] Description { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public BaseFaultTypeFaultCause FaultCause { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class InvalidFilterFaultType : BaseFaultType
    {
        [System.Xml.Serialization.XmlElementAttribute("UnknownFilter", Order=0)]
        public global::System.Xml.XmlQualifiedName[] UnknownFilter { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class InvalidMessageContentExpressionFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class InvalidProducerPropertiesExpressionFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class InvalidTopicExpressionFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class MultipleTopicsSpecifiedFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class NoCurrentMessageOnTopicFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class NotifyMessageNotSupportedFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class PauseFailedFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public partial class PullMessagesFaultResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=0)]
        public string MaxTimeout { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MaxMessageLimit { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsrf/r-2")]
    public partial class ResourceUnknownFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class ResumeFailedFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class SubscribeCreationFailedFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class TopicExpressionDialectUnknownFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class TopicNotSupportedFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class UnableToCreatePullPointFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class UnableToDestroyPullPointFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class UnableToDestroySubscriptionFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class UnableToGetMessagesFaultType : BaseFaultType
    {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class UnacceptableInitialTerminationTimeFaultType : BaseFaultType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public global::System.DateTime MinimumTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public global::System.DateTime MaximumTime { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumTimeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class UnacceptableTerminationTimeFaultType : BaseFaultType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public global::System.DateTime MinimumTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public global::System.DateTime MaximumTime { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumTimeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class UnrecognizedPolicyRequestFaultType : BaseFaultType
    {
        [System.Xml.Serialization.XmlElementAttribute("UnrecognizedPolicy", Order=0)]
        public global::System.Xml.XmlQualifiedName[] UnrecognizedPolicy { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class UnsupportedPolicyRequestFaultType : BaseFaultType
    {
        [System.Xml.Serialization.XmlElementAttribute("UnsupportedPolicy", Order=0)]
        public global::System.Xml.XmlQualifiedName[] UnsupportedPolicy { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsrf/bf-2")]
    public partial class BaseFaultTypeErrorCode
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string dialect { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://docs.oasis-open.org/wsrf/bf-2")]
    public partial class BaseFaultTypeFaultCause
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }
}
