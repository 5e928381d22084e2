// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/actionengine/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.ActionEngine
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateActions", WrapperNamespace="http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped=true)]
    public partial class CreateActionsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Action")]
        public ActionConfiguration[] Action;
        public CreateActionsRequest()
        {
        }
        public CreateActionsRequest(ActionConfiguration[] Action)
        {
            this.Action = Action;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateActionsResponse", WrapperNamespace="http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped=true)]
    public partial class CreateActionsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Action")]
        public Action[] Action;
        public CreateActionsResponse()
        {
        }
        public CreateActionsResponse(Action[] Action)
        {
            this.Action = Action;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActions", WrapperNamespace="http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped=true)]
    public partial class GetActionsRequest
    {
        public GetActionsRequest()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActionsResponse", WrapperNamespace="http://www.onvif.org/ver10/actionengine/wsdl", IsWrapped=true)]
    public partial class GetActionsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Action")]
        public Action[] Action;
        public GetActionsResponse()
        {
        }
        public GetActionsResponse(Action[] Action)
        {
            this.Action = Action;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public partial class Action
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ActionConfiguration Configuration { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Token { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public partial class ActionConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public global::GarriTor.Onvif.ItemList Parameters { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public global::System.Xml.XmlQualifiedName Type { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public partial class ActionEngineCapabilitiesExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public partial class ActionTrigger
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ActionTriggerConfiguration Configuration { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Token { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public partial class ActionTriggerConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public global::GarriTor.Onvif.TopicExpressionType TopicExpression { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public global::GarriTor.Onvif.QueryExpressionType ContentExpression { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ActionToken", Order=2)]
        public string[] ActionToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ActionTriggerConfigurationExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public partial class ActionTypeLimits
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public global::System.Xml.XmlQualifiedName Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string Maximum { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string InUse { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public partial class SupportedActionsExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }
}
