using GarriTor.Onvif.AnalyticsDevice;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading.Tasks;

// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver20/analytics/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.Analytics
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", ConfigurationName="Analytics.AnalyticsEnginePort")]
    public interface AnalyticsEnginePort
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        Capabilities GetServiceCapabilities();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        Task<Capabilities> GetServiceCapabilitiesAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetSupportedAnalyticsModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedAnalyticsModules")]
        SupportedAnalyticsModules GetSupportedAnalyticsModules(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetSupportedAnalyticsModules", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedAnalyticsModules")]
        Task<SupportedAnalyticsModules> GetSupportedAnalyticsModulesAsync(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/CreateAnalyticsModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateAnalyticsModulesResponse CreateAnalyticsModules(CreateAnalyticsModulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/CreateAnalyticsModules", ReplyAction="*")]
        Task<CreateAnalyticsModulesResponse> CreateAnalyticsModulesAsync(CreateAnalyticsModulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/DeleteAnalyticsModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteAnalyticsModulesResponse DeleteAnalyticsModules(DeleteAnalyticsModulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/DeleteAnalyticsModules", ReplyAction="*")]
        Task<DeleteAnalyticsModulesResponse> DeleteAnalyticsModulesAsync(DeleteAnalyticsModulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetAnalyticsModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAnalyticsModulesResponse GetAnalyticsModules(GetAnalyticsModulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetAnalyticsModules", ReplyAction="*")]
        Task<GetAnalyticsModulesResponse> GetAnalyticsModulesAsync(GetAnalyticsModulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/ModifyAnalyticsModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ModifyAnalyticsModulesResponse ModifyAnalyticsModules(ModifyAnalyticsModulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/ModifyAnalyticsModules", ReplyAction="*")]
        Task<ModifyAnalyticsModulesResponse> ModifyAnalyticsModulesAsync(ModifyAnalyticsModulesRequest request);
    }

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", ConfigurationName="Analytics.RuleEnginePort")]
    public interface RuleEnginePort
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetSupportedRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedRules")]
        SupportedRules GetSupportedRules(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetSupportedRules", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedRules")]
        System.Threading.Tasks.Task<SupportedRules> GetSupportedRulesAsync(string ConfigurationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/CreateRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateRulesResponse CreateRules(CreateRulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/CreateRules", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateRulesResponse> CreateRulesAsync(CreateRulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/DeleteRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteRulesResponse DeleteRules(DeleteRulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/DeleteRules", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteRulesResponse> DeleteRulesAsync(DeleteRulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRulesResponse GetRules(GetRulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetRules", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRulesResponse> GetRulesAsync(GetRulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetRuleOptions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRuleOptionsResponse GetRuleOptions(GetRuleOptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetRuleOptions", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRuleOptionsResponse> GetRuleOptionsAsync(GetRuleOptionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/ModifyRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ModifyRulesResponse ModifyRules(ModifyRulesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/ModifyRules", ReplyAction="*")]
        System.Threading.Tasks.Task<ModifyRulesResponse> ModifyRulesAsync(ModifyRulesRequest request);
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
    public partial class Capabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RuleSupport { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RuleSupportSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AnalyticsModuleSupport { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnalyticsModuleSupportSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CellBasedSceneDescriptionSupported { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CellBasedSceneDescriptionSupportedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RuleOptionsSupported { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RuleOptionsSupportedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AnalyticsModuleOptionsSupported { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnalyticsModuleOptionsSupportedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SupportedMetadata { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupportedMetadataSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageSendingType { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
    public partial class ConfigOptions
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public global::System.Xml.XmlQualifiedName RuleType { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public global::System.Xml.XmlQualifiedName Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public global::System.Xml.XmlQualifiedName AnalyticsModule { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int minOccurs { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minOccursSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int maxOccurs { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxOccursSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }
}
