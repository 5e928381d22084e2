// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver20/media/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.Media2
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddConfiguration", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class AddConfigurationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ProfileToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string Name;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        public ConfigurationRef[] Configuration;
        public AddConfigurationRequest()
        {
        }
        public AddConfigurationRequest(string ProfileToken, string Name, ConfigurationRef[] Configuration)
        {
            this.ProfileToken = ProfileToken;
            this.Name = Name;
            this.Configuration = Configuration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AddConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class AddConfigurationResponse
    {
        public AddConfigurationResponse()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateProfile", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class CreateProfileRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string Name;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        public ConfigurationRef[] Configuration;
        public CreateProfileRequest()
        {
        }
        public CreateProfileRequest(string Name, ConfigurationRef[] Configuration)
        {
            this.Name = Name;
            this.Configuration = Configuration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateProfileResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class CreateProfileResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string Token;
        public CreateProfileResponse()
        {
        }
        public CreateProfileResponse(string Token)
        {
            this.Token = Token;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsConfigurations", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAnalyticsConfigurationsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetAnalyticsConfigurationsRequest()
        {
        }
        public GetAnalyticsConfigurationsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsConfigurationsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAnalyticsConfigurationsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configurations")]
        public global::GarriTor.Onvif.VideoAnalyticsConfiguration[] Configurations;
        public GetAnalyticsConfigurationsResponse()
        {
        }
        public GetAnalyticsConfigurationsResponse(global::GarriTor.Onvif.VideoAnalyticsConfiguration[] Configurations)
        {
            this.Configurations = Configurations;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioDecoderConfigurationOptions", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAudioDecoderConfigurationOptionsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetAudioDecoderConfigurationOptionsRequest()
        {
        }
        public GetAudioDecoderConfigurationOptionsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioDecoderConfigurations", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAudioDecoderConfigurationsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetAudioDecoderConfigurationsRequest()
        {
        }
        public GetAudioDecoderConfigurationsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioDecoderConfigurationsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAudioDecoderConfigurationsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configurations")]
        public global::GarriTor.Onvif.AudioDecoderConfiguration[] Configurations;
        public GetAudioDecoderConfigurationsResponse()
        {
        }
        public GetAudioDecoderConfigurationsResponse(global::GarriTor.Onvif.AudioDecoderConfiguration[] Configurations)
        {
            this.Configurations = Configurations;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioEncoderConfigurationOptions", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAudioEncoderConfigurationOptionsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetAudioEncoderConfigurationOptionsRequest()
        {
        }
        public GetAudioEncoderConfigurationOptionsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioEncoderConfigurations", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAudioEncoderConfigurationsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetAudioEncoderConfigurationsRequest()
        {
        }
        public GetAudioEncoderConfigurationsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioEncoderConfigurationsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAudioEncoderConfigurationsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configurations")]
        public global::GarriTor.Onvif.AudioEncoder2Configuration[] Configurations;
        public GetAudioEncoderConfigurationsResponse()
        {
        }
        public GetAudioEncoderConfigurationsResponse(global::GarriTor.Onvif.AudioEncoder2Configuration[] Configurations)
        {
            this.Configurations = Configurations;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioOutputConfigurations", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAudioOutputConfigurationsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetAudioOutputConfigurationsRequest()
        {
        }
        public GetAudioOutputConfigurationsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioOutputConfigurationsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAudioOutputConfigurationsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configurations")]
        public global::GarriTor.Onvif.AudioOutputConfiguration[] Configurations;
        public GetAudioOutputConfigurationsResponse()
        {
        }
        public GetAudioOutputConfigurationsResponse(global::GarriTor.Onvif.AudioOutputConfiguration[] Configurations)
        {
            this.Configurations = Configurations;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioSourceConfigurations", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAudioSourceConfigurationsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetAudioSourceConfigurationsRequest()
        {
        }
        public GetAudioSourceConfigurationsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioSourceConfigurationsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetAudioSourceConfigurationsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configurations")]
        public global::GarriTor.Onvif.AudioSourceConfiguration[] Configurations;
        public GetAudioSourceConfigurationsResponse()
        {
        }
        public GetAudioSourceConfigurationsResponse(global::GarriTor.Onvif.AudioSourceConfiguration[] Configurations)
        {
            this.Configurations = Configurations;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMetadataConfigurations", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetMetadataConfigurationsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetMetadataConfigurationsRequest()
        {
        }
        public GetMetadataConfigurationsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMetadataConfigurationsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetMetadataConfigurationsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configurations")]
        public global::GarriTor.Onvif.MetadataConfiguration[] Configurations;
        public GetMetadataConfigurationsResponse()
        {
        }
        public GetMetadataConfigurationsResponse(global::GarriTor.Onvif.MetadataConfiguration[] Configurations)
        {
            this.Configurations = Configurations;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProfiles", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetProfilesRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string Token;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Type")]
        public string[] Type;
        public GetProfilesRequest()
        {
        }
        public GetProfilesRequest(string Token, string[] Type)
        {
            this.Token = Token;
            this.Type = Type;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProfilesResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetProfilesResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Profiles")]
        public MediaProfile[] Profiles;
        public GetProfilesResponse()
        {
        }
        public GetProfilesResponse(MediaProfile[] Profiles)
        {
            this.Profiles = Profiles;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSnapshotUri", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetSnapshotUriRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ProfileToken;
        public GetSnapshotUriRequest()
        {
        }
        public GetSnapshotUriRequest(string ProfileToken)
        {
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStreamUri", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetStreamUriRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string Protocol;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetStreamUriRequest()
        {
        }
        public GetStreamUriRequest(string Protocol, string ProfileToken)
        {
            this.Protocol = Protocol;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoEncoderConfigurationOptions", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetVideoEncoderConfigurationOptionsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetVideoEncoderConfigurationOptionsRequest()
        {
        }
        public GetVideoEncoderConfigurationOptionsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoEncoderConfigurations", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetVideoEncoderConfigurationsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetVideoEncoderConfigurationsRequest()
        {
        }
        public GetVideoEncoderConfigurationsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoEncoderConfigurationsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetVideoEncoderConfigurationsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configurations")]
        public global::GarriTor.Onvif.VideoEncoder2Configuration[] Configurations;
        public GetVideoEncoderConfigurationsResponse()
        {
        }
        public GetVideoEncoderConfigurationsResponse(global::GarriTor.Onvif.VideoEncoder2Configuration[] Configurations)
        {
            this.Configurations = Configurations;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoSourceConfigurations", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetVideoSourceConfigurationsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ConfigurationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        public string ProfileToken;
        public GetVideoSourceConfigurationsRequest()
        {
        }
        public GetVideoSourceConfigurationsRequest(string ConfigurationToken, string ProfileToken)
        {
            this.ConfigurationToken = ConfigurationToken;
            this.ProfileToken = ProfileToken;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVideoSourceConfigurationsResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class GetVideoSourceConfigurationsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Configurations")]
        public global::GarriTor.Onvif.VideoSourceConfiguration[] Configurations;
        public GetVideoSourceConfigurationsResponse()
        {
        }
        public GetVideoSourceConfigurationsResponse(global::GarriTor.Onvif.VideoSourceConfiguration[] Configurations)
        {
            this.Configurations = Configurations;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveConfiguration", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class RemoveConfigurationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=0)]
        public string ProfileToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        public ConfigurationRef[] Configuration;
        public RemoveConfigurationRequest()
        {
        }
        public RemoveConfigurationRequest(string ProfileToken, ConfigurationRef[] Configuration)
        {
            this.ProfileToken = ProfileToken;
            this.Configuration = Configuration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver20/media/wsdl", IsWrapped=true)]
    public partial class RemoveConfigurationResponse
    {
        public RemoveConfigurationResponse()
        {
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class ConfigurationRef
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Token { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class Capabilities2
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ProfileCapabilities ProfileCapabilities { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public StreamingCapabilities StreamingCapabilities { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AudioClipCapabilities AudioClipCapabilities { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public MulticastAudioDecoderCapabilities MulticastAudioDecoderCapabilities { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SnapshotUri { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SnapshotUriSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Rotation { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RotationSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool VideoSourceMode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VideoSourceModeSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool OSD { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OSDSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TemporaryOSDText { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TemporaryOSDTextSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Mask { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaskSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SourceMask { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceMaskSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int WebRTC { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WebRTCSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WebRTC_codecs { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class EncoderInstanceInfo
    {
        [System.Xml.Serialization.XmlElementAttribute("Codec", Order=0)]
        public EncoderInstance[] Codec { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Total { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class MediaProfile
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ConfigurationSet Configurations { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute("fixed")]
        public bool @fixed { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool @fixedSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class Mask
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ConfigurationToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public global::GarriTor.Onvif.Polygon Polygon { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Type { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public global::GarriTor.Onvif.Color Color { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool Enabled { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=5)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class MaskOptions
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int MaxMasks { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MaxPoints { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Types", Order=2)]
        public string[] Types { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public global::GarriTor.Onvif.ColorOptions Color { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RectangleOnly { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RectangleOnlySpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SingleColorOnly { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SingleColorOnlySpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class VideoSourceMode
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float MaxFramerate { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public global::GarriTor.Onvif.VideoResolution MaxResolution { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Encodings { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Reboot { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Description { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=5)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Enabled { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class ProfileCapabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaximumNumberOfProfiles { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumNumberOfProfilesSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConfigurationsSupported { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class StreamingCapabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RTSPStreaming { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RTSPStreamingSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RTPMulticast { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RTPMulticastSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RTP_RTSP_TCP { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RTP_RTSP_TCPSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool NonAggregateControl { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NonAggregateControlSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string RTSPWebSocketUri { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AutoStartMulticast { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoStartMulticastSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SecureRTSPStreaming { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecureRTSPStreamingSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class AudioClipCapabilities
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TTSCapabilities TTSCapabilities { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxAudioClipLimit { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxAudioClipLimitSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float MaxAudioClipSize { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxAudioClipSizeSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupportedAudioClipFormat { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class MulticastAudioDecoderCapabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MulticastAudioDecoder { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MulticastAudioDecoderSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SRTP { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SRTPSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IPv6 { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IPv6Specified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class EncoderInstance
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Encoding { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Number { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class ConfigurationSet
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public global::GarriTor.Onvif.VideoSourceConfiguration VideoSource { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public global::GarriTor.Onvif.AudioSourceConfiguration AudioSource { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public global::GarriTor.Onvif.VideoEncoder2Configuration VideoEncoder { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public global::GarriTor.Onvif.AudioEncoder2Configuration AudioEncoder { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public global::GarriTor.Onvif.VideoAnalyticsConfiguration Analytics { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public global::GarriTor.Onvif.PTZConfiguration PTZ { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public global::GarriTor.Onvif.MetadataConfiguration Metadata { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public global::GarriTor.Onvif.AudioOutputConfiguration AudioOutput { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public global::GarriTor.Onvif.AudioDecoderConfiguration AudioDecoder { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ReceiverConfiguration Receiver { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=10)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class TTSCapabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxContentLength { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxContentLengthSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TTSLanguage { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TTSVoiceType { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public partial class ReceiverConfiguration : global::GarriTor.Onvif.ReceiverConfiguration
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }
}
