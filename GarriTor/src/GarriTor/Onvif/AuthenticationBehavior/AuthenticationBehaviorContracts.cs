// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/authenticationbehavior/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.AuthenticationBehavior
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileInfoList", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoListRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public int? Limit;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public string StartReference;
        public GetAuthenticationProfileInfoListRequest()
        {
        }
        public GetAuthenticationProfileInfoListRequest(int? Limit, string StartReference)
        {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoListResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public string NextStartReference;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfileInfo")]
        public AuthenticationProfileInfo[] AuthenticationProfileInfo;
        public GetAuthenticationProfileInfoListResponse()
        {
        }
        public GetAuthenticationProfileInfoListResponse(string NextStartReference, AuthenticationProfileInfo[] AuthenticationProfileInfo)
        {
            this.NextStartReference = NextStartReference;
            this.AuthenticationProfileInfo = AuthenticationProfileInfo;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileInfo", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        public GetAuthenticationProfileInfoRequest()
        {
        }
        public GetAuthenticationProfileInfoRequest(string[] Token)
        {
            this.Token = Token;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfileInfo")]
        public AuthenticationProfileInfo[] AuthenticationProfileInfo;
        public GetAuthenticationProfileInfoResponse()
        {
        }
        public GetAuthenticationProfileInfoResponse(AuthenticationProfileInfo[] AuthenticationProfileInfo)
        {
            this.AuthenticationProfileInfo = AuthenticationProfileInfo;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class AuthenticationProfileInfo : global::GarriTor.Onvif.DataEntity
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Description { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class AuthenticationProfile : AuthenticationProfileInfo
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DefaultSecurityLevelToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationPolicy", Order=1)]
        public AuthenticationPolicy[] AuthenticationPolicy { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AuthenticationProfileExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class RecognitionGroupExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class RecognitionMethod
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecognitionType { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Order { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RecognitionMethodExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class SecurityLevelInfo : global::GarriTor.Onvif.DataEntity
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Priority { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Description { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class SecurityLevel : SecurityLevelInfo
    {
        [System.Xml.Serialization.XmlElementAttribute("RecognitionGroup", Order=0)]
        public RecognitionGroup[] RecognitionGroup { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SecurityLevelExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class ServiceCapabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxLimit { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxAuthenticationProfiles { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxPoliciesPerAuthenticationProfile { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxSecurityLevels { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxRecognitionGroupsPerSecurityLevel { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxRecognitionMethodsPerRecognitionGroup { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ClientSuppliedTokenSupported { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClientSuppliedTokenSupportedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupportedAuthenticationModes { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class AuthenticationPolicy
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ScheduleToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevelConstraint", Order=1)]
        public SecurityLevelConstraint[] SecurityLevelConstraint { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AuthenticationPolicyExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class RecognitionMethodExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class SecurityLevelExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }
}
