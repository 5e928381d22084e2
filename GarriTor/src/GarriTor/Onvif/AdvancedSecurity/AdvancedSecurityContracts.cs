// Types of the ONVIF WSDL/XSD (http://www.onvif.org/ver10/advancedsecurity/wsdl) that the clients and the other data types use but that are not in the
// rest of the source: written from the public schema, with only what the XML needs.
namespace GarriTor.Onvif.AdvancedSecurity
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddCertPathValidationPolicyAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class AddCertPathValidationPolicyAssignmentRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string CertPathValidationPolicyID;
        public AddCertPathValidationPolicyAssignmentRequest()
        {
        }
        public AddCertPathValidationPolicyAssignmentRequest(string CertPathValidationPolicyID)
        {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AddCertPathValidationPolicyAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class AddCertPathValidationPolicyAssignmentResponse
    {
        public AddCertPathValidationPolicyAssignmentResponse()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AddServerCertificateAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class AddServerCertificateAssignmentRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string CertificationPathID;
        public AddServerCertificateAssignmentRequest()
        {
        }
        public AddServerCertificateAssignmentRequest(string CertificationPathID)
        {
            this.CertificationPathID = CertificationPathID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AddServerCertificateAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class AddServerCertificateAssignmentResponse
    {
        public AddServerCertificateAssignmentResponse()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAssignedCertPathValidationPolicies", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class GetAssignedCertPathValidationPoliciesRequest
    {
        public GetAssignedCertPathValidationPoliciesRequest()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAssignedCertPathValidationPoliciesResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class GetAssignedCertPathValidationPoliciesResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CertPathValidationPolicyID", DataType="NCName")]
        public string[] CertPathValidationPolicyID;
        public GetAssignedCertPathValidationPoliciesResponse()
        {
        }
        public GetAssignedCertPathValidationPoliciesResponse(string[] CertPathValidationPolicyID)
        {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAssignedServerCertificates", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class GetAssignedServerCertificatesRequest
    {
        public GetAssignedServerCertificatesRequest()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAssignedServerCertificatesResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class GetAssignedServerCertificatesResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CertificationPathID", DataType="NCName")]
        public string[] CertificationPathID;
        public GetAssignedServerCertificatesResponse()
        {
        }
        public GetAssignedServerCertificatesResponse(string[] CertificationPathID)
        {
            this.CertificationPathID = CertificationPathID;
        }
    }

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", ConfigurationName="AdvancedSecurity.Keystore")]
    public interface Keystore
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateRSAKeyPair", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateRSAKeyPairResponse CreateRSAKeyPair(CreateRSAKeyPairRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateRSAKeyPair", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateRSAKeyPairResponse> CreateRSAKeyPairAsync(CreateRSAKeyPairRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadKeyPairInPKCS8", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadKeyPairInPKCS8Response UploadKeyPairInPKCS8(UploadKeyPairInPKCS8Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadKeyPairInPKCS8", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadKeyPairInPKCS8Response> UploadKeyPairInPKCS8Async(UploadKeyPairInPKCS8Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificateWithPrivateKeyInPKCS12", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadCertificateWithPrivateKeyInPKCS12Response UploadCertificateWithPrivateKeyInPKCS12(UploadCertificateWithPrivateKeyInPKCS12Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificateWithPrivateKeyInPKCS12", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadCertificateWithPrivateKeyInPKCS12Response> UploadCertificateWithPrivateKeyInPKCS12Async(UploadCertificateWithPrivateKeyInPKCS12Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetKeyStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetKeyStatusResponse GetKeyStatus(GetKeyStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetKeyStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GetKeyStatusResponse> GetKeyStatusAsync(GetKeyStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetPrivateKeyStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPrivateKeyStatusResponse GetPrivateKeyStatus(GetPrivateKeyStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetPrivateKeyStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPrivateKeyStatusResponse> GetPrivateKeyStatusAsync(GetPrivateKeyStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllKeys", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAllKeysResponse GetAllKeys(GetAllKeysRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllKeys", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllKeysResponse> GetAllKeysAsync(GetAllKeysRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteKey", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteKeyResponse DeleteKey(DeleteKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteKey", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteKeyResponse> DeleteKeyAsync(DeleteKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreatePKCS10CSR", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreatePKCS10CSRResponse CreatePKCS10CSR(CreatePKCS10CSRRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreatePKCS10CSR", ReplyAction="*")]
        System.Threading.Tasks.Task<CreatePKCS10CSRResponse> CreatePKCS10CSRAsync(CreatePKCS10CSRRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateSelfSignedCertificate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateSelfSignedCertificateResponse CreateSelfSignedCertificate(CreateSelfSignedCertificateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateSelfSignedCertificate", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateSelfSignedCertificateResponse> CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadCertificateResponse UploadCertificate(UploadCertificateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificate", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadCertificateResponse> UploadCertificateAsync(UploadCertificateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCertificateResponse GetCertificate(GetCertificateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificate", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCertificateResponse> GetCertificateAsync(GetCertificateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAllCertificatesResponse GetAllCertificates(GetAllCertificatesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificates", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllCertificatesResponse> GetAllCertificatesAsync(GetAllCertificatesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteCertificateResponse DeleteCertificate(DeleteCertificateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificate", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteCertificateResponse> DeleteCertificateAsync(DeleteCertificateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertificationPath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateCertificationPathResponse CreateCertificationPath(CreateCertificationPathRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertificationPath", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateCertificationPathResponse> CreateCertificationPathAsync(CreateCertificationPathRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificationPath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCertificationPathResponse GetCertificationPath(GetCertificationPathRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificationPath", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCertificationPathResponse> GetCertificationPathAsync(GetCertificationPathRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificationPaths", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAllCertificationPathsResponse GetAllCertificationPaths(GetAllCertificationPathsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificationPaths", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllCertificationPathsResponse> GetAllCertificationPathsAsync(GetAllCertificationPathsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificationPath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteCertificationPathResponse DeleteCertificationPath(DeleteCertificationPathRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificationPath", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteCertificationPathResponse> DeleteCertificationPathAsync(DeleteCertificationPathRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadPassphrase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadPassphraseResponse UploadPassphrase(UploadPassphraseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadPassphrase", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadPassphraseResponse> UploadPassphraseAsync(UploadPassphraseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllPassphrases", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAllPassphrasesResponse GetAllPassphrases(GetAllPassphrasesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllPassphrases", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllPassphrasesResponse> GetAllPassphrasesAsync(GetAllPassphrasesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeletePassphrase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeletePassphraseResponse DeletePassphrase(DeletePassphraseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeletePassphrase", ReplyAction="*")]
        System.Threading.Tasks.Task<DeletePassphraseResponse> DeletePassphraseAsync(DeletePassphraseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCRL", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadCRLResponse UploadCRL(UploadCRLRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCRL", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadCRLResponse> UploadCRLAsync(UploadCRLRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCRL", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCRLResponse GetCRL(GetCRLRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCRL", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCRLResponse> GetCRLAsync(GetCRLRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCRLs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAllCRLsResponse GetAllCRLs(GetAllCRLsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCRLs", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllCRLsResponse> GetAllCRLsAsync(GetAllCRLsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCRL", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteCRLResponse DeleteCRL(DeleteCRLRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCRL", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteCRLResponse> DeleteCRLAsync(DeleteCRLRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertPathValidationPolicy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateCertPathValidationPolicyResponse CreateCertPathValidationPolicy(CreateCertPathValidationPolicyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertPathValidationPolicy", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateCertPathValidationPolicyResponse> CreateCertPathValidationPolicyAsync(CreateCertPathValidationPolicyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertPathValidationPolicy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCertPathValidationPolicyResponse GetCertPathValidationPolicy(GetCertPathValidationPolicyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertPathValidationPolicy", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCertPathValidationPolicyResponse> GetCertPathValidationPolicyAsync(GetCertPathValidationPolicyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertPathValidationPolicies", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAllCertPathValidationPoliciesResponse GetAllCertPathValidationPolicies(GetAllCertPathValidationPoliciesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertPathValidationPolicies", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllCertPathValidationPoliciesResponse> GetAllCertPathValidationPoliciesAsync(GetAllCertPathValidationPoliciesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertPathValidationPolicy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteCertPathValidationPolicyResponse DeleteCertPathValidationPolicy(DeleteCertPathValidationPolicyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertPathValidationPolicy", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteCertPathValidationPolicyResponse> DeleteCertPathValidationPolicyAsync(DeleteCertPathValidationPolicyRequest request);
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveCertPathValidationPolicyAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class RemoveCertPathValidationPolicyAssignmentRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string CertPathValidationPolicyID;
        public RemoveCertPathValidationPolicyAssignmentRequest()
        {
        }
        public RemoveCertPathValidationPolicyAssignmentRequest(string CertPathValidationPolicyID)
        {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveCertPathValidationPolicyAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class RemoveCertPathValidationPolicyAssignmentResponse
    {
        public RemoveCertPathValidationPolicyAssignmentResponse()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveServerCertificateAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class RemoveServerCertificateAssignmentRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string CertificationPathID;
        public RemoveServerCertificateAssignmentRequest()
        {
        }
        public RemoveServerCertificateAssignmentRequest(string CertificationPathID)
        {
            this.CertificationPathID = CertificationPathID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveServerCertificateAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class RemoveServerCertificateAssignmentResponse
    {
        public RemoveServerCertificateAssignmentResponse()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceCertPathValidationPolicyAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class ReplaceCertPathValidationPolicyAssignmentRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string OldCertPathValidationPolicyID;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string NewCertPathValidationPolicyID;
        public ReplaceCertPathValidationPolicyAssignmentRequest()
        {
        }
        public ReplaceCertPathValidationPolicyAssignmentRequest(string OldCertPathValidationPolicyID, string NewCertPathValidationPolicyID)
        {
            this.OldCertPathValidationPolicyID = OldCertPathValidationPolicyID;
            this.NewCertPathValidationPolicyID = NewCertPathValidationPolicyID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceCertPathValidationPolicyAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class ReplaceCertPathValidationPolicyAssignmentResponse
    {
        public ReplaceCertPathValidationPolicyAssignmentResponse()
        {
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceServerCertificateAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class ReplaceServerCertificateAssignmentRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string OldCertificationPathID;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string NewCertificationPathID;
        public ReplaceServerCertificateAssignmentRequest()
        {
        }
        public ReplaceServerCertificateAssignmentRequest(string OldCertificationPathID, string NewCertificationPathID)
        {
            this.OldCertificationPathID = OldCertificationPathID;
            this.NewCertificationPathID = NewCertificationPathID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceServerCertificateAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class ReplaceServerCertificateAssignmentResponse
    {
        public ReplaceServerCertificateAssignmentResponse()
        {
        }
    }

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", ConfigurationName="AdvancedSecurity.TLSServer")]
    public interface TLSServer
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/AddServerCertificateAssignment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddServerCertificateAssignmentResponse AddServerCertificateAssignment(AddServerCertificateAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/AddServerCertificateAssignment", ReplyAction="*")]
        System.Threading.Tasks.Task<AddServerCertificateAssignmentResponse> AddServerCertificateAssignmentAsync(AddServerCertificateAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/RemoveServerCertificateAssignment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveServerCertificateAssignmentResponse RemoveServerCertificateAssignment(RemoveServerCertificateAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/RemoveServerCertificateAssignment", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveServerCertificateAssignmentResponse> RemoveServerCertificateAssignmentAsync(RemoveServerCertificateAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/ReplaceServerCertificateAssignment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReplaceServerCertificateAssignmentResponse ReplaceServerCertificateAssignment(ReplaceServerCertificateAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/ReplaceServerCertificateAssignment", ReplyAction="*")]
        System.Threading.Tasks.Task<ReplaceServerCertificateAssignmentResponse> ReplaceServerCertificateAssignmentAsync(ReplaceServerCertificateAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAssignedServerCertificates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAssignedServerCertificatesResponse GetAssignedServerCertificates(GetAssignedServerCertificatesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAssignedServerCertificates", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAssignedServerCertificatesResponse> GetAssignedServerCertificatesAsync(GetAssignedServerCertificatesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/SetClientAuthenticationRequired", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetClientAuthenticationRequired(bool clientAuthenticationRequired);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/SetClientAuthenticationRequired", ReplyAction="*")]
        System.Threading.Tasks.Task SetClientAuthenticationRequiredAsync(bool clientAuthenticationRequired);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetClientAuthenticationRequired", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="clientAuthenticationRequired")]
        bool GetClientAuthenticationRequired();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetClientAuthenticationRequired", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="clientAuthenticationRequired")]
        System.Threading.Tasks.Task<bool> GetClientAuthenticationRequiredAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/AddCertPathValidationPolicyAssignment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddCertPathValidationPolicyAssignmentResponse AddCertPathValidationPolicyAssignment(AddCertPathValidationPolicyAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/AddCertPathValidationPolicyAssignment", ReplyAction="*")]
        System.Threading.Tasks.Task<AddCertPathValidationPolicyAssignmentResponse> AddCertPathValidationPolicyAssignmentAsync(AddCertPathValidationPolicyAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/RemoveCertPathValidationPolicyAssignment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RemoveCertPathValidationPolicyAssignmentResponse RemoveCertPathValidationPolicyAssignment(RemoveCertPathValidationPolicyAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/RemoveCertPathValidationPolicyAssignment", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveCertPathValidationPolicyAssignmentResponse> RemoveCertPathValidationPolicyAssignmentAsync(RemoveCertPathValidationPolicyAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/ReplaceCertPathValidationPolicyAssignment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReplaceCertPathValidationPolicyAssignmentResponse ReplaceCertPathValidationPolicyAssignment(ReplaceCertPathValidationPolicyAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/ReplaceCertPathValidationPolicyAssignment", ReplyAction="*")]
        System.Threading.Tasks.Task<ReplaceCertPathValidationPolicyAssignmentResponse> ReplaceCertPathValidationPolicyAssignmentAsync(ReplaceCertPathValidationPolicyAssignmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAssignedCertPathValidationPolicies", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAssignedCertPathValidationPoliciesResponse GetAssignedCertPathValidationPolicies(GetAssignedCertPathValidationPoliciesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAssignedCertPathValidationPolicies", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAssignedCertPathValidationPoliciesResponse> GetAssignedCertPathValidationPoliciesAsync(GetAssignedCertPathValidationPoliciesRequest request);
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class AlgorithmIdentifier
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string algorithm { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public byte[] parameters { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AlgorithmIdentifieranyParameters anyParameters { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class Dot1XCapabilities
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfDot1XConfigurations { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Dot1XMethods { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class Dot1XConfiguration
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName", Order=0)]
        public string Dot1XID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Alias { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Dot1XStage Outer { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class KeyAttribute
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName", Order=0)]
        public string KeyID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Alias { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool hasPrivateKey { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasPrivateKeySpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string KeyStatus { get; set; }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool externallyGenerated { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool externallyGeneratedSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool securelyStored { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool securelyStoredSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public KeyAttributeExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class AlgorithmIdentifieranyParameters
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class Dot1XStage
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Identity { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName", Order=1)]
        public string CertificationPathID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName", Order=2)]
        public string PassphraseID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Dot1XStage Inner { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Dot1XStageExtension Extension { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Method { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName")]
        public string CertPathValidationPolicyID { get; set; }
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class KeyAttributeExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class Dot1XStageExtension
    {
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }
}
