using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace GarriTor.Onvif.Recording;

[MessageContract(WrapperName = "StopExportRecordedDataResponse", WrapperNamespace = "http://www.onvif.org/ver10/recording/wsdl", IsWrapped = true)]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough]
public class StopExportRecordedDataResponse
{
	[MessageBodyMember(Namespace = "http://www.onvif.org/ver10/recording/wsdl", Order = 0)]
	public float Progress;

	[MessageBodyMember(Namespace = "http://www.onvif.org/ver10/recording/wsdl", Order = 1)]
	public ArrayOfFileProgress FileProgressStatus;

	[XmlAnyElement]
	[MessageBodyMember(Namespace = "", Order = 2)]
	public System.Xml.XmlElement Any;

	public StopExportRecordedDataResponse()
	{
	}

	public StopExportRecordedDataResponse(float Progress, ArrayOfFileProgress FileProgressStatus, System.Xml.XmlElement Any)
	{
		this.Progress = Progress;
		this.FileProgressStatus = FileProgressStatus;
		this.Any = Any;
	}
}

[MessageContract(WrapperName = "GetExportRecordedDataState", WrapperNamespace = "http://www.onvif.org/ver10/recording/wsdl", IsWrapped = true)]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough]
public class GetExportRecordedDataStateRequest
{
	[MessageBodyMember(Namespace = "http://www.onvif.org/ver10/recording/wsdl", Order = 0)]
	public string OperationToken;

	public GetExportRecordedDataStateRequest()
	{
	}

	public GetExportRecordedDataStateRequest(string OperationToken)
	{
		this.OperationToken = OperationToken;
	}
}

[MessageContract(WrapperName = "GetExportRecordedDataStateResponse", WrapperNamespace = "http://www.onvif.org/ver10/recording/wsdl", IsWrapped = true)]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough]
public class GetExportRecordedDataStateResponse
{
	[MessageBodyMember(Namespace = "http://www.onvif.org/ver10/recording/wsdl", Order = 0)]
	public float Progress;

	[MessageBodyMember(Namespace = "http://www.onvif.org/ver10/recording/wsdl", Order = 1)]
	public ArrayOfFileProgress FileProgressStatus;

	[XmlAnyElement]
	[MessageBodyMember(Namespace = "", Order = 2)]
	public System.Xml.XmlElement Any;

	public GetExportRecordedDataStateResponse()
	{
	}

	public GetExportRecordedDataStateResponse(float Progress, ArrayOfFileProgress FileProgressStatus, System.Xml.XmlElement Any)
	{
		this.Progress = Progress;
		this.FileProgressStatus = FileProgressStatus;
		this.Any = Any;
	}
}

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough]
public class RecordingPortClient : ClientBase<RecordingPort>, RecordingPort
{
	public RecordingPortClient()
	{
	}

	public RecordingPortClient(string endpointConfigurationName)
		: base(endpointConfigurationName)
	{
	}

	public RecordingPortClient(string endpointConfigurationName, string remoteAddress)
		: base(endpointConfigurationName, remoteAddress)
	{
	}

	public RecordingPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
		: base(endpointConfigurationName, remoteAddress)
	{
	}

	public RecordingPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
		: base(binding, remoteAddress)
	{
	}

	public GarriTor.Onvif.Recording.Capabilities GetServiceCapabilities()
	{
		return base.Channel.GetServiceCapabilities();
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.Recording.Capabilities> GetServiceCapabilitiesAsync()
	{
		return base.Channel.GetServiceCapabilitiesAsync();
	}

	public string CreateRecording(GarriTor.Onvif.RecordingConfiguration RecordingConfiguration)
	{
		return base.Channel.CreateRecording(RecordingConfiguration);
	}

	public System.Threading.Tasks.Task<string> CreateRecordingAsync(GarriTor.Onvif.RecordingConfiguration RecordingConfiguration)
	{
		return base.Channel.CreateRecordingAsync(RecordingConfiguration);
	}

	public void DeleteRecording(string RecordingToken)
	{
		base.Channel.DeleteRecording(RecordingToken);
	}

	public System.Threading.Tasks.Task DeleteRecordingAsync(string RecordingToken)
	{
		return base.Channel.DeleteRecordingAsync(RecordingToken);
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	GarriTor.Onvif.Recording.GetRecordingsResponse GarriTor.Onvif.Recording.RecordingPort.GetRecordings(GarriTor.Onvif.Recording.GetRecordingsRequest request)
	{
		return base.Channel.GetRecordings(request);
	}

	public GarriTor.Onvif.GetRecordingsResponseItem[] GetRecordings()
	{
		GarriTor.Onvif.Recording.GetRecordingsRequest inValue = new GarriTor.Onvif.Recording.GetRecordingsRequest();
		return ((GarriTor.Onvif.Recording.RecordingPort)(this)).GetRecordings(inValue).RecordingItem;
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	System.Threading.Tasks.Task<GarriTor.Onvif.Recording.GetRecordingsResponse> GarriTor.Onvif.Recording.RecordingPort.GetRecordingsAsync(GarriTor.Onvif.Recording.GetRecordingsRequest request)
	{
		return base.Channel.GetRecordingsAsync(request);
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.Recording.GetRecordingsResponse> GetRecordingsAsync()
	{
		GarriTor.Onvif.Recording.GetRecordingsRequest inValue = new GarriTor.Onvif.Recording.GetRecordingsRequest();
		return ((GarriTor.Onvif.Recording.RecordingPort)(this)).GetRecordingsAsync(inValue);
	}

	public void SetRecordingConfiguration(string RecordingToken, GarriTor.Onvif.RecordingConfiguration RecordingConfiguration)
	{
		base.Channel.SetRecordingConfiguration(RecordingToken, RecordingConfiguration);
	}

	public System.Threading.Tasks.Task SetRecordingConfigurationAsync(string RecordingToken, GarriTor.Onvif.RecordingConfiguration RecordingConfiguration)
	{
		return base.Channel.SetRecordingConfigurationAsync(RecordingToken, RecordingConfiguration);
	}

	public GarriTor.Onvif.RecordingConfiguration GetRecordingConfiguration(string RecordingToken)
	{
		return base.Channel.GetRecordingConfiguration(RecordingToken);
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.RecordingConfiguration> GetRecordingConfigurationAsync(string RecordingToken)
	{
		return base.Channel.GetRecordingConfigurationAsync(RecordingToken);
	}

	public GarriTor.Onvif.Recording.RecordingOptions GetRecordingOptions(string RecordingToken)
	{
		return base.Channel.GetRecordingOptions(RecordingToken);
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.Recording.RecordingOptions> GetRecordingOptionsAsync(string RecordingToken)
	{
		return base.Channel.GetRecordingOptionsAsync(RecordingToken);
	}

	public string CreateTrack(string RecordingToken, GarriTor.Onvif.TrackConfiguration TrackConfiguration)
	{
		return base.Channel.CreateTrack(RecordingToken, TrackConfiguration);
	}

	public System.Threading.Tasks.Task<string> CreateTrackAsync(string RecordingToken, GarriTor.Onvif.TrackConfiguration TrackConfiguration)
	{
		return base.Channel.CreateTrackAsync(RecordingToken, TrackConfiguration);
	}

	public void DeleteTrack(string RecordingToken, string TrackToken)
	{
		base.Channel.DeleteTrack(RecordingToken, TrackToken);
	}

	public System.Threading.Tasks.Task DeleteTrackAsync(string RecordingToken, string TrackToken)
	{
		return base.Channel.DeleteTrackAsync(RecordingToken, TrackToken);
	}

	public GarriTor.Onvif.TrackConfiguration GetTrackConfiguration(string RecordingToken, string TrackToken)
	{
		return base.Channel.GetTrackConfiguration(RecordingToken, TrackToken);
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.TrackConfiguration> GetTrackConfigurationAsync(string RecordingToken, string TrackToken)
	{
		return base.Channel.GetTrackConfigurationAsync(RecordingToken, TrackToken);
	}

	public void SetTrackConfiguration(string RecordingToken, string TrackToken, GarriTor.Onvif.TrackConfiguration TrackConfiguration)
	{
		base.Channel.SetTrackConfiguration(RecordingToken, TrackToken, TrackConfiguration);
	}

	public System.Threading.Tasks.Task SetTrackConfigurationAsync(string RecordingToken, string TrackToken, GarriTor.Onvif.TrackConfiguration TrackConfiguration)
	{
		return base.Channel.SetTrackConfigurationAsync(RecordingToken, TrackToken, TrackConfiguration);
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	GarriTor.Onvif.Recording.CreateRecordingJobResponse GarriTor.Onvif.Recording.RecordingPort.CreateRecordingJob(GarriTor.Onvif.Recording.CreateRecordingJobRequest request)
	{
		return base.Channel.CreateRecordingJob(request);
	}

	public string CreateRecordingJob(ref GarriTor.Onvif.RecordingJobConfiguration JobConfiguration)
	{
		GarriTor.Onvif.Recording.CreateRecordingJobRequest inValue = new GarriTor.Onvif.Recording.CreateRecordingJobRequest();
		inValue.JobConfiguration = JobConfiguration;
		GarriTor.Onvif.Recording.CreateRecordingJobResponse retVal = ((GarriTor.Onvif.Recording.RecordingPort)(this)).CreateRecordingJob(inValue);
		JobConfiguration = retVal.JobConfiguration;
		return retVal.JobToken;
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.Recording.CreateRecordingJobResponse> CreateRecordingJobAsync(GarriTor.Onvif.Recording.CreateRecordingJobRequest request)
	{
		return base.Channel.CreateRecordingJobAsync(request);
	}

	public void DeleteRecordingJob(string JobToken)
	{
		base.Channel.DeleteRecordingJob(JobToken);
	}

	public System.Threading.Tasks.Task DeleteRecordingJobAsync(string JobToken)
	{
		return base.Channel.DeleteRecordingJobAsync(JobToken);
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	GarriTor.Onvif.Recording.GetRecordingJobsResponse GarriTor.Onvif.Recording.RecordingPort.GetRecordingJobs(GarriTor.Onvif.Recording.GetRecordingJobsRequest request)
	{
		return base.Channel.GetRecordingJobs(request);
	}

	public GarriTor.Onvif.GetRecordingJobsResponseItem[] GetRecordingJobs()
	{
		GarriTor.Onvif.Recording.GetRecordingJobsRequest inValue = new GarriTor.Onvif.Recording.GetRecordingJobsRequest();
		return ((GarriTor.Onvif.Recording.RecordingPort)(this)).GetRecordingJobs(inValue).JobItem;
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	System.Threading.Tasks.Task<GarriTor.Onvif.Recording.GetRecordingJobsResponse> GarriTor.Onvif.Recording.RecordingPort.GetRecordingJobsAsync(GarriTor.Onvif.Recording.GetRecordingJobsRequest request)
	{
		return base.Channel.GetRecordingJobsAsync(request);
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.Recording.GetRecordingJobsResponse> GetRecordingJobsAsync()
	{
		GarriTor.Onvif.Recording.GetRecordingJobsRequest inValue = new GarriTor.Onvif.Recording.GetRecordingJobsRequest();
		return ((GarriTor.Onvif.Recording.RecordingPort)(this)).GetRecordingJobsAsync(inValue);
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	GarriTor.Onvif.Recording.SetRecordingJobConfigurationResponse GarriTor.Onvif.Recording.RecordingPort.SetRecordingJobConfiguration(GarriTor.Onvif.Recording.SetRecordingJobConfigurationRequest request)
	{
		return base.Channel.SetRecordingJobConfiguration(request);
	}

	public void SetRecordingJobConfiguration(string JobToken, ref GarriTor.Onvif.RecordingJobConfiguration JobConfiguration)
	{
		GarriTor.Onvif.Recording.SetRecordingJobConfigurationRequest inValue = new GarriTor.Onvif.Recording.SetRecordingJobConfigurationRequest();
		inValue.JobToken = JobToken;
		inValue.JobConfiguration = JobConfiguration;
		GarriTor.Onvif.Recording.SetRecordingJobConfigurationResponse retVal = ((GarriTor.Onvif.Recording.RecordingPort)(this)).SetRecordingJobConfiguration(inValue);
		JobConfiguration = retVal.JobConfiguration;
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.Recording.SetRecordingJobConfigurationResponse> SetRecordingJobConfigurationAsync(GarriTor.Onvif.Recording.SetRecordingJobConfigurationRequest request)
	{
		return base.Channel.SetRecordingJobConfigurationAsync(request);
	}

	public GarriTor.Onvif.RecordingJobConfiguration GetRecordingJobConfiguration(string JobToken)
	{
		return base.Channel.GetRecordingJobConfiguration(JobToken);
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.RecordingJobConfiguration> GetRecordingJobConfigurationAsync(string JobToken)
	{
		return base.Channel.GetRecordingJobConfigurationAsync(JobToken);
	}

	public void SetRecordingJobMode(string JobToken, string Mode)
	{
		base.Channel.SetRecordingJobMode(JobToken, Mode);
	}

	public System.Threading.Tasks.Task SetRecordingJobModeAsync(string JobToken, string Mode)
	{
		return base.Channel.SetRecordingJobModeAsync(JobToken, Mode);
	}

	public GarriTor.Onvif.RecordingJobStateInformation GetRecordingJobState(string JobToken)
	{
		return base.Channel.GetRecordingJobState(JobToken);
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.RecordingJobStateInformation> GetRecordingJobStateAsync(string JobToken)
	{
		return base.Channel.GetRecordingJobStateAsync(JobToken);
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	GarriTor.Onvif.Recording.ExportRecordedDataResponse GarriTor.Onvif.Recording.RecordingPort.ExportRecordedData(GarriTor.Onvif.Recording.ExportRecordedDataRequest request)
	{
		return base.Channel.ExportRecordedData(request);
	}

	public string ExportRecordedData(GarriTor.Onvif.SearchScope SearchScope, string FileFormat, GarriTor.Onvif.StorageReferencePath StorageDestination, out string[] FileNames, out System.Xml.XmlElement Extension)
	{
		GarriTor.Onvif.Recording.ExportRecordedDataRequest inValue = new GarriTor.Onvif.Recording.ExportRecordedDataRequest();
		inValue.SearchScope = SearchScope;
		inValue.FileFormat = FileFormat;
		inValue.StorageDestination = StorageDestination;
		GarriTor.Onvif.Recording.ExportRecordedDataResponse retVal = ((GarriTor.Onvif.Recording.RecordingPort)(this)).ExportRecordedData(inValue);
		FileNames = retVal.FileNames;
		Extension = retVal.Extension;
		return retVal.OperationToken;
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.Recording.ExportRecordedDataResponse> ExportRecordedDataAsync(GarriTor.Onvif.Recording.ExportRecordedDataRequest request)
	{
		return base.Channel.ExportRecordedDataAsync(request);
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	GarriTor.Onvif.Recording.StopExportRecordedDataResponse GarriTor.Onvif.Recording.RecordingPort.StopExportRecordedData(GarriTor.Onvif.Recording.StopExportRecordedDataRequest request)
	{
		return base.Channel.StopExportRecordedData(request);
	}

	public float StopExportRecordedData(string OperationToken, out GarriTor.Onvif.ArrayOfFileProgress FileProgressStatus, out System.Xml.XmlElement Any)
	{
		GarriTor.Onvif.Recording.StopExportRecordedDataRequest inValue = new GarriTor.Onvif.Recording.StopExportRecordedDataRequest();
		inValue.OperationToken = OperationToken;
		GarriTor.Onvif.Recording.StopExportRecordedDataResponse retVal = ((GarriTor.Onvif.Recording.RecordingPort)(this)).StopExportRecordedData(inValue);
		FileProgressStatus = retVal.FileProgressStatus;
		Any = retVal.Any;
		return retVal.Progress;
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.Recording.StopExportRecordedDataResponse> StopExportRecordedDataAsync(GarriTor.Onvif.Recording.StopExportRecordedDataRequest request)
	{
		return base.Channel.StopExportRecordedDataAsync(request);
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	GarriTor.Onvif.Recording.GetExportRecordedDataStateResponse GarriTor.Onvif.Recording.RecordingPort.GetExportRecordedDataState(GarriTor.Onvif.Recording.GetExportRecordedDataStateRequest request)
	{
		return base.Channel.GetExportRecordedDataState(request);
	}

	public float GetExportRecordedDataState(string OperationToken, out GarriTor.Onvif.ArrayOfFileProgress FileProgressStatus, out System.Xml.XmlElement Any)
	{
		GarriTor.Onvif.Recording.GetExportRecordedDataStateRequest inValue = new GarriTor.Onvif.Recording.GetExportRecordedDataStateRequest();
		inValue.OperationToken = OperationToken;
		GarriTor.Onvif.Recording.GetExportRecordedDataStateResponse retVal = ((GarriTor.Onvif.Recording.RecordingPort)(this)).GetExportRecordedDataState(inValue);
		FileProgressStatus = retVal.FileProgressStatus;
		Any = retVal.Any;
		return retVal.Progress;
	}

	public System.Threading.Tasks.Task<GarriTor.Onvif.Recording.GetExportRecordedDataStateResponse> GetExportRecordedDataStateAsync(GarriTor.Onvif.Recording.GetExportRecordedDataStateRequest request)
	{
		return base.Channel.GetExportRecordedDataStateAsync(request);
	}
}
