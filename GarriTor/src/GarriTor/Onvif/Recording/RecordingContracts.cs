using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/recording/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.Recording
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRecordingJob", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class CreateRecordingJobRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public global::GarriTor.Onvif.RecordingJobConfiguration JobConfiguration;
        public CreateRecordingJobRequest()
        {
        }
        public CreateRecordingJobRequest(global::GarriTor.Onvif.RecordingJobConfiguration JobConfiguration)
        {
            this.JobConfiguration = JobConfiguration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRecordingJobResponse", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class CreateRecordingJobResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public string JobToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=1)]
        public global::GarriTor.Onvif.RecordingJobConfiguration JobConfiguration;
        public CreateRecordingJobResponse()
        {
        }
        public CreateRecordingJobResponse(string JobToken, global::GarriTor.Onvif.RecordingJobConfiguration JobConfiguration)
        {
            this.JobToken = JobToken;
            this.JobConfiguration = JobConfiguration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportRecordedData", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class ExportRecordedDataRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public global::System.DateTime? StartPoint;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=1)]
        public global::System.DateTime? EndPoint;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=2)]
        public global::GarriTor.Onvif.SearchScope SearchScope;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=3)]
        public string FileFormat;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=4)]
        public global::GarriTor.Onvif.StorageReferencePath StorageDestination;
        public ExportRecordedDataRequest()
        {
        }
        public ExportRecordedDataRequest(global::System.DateTime? StartPoint, global::System.DateTime? EndPoint, global::GarriTor.Onvif.SearchScope SearchScope, string FileFormat, global::GarriTor.Onvif.StorageReferencePath StorageDestination)
        {
            this.StartPoint = StartPoint;
            this.EndPoint = EndPoint;
            this.SearchScope = SearchScope;
            this.FileFormat = FileFormat;
            this.StorageDestination = StorageDestination;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportRecordedDataResponse", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class ExportRecordedDataResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public string OperationToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("FileNames")]
        public string[] FileNames;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=2)]
        public System.Xml.XmlElement Extension;
        public ExportRecordedDataResponse()
        {
        }
        public ExportRecordedDataResponse(string OperationToken, string[] FileNames, System.Xml.XmlElement Extension)
        {
            this.OperationToken = OperationToken;
            this.FileNames = FileNames;
            this.Extension = Extension;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRecordingJobs", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class GetRecordingJobsRequest
    {
        public GetRecordingJobsRequest()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRecordingJobsResponse", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class GetRecordingJobsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("JobItem")]
        public global::GarriTor.Onvif.GetRecordingJobsResponseItem[] JobItem;
        public GetRecordingJobsResponse()
        {
        }
        public GetRecordingJobsResponse(global::GarriTor.Onvif.GetRecordingJobsResponseItem[] JobItem)
        {
            this.JobItem = JobItem;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRecordings", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class GetRecordingsRequest
    {
        public GetRecordingsRequest()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRecordingsResponse", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class GetRecordingsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RecordingItem")]
        public global::GarriTor.Onvif.GetRecordingsResponseItem[] RecordingItem;
        public GetRecordingsResponse()
        {
        }
        public GetRecordingsResponse(global::GarriTor.Onvif.GetRecordingsResponseItem[] RecordingItem)
        {
            this.RecordingItem = RecordingItem;
        }
    }

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", ConfigurationName="Recording.RecordingPort")]
    public interface RecordingPort
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        GarriTor.Onvif.Recording.Capabilities GetServiceCapabilities();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Recording.Capabilities> GetServiceCapabilitiesAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/CreateRecording", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RecordingToken")]
        string CreateRecording(GarriTor.Onvif.RecordingConfiguration RecordingConfiguration);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/CreateRecording", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RecordingToken")]
        System.Threading.Tasks.Task<string> CreateRecordingAsync(GarriTor.Onvif.RecordingConfiguration RecordingConfiguration);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/DeleteRecording", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteRecording(string RecordingToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/DeleteRecording", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteRecordingAsync(string RecordingToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Recording.GetRecordingsResponse GetRecordings(GarriTor.Onvif.Recording.GetRecordingsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordings", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Recording.GetRecordingsResponse> GetRecordingsAsync(GarriTor.Onvif.Recording.GetRecordingsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/SetRecordingConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetRecordingConfiguration(string RecordingToken, GarriTor.Onvif.RecordingConfiguration RecordingConfiguration);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/SetRecordingConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task SetRecordingConfigurationAsync(string RecordingToken, GarriTor.Onvif.RecordingConfiguration RecordingConfiguration);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordingConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RecordingConfiguration")]
        GarriTor.Onvif.RecordingConfiguration GetRecordingConfiguration(string RecordingToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordingConfiguration", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RecordingConfiguration")]
        System.Threading.Tasks.Task<GarriTor.Onvif.RecordingConfiguration> GetRecordingConfigurationAsync(string RecordingToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordingOptions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Options")]
        GarriTor.Onvif.Recording.RecordingOptions GetRecordingOptions(string RecordingToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordingOptions", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Options")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Recording.RecordingOptions> GetRecordingOptionsAsync(string RecordingToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/CreateTrack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="TrackToken")]
        string CreateTrack(string RecordingToken, GarriTor.Onvif.TrackConfiguration TrackConfiguration);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/CreateTrack", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="TrackToken")]
        System.Threading.Tasks.Task<string> CreateTrackAsync(string RecordingToken, GarriTor.Onvif.TrackConfiguration TrackConfiguration);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/DeleteTrack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteTrack(string RecordingToken, string TrackToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/DeleteTrack", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteTrackAsync(string RecordingToken, string TrackToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetTrackConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="TrackConfiguration")]
        GarriTor.Onvif.TrackConfiguration GetTrackConfiguration(string RecordingToken, string TrackToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetTrackConfiguration", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="TrackConfiguration")]
        System.Threading.Tasks.Task<GarriTor.Onvif.TrackConfiguration> GetTrackConfigurationAsync(string RecordingToken, string TrackToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/SetTrackConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetTrackConfiguration(string RecordingToken, string TrackToken, GarriTor.Onvif.TrackConfiguration TrackConfiguration);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/SetTrackConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task SetTrackConfigurationAsync(string RecordingToken, string TrackToken, GarriTor.Onvif.TrackConfiguration TrackConfiguration);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/CreateRecordingJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Recording.CreateRecordingJobResponse CreateRecordingJob(GarriTor.Onvif.Recording.CreateRecordingJobRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/CreateRecordingJob", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Recording.CreateRecordingJobResponse> CreateRecordingJobAsync(GarriTor.Onvif.Recording.CreateRecordingJobRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/DeleteRecordingJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteRecordingJob(string JobToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/DeleteRecordingJob", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteRecordingJobAsync(string JobToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Recording.GetRecordingJobsResponse GetRecordingJobs(GarriTor.Onvif.Recording.GetRecordingJobsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobs", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Recording.GetRecordingJobsResponse> GetRecordingJobsAsync(GarriTor.Onvif.Recording.GetRecordingJobsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/SetRecordingJobConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Recording.SetRecordingJobConfigurationResponse SetRecordingJobConfiguration(GarriTor.Onvif.Recording.SetRecordingJobConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/SetRecordingJobConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Recording.SetRecordingJobConfigurationResponse> SetRecordingJobConfigurationAsync(GarriTor.Onvif.Recording.SetRecordingJobConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="JobConfiguration")]
        GarriTor.Onvif.RecordingJobConfiguration GetRecordingJobConfiguration(string JobToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobConfiguration", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="JobConfiguration")]
        System.Threading.Tasks.Task<GarriTor.Onvif.RecordingJobConfiguration> GetRecordingJobConfigurationAsync(string JobToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/SetRecordingJobMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetRecordingJobMode(string JobToken, string Mode);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/SetRecordingJobMode", ReplyAction="*")]
        System.Threading.Tasks.Task SetRecordingJobModeAsync(string JobToken, string Mode);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="State")]
        GarriTor.Onvif.RecordingJobStateInformation GetRecordingJobState(string JobToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetRecordingJobState", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="State")]
        System.Threading.Tasks.Task<GarriTor.Onvif.RecordingJobStateInformation> GetRecordingJobStateAsync(string JobToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/ExportRecordedData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Recording.ExportRecordedDataResponse ExportRecordedData(GarriTor.Onvif.Recording.ExportRecordedDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/ExportRecordedData", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Recording.ExportRecordedDataResponse> ExportRecordedDataAsync(GarriTor.Onvif.Recording.ExportRecordedDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/StopExportRecordedData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Recording.StopExportRecordedDataResponse StopExportRecordedData(GarriTor.Onvif.Recording.StopExportRecordedDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/StopExportRecordedData", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Recording.StopExportRecordedDataResponse> StopExportRecordedDataAsync(GarriTor.Onvif.Recording.StopExportRecordedDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetExportRecordedDataState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GarriTor.Onvif.Recording.GetExportRecordedDataStateResponse GetExportRecordedDataState(GarriTor.Onvif.Recording.GetExportRecordedDataStateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/recording/wsdl/GetExportRecordedDataState", ReplyAction="*")]
        System.Threading.Tasks.Task<GarriTor.Onvif.Recording.GetExportRecordedDataStateResponse> GetExportRecordedDataStateAsync(GarriTor.Onvif.Recording.GetExportRecordedDataStateRequest request);
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SetRecordingJobConfiguration", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class SetRecordingJobConfigurationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public string JobToken;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=1)]
        public global::GarriTor.Onvif.RecordingJobConfiguration JobConfiguration;
        public SetRecordingJobConfigurationRequest()
        {
        }
        public SetRecordingJobConfigurationRequest(string JobToken, global::GarriTor.Onvif.RecordingJobConfiguration JobConfiguration)
        {
            this.JobToken = JobToken;
            this.JobConfiguration = JobConfiguration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SetRecordingJobConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class SetRecordingJobConfigurationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public global::GarriTor.Onvif.RecordingJobConfiguration JobConfiguration;
        public SetRecordingJobConfigurationResponse()
        {
        }
        public SetRecordingJobConfigurationResponse(global::GarriTor.Onvif.RecordingJobConfiguration JobConfiguration)
        {
            this.JobConfiguration = JobConfiguration;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="StopExportRecordedData", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", IsWrapped=true)]
    public partial class StopExportRecordedDataRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public string OperationToken;
        public StopExportRecordedDataRequest()
        {
        }
        public StopExportRecordedDataRequest(string OperationToken)
        {
            this.OperationToken = OperationToken;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public partial class Capabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DynamicRecordings { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DynamicRecordingsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DynamicTracks { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DynamicTracksSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Encoding { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float MaxRate { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxRateSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float MaxTotalRate { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxTotalRateSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float MaxRecordings { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxRecordingsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxRecordingJobs { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxRecordingJobsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Options { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OptionsSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MetadataRecording { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetadataRecordingSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupportedExportFileFormats { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EventRecording { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventRecordingSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="duration")]
        public string BeforeEventLimit { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="duration")]
        public string AfterEventLimit { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupportedTargetFormats { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EncryptionEntryLimit { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncryptionEntryLimitSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupportedEncryptionModes { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool OverrideSegmentDuration { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverrideSegmentDurationSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AsymmetricEncryptionSupported { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AsymmetricEncryptionSupportedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ScheduledRecording { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledRecordingSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool OnboardStorage { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnboardStorageSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SegmentExport { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SegmentExportSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public partial class ExportRecordedDataResponseExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public partial class RecordingOptions
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public JobOptions Job { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TrackOptions Track { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public partial class JobOptions
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Spare { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpareSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CompatibleSources { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl")]
    public partial class TrackOptions
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SpareTotal { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpareTotalSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SpareVideo { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpareVideoSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SpareAudio { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpareAudioSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SpareMetadata { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpareMetadataSpecified { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }
}
