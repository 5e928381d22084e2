using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace GarriTor.Onvif.AuthenticationBehavior
{
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	public class AuthenticationBehaviorPortClient : ClientBase<AuthenticationBehaviorPort>, AuthenticationBehaviorPort
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthenticationBehaviorPortClient()
		{
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthenticationBehaviorPortClient(string endpointConfigurationName)
			: base(endpointConfigurationName)
		{
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthenticationBehaviorPortClient(string endpointConfigurationName, string remoteAddress)
			: base(endpointConfigurationName, remoteAddress)
		{
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthenticationBehaviorPortClient(string endpointConfigurationName, EndpointAddress remoteAddress)
			: base(endpointConfigurationName, remoteAddress)
		{
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthenticationBehaviorPortClient(Binding binding, EndpointAddress remoteAddress)
			: base(binding, remoteAddress)
		{
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.ufrba4oz4cAAG();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceCapabilities GetServiceCapabilities()
		{
			return base.Channel.GetServiceCapabilities();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<ServiceCapabilities> GetServiceCapabilitiesAsync()
		{
			return base.Channel.GetServiceCapabilitiesAsync();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetAuthenticationProfileInfoResponse AuthenticationBehaviorPort.GetAuthenticationProfileInfo(GetAuthenticationProfileInfoRequest request)
		{
			return base.Channel.GetAuthenticationProfileInfo(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthenticationProfileInfo[] GetAuthenticationProfileInfo(string[] Token)
		{
			GetAuthenticationProfileInfoRequest inValue = new GetAuthenticationProfileInfoRequest();
			inValue.Token = Token;
			return ((AuthenticationBehaviorPort)this).GetAuthenticationProfileInfo(inValue).AuthenticationProfileInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		Task<GetAuthenticationProfileInfoResponse> AuthenticationBehaviorPort.GetAuthenticationProfileInfoAsync(GetAuthenticationProfileInfoRequest request)
		{
			return base.Channel.GetAuthenticationProfileInfoAsync(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<GetAuthenticationProfileInfoResponse> GetAuthenticationProfileInfoAsync(string[] Token)
		{
			GetAuthenticationProfileInfoRequest inValue = new GetAuthenticationProfileInfoRequest();
			inValue.Token = Token;
			return ((AuthenticationBehaviorPort)this).GetAuthenticationProfileInfoAsync(inValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetAuthenticationProfileInfoListResponse AuthenticationBehaviorPort.GetAuthenticationProfileInfoList(GetAuthenticationProfileInfoListRequest request)
		{
			return base.Channel.GetAuthenticationProfileInfoList(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetAuthenticationProfileInfoList(int Limit, string StartReference, out AuthenticationProfileInfo[] AuthenticationProfileInfo)
		{
			GetAuthenticationProfileInfoListRequest inValue = new GetAuthenticationProfileInfoListRequest();
			inValue.Limit = Limit;
			inValue.StartReference = StartReference;
			GetAuthenticationProfileInfoListResponse getAuthenticationProfileInfoListResponse = ((AuthenticationBehaviorPort)this).GetAuthenticationProfileInfoList(inValue);
			AuthenticationProfileInfo = getAuthenticationProfileInfoListResponse.AuthenticationProfileInfo;
			return getAuthenticationProfileInfoListResponse.NextStartReference;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<GetAuthenticationProfileInfoListResponse> GetAuthenticationProfileInfoListAsync(GetAuthenticationProfileInfoListRequest request)
		{
			return base.Channel.GetAuthenticationProfileInfoListAsync(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetAuthenticationProfilesResponse AuthenticationBehaviorPort.GetAuthenticationProfiles(GetAuthenticationProfilesRequest request)
		{
			return base.Channel.GetAuthenticationProfiles(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthenticationProfile[] GetAuthenticationProfiles(string[] Token)
		{
			GetAuthenticationProfilesRequest inValue = new GetAuthenticationProfilesRequest();
			inValue.Token = Token;
			return ((AuthenticationBehaviorPort)this).GetAuthenticationProfiles(inValue).AuthenticationProfile;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		Task<GetAuthenticationProfilesResponse> AuthenticationBehaviorPort.GetAuthenticationProfilesAsync(GetAuthenticationProfilesRequest request)
		{
			return base.Channel.GetAuthenticationProfilesAsync(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<GetAuthenticationProfilesResponse> GetAuthenticationProfilesAsync(string[] Token)
		{
			GetAuthenticationProfilesRequest inValue = new GetAuthenticationProfilesRequest();
			inValue.Token = Token;
			return ((AuthenticationBehaviorPort)this).GetAuthenticationProfilesAsync(inValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetAuthenticationProfileListResponse AuthenticationBehaviorPort.GetAuthenticationProfileList(GetAuthenticationProfileListRequest request)
		{
			return base.Channel.GetAuthenticationProfileList(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetAuthenticationProfileList(int Limit, string StartReference, out AuthenticationProfile[] AuthenticationProfile)
		{
			GetAuthenticationProfileListRequest inValue = new GetAuthenticationProfileListRequest();
			inValue.Limit = Limit;
			inValue.StartReference = StartReference;
			GetAuthenticationProfileListResponse getAuthenticationProfileListResponse = ((AuthenticationBehaviorPort)this).GetAuthenticationProfileList(inValue);
			AuthenticationProfile = getAuthenticationProfileListResponse.AuthenticationProfile;
			return getAuthenticationProfileListResponse.NextStartReference;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<GetAuthenticationProfileListResponse> GetAuthenticationProfileListAsync(GetAuthenticationProfileListRequest request)
		{
			return base.Channel.GetAuthenticationProfileListAsync(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string CreateAuthenticationProfile(AuthenticationProfile AuthenticationProfile)
		{
			return base.Channel.CreateAuthenticationProfile(AuthenticationProfile);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<string> CreateAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile)
		{
			return base.Channel.CreateAuthenticationProfileAsync(AuthenticationProfile);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAuthenticationProfile(AuthenticationProfile AuthenticationProfile)
		{
			base.Channel.SetAuthenticationProfile(AuthenticationProfile);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task SetAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile)
		{
			return base.Channel.SetAuthenticationProfileAsync(AuthenticationProfile);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ModifyAuthenticationProfile(AuthenticationProfile AuthenticationProfile)
		{
			base.Channel.ModifyAuthenticationProfile(AuthenticationProfile);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task ModifyAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile)
		{
			return base.Channel.ModifyAuthenticationProfileAsync(AuthenticationProfile);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteAuthenticationProfile(string Token)
		{
			base.Channel.DeleteAuthenticationProfile(Token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task DeleteAuthenticationProfileAsync(string Token)
		{
			return base.Channel.DeleteAuthenticationProfileAsync(Token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetSecurityLevelInfoResponse AuthenticationBehaviorPort.GetSecurityLevelInfo(GetSecurityLevelInfoRequest request)
		{
			return base.Channel.GetSecurityLevelInfo(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SecurityLevelInfo[] GetSecurityLevelInfo(string[] Token)
		{
			GetSecurityLevelInfoRequest inValue = new GetSecurityLevelInfoRequest();
			inValue.Token = Token;
			return ((AuthenticationBehaviorPort)this).GetSecurityLevelInfo(inValue).SecurityLevelInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		Task<GetSecurityLevelInfoResponse> AuthenticationBehaviorPort.GetSecurityLevelInfoAsync(GetSecurityLevelInfoRequest request)
		{
			return base.Channel.GetSecurityLevelInfoAsync(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<GetSecurityLevelInfoResponse> GetSecurityLevelInfoAsync(string[] Token)
		{
			GetSecurityLevelInfoRequest inValue = new GetSecurityLevelInfoRequest();
			inValue.Token = Token;
			return ((AuthenticationBehaviorPort)this).GetSecurityLevelInfoAsync(inValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetSecurityLevelInfoListResponse AuthenticationBehaviorPort.GetSecurityLevelInfoList(GetSecurityLevelInfoListRequest request)
		{
			return base.Channel.GetSecurityLevelInfoList(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetSecurityLevelInfoList(int Limit, string StartReference, out SecurityLevelInfo[] SecurityLevelInfo)
		{
			GetSecurityLevelInfoListRequest inValue = new GetSecurityLevelInfoListRequest();
			inValue.Limit = Limit;
			inValue.StartReference = StartReference;
			GetSecurityLevelInfoListResponse getSecurityLevelInfoListResponse = ((AuthenticationBehaviorPort)this).GetSecurityLevelInfoList(inValue);
			SecurityLevelInfo = getSecurityLevelInfoListResponse.SecurityLevelInfo;
			return getSecurityLevelInfoListResponse.NextStartReference;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<GetSecurityLevelInfoListResponse> GetSecurityLevelInfoListAsync(GetSecurityLevelInfoListRequest request)
		{
			return base.Channel.GetSecurityLevelInfoListAsync(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetSecurityLevelsResponse AuthenticationBehaviorPort.GetSecurityLevels(GetSecurityLevelsRequest request)
		{
			return base.Channel.GetSecurityLevels(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SecurityLevel[] GetSecurityLevels(string[] Token)
		{
			GetSecurityLevelsRequest inValue = new GetSecurityLevelsRequest();
			inValue.Token = Token;
			return ((AuthenticationBehaviorPort)this).GetSecurityLevels(inValue).SecurityLevel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		Task<GetSecurityLevelsResponse> AuthenticationBehaviorPort.GetSecurityLevelsAsync(GetSecurityLevelsRequest request)
		{
			return base.Channel.GetSecurityLevelsAsync(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<GetSecurityLevelsResponse> GetSecurityLevelsAsync(string[] Token)
		{
			GetSecurityLevelsRequest inValue = new GetSecurityLevelsRequest();
			inValue.Token = Token;
			return ((AuthenticationBehaviorPort)this).GetSecurityLevelsAsync(inValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetSecurityLevelListResponse AuthenticationBehaviorPort.GetSecurityLevelList(GetSecurityLevelListRequest request)
		{
			return base.Channel.GetSecurityLevelList(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetSecurityLevelList(int Limit, string StartReference, out SecurityLevel[] SecurityLevel)
		{
			GetSecurityLevelListRequest inValue = new GetSecurityLevelListRequest();
			inValue.Limit = Limit;
			inValue.StartReference = StartReference;
			GetSecurityLevelListResponse getSecurityLevelListResponse = ((AuthenticationBehaviorPort)this).GetSecurityLevelList(inValue);
			SecurityLevel = getSecurityLevelListResponse.SecurityLevel;
			return getSecurityLevelListResponse.NextStartReference;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<GetSecurityLevelListResponse> GetSecurityLevelListAsync(GetSecurityLevelListRequest request)
		{
			return base.Channel.GetSecurityLevelListAsync(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string CreateSecurityLevel(SecurityLevel SecurityLevel)
		{
			return base.Channel.CreateSecurityLevel(SecurityLevel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task<string> CreateSecurityLevelAsync(SecurityLevel SecurityLevel)
		{
			return base.Channel.CreateSecurityLevelAsync(SecurityLevel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSecurityLevel(SecurityLevel SecurityLevel)
		{
			base.Channel.SetSecurityLevel(SecurityLevel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task SetSecurityLevelAsync(SecurityLevel SecurityLevel)
		{
			return base.Channel.SetSecurityLevelAsync(SecurityLevel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ModifySecurityLevel(SecurityLevel SecurityLevel)
		{
			base.Channel.ModifySecurityLevel(SecurityLevel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task ModifySecurityLevelAsync(SecurityLevel SecurityLevel)
		{
			return base.Channel.ModifySecurityLevelAsync(SecurityLevel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteSecurityLevel(string Token)
		{
			base.Channel.DeleteSecurityLevel(Token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Task DeleteSecurityLevelAsync(string Token)
		{
			return base.Channel.DeleteSecurityLevelAsync(Token);
		}
	}
}
