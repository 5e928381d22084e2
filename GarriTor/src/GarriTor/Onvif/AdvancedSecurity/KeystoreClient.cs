namespace GarriTor.Onvif.AdvancedSecurity {
    #pragma warning disable 1591
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class KeystoreClient : System.ServiceModel.ClientBase<Keystore>, Keystore {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeystoreClient() {

        }
        

        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeystoreClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {

        }
        

        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeystoreClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {

        }
        

        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeystoreClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {

        }
        

        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeystoreClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {

        }
        

        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateRSAKeyPairResponse Keystore.CreateRSAKeyPair(CreateRSAKeyPairRequest request) {
            return base.Channel.CreateRSAKeyPair(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CreateRSAKeyPair(string KeyLength, string Alias, out string EstimatedCreationTime) {
            CreateRSAKeyPairRequest inValue = new CreateRSAKeyPairRequest();
            inValue.KeyLength = KeyLength;
            inValue.Alias = Alias;
            CreateRSAKeyPairResponse retVal = ((Keystore)(this)).CreateRSAKeyPair(inValue);
            EstimatedCreationTime = retVal.EstimatedCreationTime;
            return retVal.KeyID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CreateRSAKeyPairResponse> CreateRSAKeyPairAsync(CreateRSAKeyPairRequest request) {
            return base.Channel.CreateRSAKeyPairAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadKeyPairInPKCS8Response Keystore.UploadKeyPairInPKCS8(UploadKeyPairInPKCS8Request request) {
            return base.Channel.UploadKeyPairInPKCS8(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UploadKeyPairInPKCS8(byte[] KeyPair, string Alias, string EncryptionPassphraseID, string EncryptionPassphrase) {
            UploadKeyPairInPKCS8Request inValue = new UploadKeyPairInPKCS8Request();
            inValue.KeyPair = KeyPair;
            inValue.Alias = Alias;
            inValue.EncryptionPassphraseID = EncryptionPassphraseID;
            inValue.EncryptionPassphrase = EncryptionPassphrase;
            return ((Keystore)(this)).UploadKeyPairInPKCS8(inValue).KeyID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadKeyPairInPKCS8Response> Keystore.UploadKeyPairInPKCS8Async(UploadKeyPairInPKCS8Request request) {
            return base.Channel.UploadKeyPairInPKCS8Async(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<UploadKeyPairInPKCS8Response> UploadKeyPairInPKCS8Async(byte[] KeyPair, string Alias, string EncryptionPassphraseID, string EncryptionPassphrase) {
            UploadKeyPairInPKCS8Request inValue = new UploadKeyPairInPKCS8Request();
            inValue.KeyPair = KeyPair;
            inValue.Alias = Alias;
            inValue.EncryptionPassphraseID = EncryptionPassphraseID;
            inValue.EncryptionPassphrase = EncryptionPassphrase;
            return ((Keystore)(this)).UploadKeyPairInPKCS8Async(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadCertificateWithPrivateKeyInPKCS12Response Keystore.UploadCertificateWithPrivateKeyInPKCS12(UploadCertificateWithPrivateKeyInPKCS12Request request) {
            return base.Channel.UploadCertificateWithPrivateKeyInPKCS12(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UploadCertificateWithPrivateKeyInPKCS12(byte[] CertWithPrivateKey, string CertificationPathAlias, string KeyAlias, bool IgnoreAdditionalCertificates, string IntegrityPassphraseID, string EncryptionPassphraseID, string Passphrase, out string KeyID) {
            UploadCertificateWithPrivateKeyInPKCS12Request inValue = new UploadCertificateWithPrivateKeyInPKCS12Request();
            inValue.CertWithPrivateKey = CertWithPrivateKey;
            inValue.CertificationPathAlias = CertificationPathAlias;
            inValue.KeyAlias = KeyAlias;
            inValue.IgnoreAdditionalCertificates = IgnoreAdditionalCertificates;
            inValue.IntegrityPassphraseID = IntegrityPassphraseID;
            inValue.EncryptionPassphraseID = EncryptionPassphraseID;
            inValue.Passphrase = Passphrase;
            UploadCertificateWithPrivateKeyInPKCS12Response retVal = ((Keystore)(this)).UploadCertificateWithPrivateKeyInPKCS12(inValue);
            KeyID = retVal.KeyID;
            return retVal.CertificationPathID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<UploadCertificateWithPrivateKeyInPKCS12Response> UploadCertificateWithPrivateKeyInPKCS12Async(UploadCertificateWithPrivateKeyInPKCS12Request request) {
            return base.Channel.UploadCertificateWithPrivateKeyInPKCS12Async(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetKeyStatusResponse Keystore.GetKeyStatus(GetKeyStatusRequest request) {
            return base.Channel.GetKeyStatus(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetKeyStatus(string KeyID) {
            GetKeyStatusRequest inValue = new GetKeyStatusRequest();
            inValue.KeyID = KeyID;
            return ((Keystore)(this)).GetKeyStatus(inValue).KeyStatus;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetKeyStatusResponse> Keystore.GetKeyStatusAsync(GetKeyStatusRequest request) {
            return base.Channel.GetKeyStatusAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetKeyStatusResponse> GetKeyStatusAsync(string KeyID) {
            GetKeyStatusRequest inValue = new GetKeyStatusRequest();
            inValue.KeyID = KeyID;
            return ((Keystore)(this)).GetKeyStatusAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPrivateKeyStatusResponse Keystore.GetPrivateKeyStatus(GetPrivateKeyStatusRequest request) {
            return base.Channel.GetPrivateKeyStatus(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetPrivateKeyStatus(string KeyID) {
            GetPrivateKeyStatusRequest inValue = new GetPrivateKeyStatusRequest();
            inValue.KeyID = KeyID;
            return ((Keystore)(this)).GetPrivateKeyStatus(inValue).hasPrivateKey;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPrivateKeyStatusResponse> Keystore.GetPrivateKeyStatusAsync(GetPrivateKeyStatusRequest request) {
            return base.Channel.GetPrivateKeyStatusAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetPrivateKeyStatusResponse> GetPrivateKeyStatusAsync(string KeyID) {
            GetPrivateKeyStatusRequest inValue = new GetPrivateKeyStatusRequest();
            inValue.KeyID = KeyID;
            return ((Keystore)(this)).GetPrivateKeyStatusAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllKeysResponse Keystore.GetAllKeys(GetAllKeysRequest request) {
            return base.Channel.GetAllKeys(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeyAttribute[] GetAllKeys() {
            GetAllKeysRequest inValue = new GetAllKeysRequest();
            return ((Keystore)(this)).GetAllKeys(inValue).KeyAttribute;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllKeysResponse> Keystore.GetAllKeysAsync(GetAllKeysRequest request) {
            return base.Channel.GetAllKeysAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAllKeysResponse> GetAllKeysAsync() {
            GetAllKeysRequest inValue = new GetAllKeysRequest();
            return ((Keystore)(this)).GetAllKeysAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteKeyResponse Keystore.DeleteKey(DeleteKeyRequest request) {
            return base.Channel.DeleteKey(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteKey(string KeyID) {
            DeleteKeyRequest inValue = new DeleteKeyRequest();
            inValue.KeyID = KeyID;
            ((Keystore)(this)).DeleteKey(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteKeyResponse> Keystore.DeleteKeyAsync(DeleteKeyRequest request) {
            return base.Channel.DeleteKeyAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeleteKeyResponse> DeleteKeyAsync(string KeyID) {
            DeleteKeyRequest inValue = new DeleteKeyRequest();
            inValue.KeyID = KeyID;
            return ((Keystore)(this)).DeleteKeyAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePKCS10CSRResponse Keystore.CreatePKCS10CSR(CreatePKCS10CSRRequest request) {
            return base.Channel.CreatePKCS10CSR(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] CreatePKCS10CSR(DistinguishedName Subject, string KeyID, CSRAttribute[] CSRAttribute, AlgorithmIdentifier SignatureAlgorithm) {
            CreatePKCS10CSRRequest inValue = new CreatePKCS10CSRRequest();
            inValue.Subject = Subject;
            inValue.KeyID = KeyID;
            inValue.CSRAttribute = CSRAttribute;
            inValue.SignatureAlgorithm = SignatureAlgorithm;
            return ((Keystore)(this)).CreatePKCS10CSR(inValue).PKCS10CSR;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreatePKCS10CSRResponse> Keystore.CreatePKCS10CSRAsync(CreatePKCS10CSRRequest request) {
            return base.Channel.CreatePKCS10CSRAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CreatePKCS10CSRResponse> CreatePKCS10CSRAsync(DistinguishedName Subject, string KeyID, CSRAttribute[] CSRAttribute, AlgorithmIdentifier SignatureAlgorithm) {
            CreatePKCS10CSRRequest inValue = new CreatePKCS10CSRRequest();
            inValue.Subject = Subject;
            inValue.KeyID = KeyID;
            inValue.CSRAttribute = CSRAttribute;
            inValue.SignatureAlgorithm = SignatureAlgorithm;
            return ((Keystore)(this)).CreatePKCS10CSRAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSelfSignedCertificateResponse Keystore.CreateSelfSignedCertificate(CreateSelfSignedCertificateRequest request) {
            return base.Channel.CreateSelfSignedCertificate(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CreateSelfSignedCertificate(string X509Version, DistinguishedName Subject, string KeyID, string Alias, System.DateTime notValidBefore, System.DateTime notValidAfter, AlgorithmIdentifier SignatureAlgorithm, X509v3Extension[] Extension) {
            CreateSelfSignedCertificateRequest inValue = new CreateSelfSignedCertificateRequest();
            inValue.X509Version = X509Version;
            inValue.Subject = Subject;
            inValue.KeyID = KeyID;
            inValue.Alias = Alias;
            inValue.notValidBefore = notValidBefore;
            inValue.notValidAfter = notValidAfter;
            inValue.SignatureAlgorithm = SignatureAlgorithm;
            inValue.Extension = Extension;
            return ((Keystore)(this)).CreateSelfSignedCertificate(inValue).CertificateID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateSelfSignedCertificateResponse> Keystore.CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequest request) {
            return base.Channel.CreateSelfSignedCertificateAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CreateSelfSignedCertificateResponse> CreateSelfSignedCertificateAsync(string X509Version, DistinguishedName Subject, string KeyID, string Alias, System.DateTime notValidBefore, System.DateTime notValidAfter, AlgorithmIdentifier SignatureAlgorithm, X509v3Extension[] Extension) {
            CreateSelfSignedCertificateRequest inValue = new CreateSelfSignedCertificateRequest();
            inValue.X509Version = X509Version;
            inValue.Subject = Subject;
            inValue.KeyID = KeyID;
            inValue.Alias = Alias;
            inValue.notValidBefore = notValidBefore;
            inValue.notValidAfter = notValidAfter;
            inValue.SignatureAlgorithm = SignatureAlgorithm;
            inValue.Extension = Extension;
            return ((Keystore)(this)).CreateSelfSignedCertificateAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadCertificateResponse Keystore.UploadCertificate(UploadCertificateRequest request) {
            return base.Channel.UploadCertificate(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UploadCertificate(byte[] Certificate, string Alias, string KeyAlias, bool PrivateKeyRequired, out string KeyID) {
            UploadCertificateRequest inValue = new UploadCertificateRequest();
            inValue.Certificate = Certificate;
            inValue.Alias = Alias;
            inValue.KeyAlias = KeyAlias;
            inValue.PrivateKeyRequired = PrivateKeyRequired;
            UploadCertificateResponse retVal = ((Keystore)(this)).UploadCertificate(inValue);
            KeyID = retVal.KeyID;
            return retVal.CertificateID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<UploadCertificateResponse> UploadCertificateAsync(UploadCertificateRequest request) {
            return base.Channel.UploadCertificateAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCertificateResponse Keystore.GetCertificate(GetCertificateRequest request) {
            return base.Channel.GetCertificate(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public X509Certificate GetCertificate(string CertificateID) {
            GetCertificateRequest inValue = new GetCertificateRequest();
            inValue.CertificateID = CertificateID;
            return ((Keystore)(this)).GetCertificate(inValue).Certificate;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCertificateResponse> Keystore.GetCertificateAsync(GetCertificateRequest request) {
            return base.Channel.GetCertificateAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetCertificateResponse> GetCertificateAsync(string CertificateID) {
            GetCertificateRequest inValue = new GetCertificateRequest();
            inValue.CertificateID = CertificateID;
            return ((Keystore)(this)).GetCertificateAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllCertificatesResponse Keystore.GetAllCertificates(GetAllCertificatesRequest request) {
            return base.Channel.GetAllCertificates(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public X509Certificate[] GetAllCertificates() {
            GetAllCertificatesRequest inValue = new GetAllCertificatesRequest();
            return ((Keystore)(this)).GetAllCertificates(inValue).Certificate;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllCertificatesResponse> Keystore.GetAllCertificatesAsync(GetAllCertificatesRequest request) {
            return base.Channel.GetAllCertificatesAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAllCertificatesResponse> GetAllCertificatesAsync() {
            GetAllCertificatesRequest inValue = new GetAllCertificatesRequest();
            return ((Keystore)(this)).GetAllCertificatesAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCertificateResponse Keystore.DeleteCertificate(DeleteCertificateRequest request) {
            return base.Channel.DeleteCertificate(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteCertificate(string CertificateID) {
            DeleteCertificateRequest inValue = new DeleteCertificateRequest();
            inValue.CertificateID = CertificateID;
            ((Keystore)(this)).DeleteCertificate(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteCertificateResponse> Keystore.DeleteCertificateAsync(DeleteCertificateRequest request) {
            return base.Channel.DeleteCertificateAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeleteCertificateResponse> DeleteCertificateAsync(string CertificateID) {
            DeleteCertificateRequest inValue = new DeleteCertificateRequest();
            inValue.CertificateID = CertificateID;
            return ((Keystore)(this)).DeleteCertificateAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCertificationPathResponse Keystore.CreateCertificationPath(CreateCertificationPathRequest request) {
            return base.Channel.CreateCertificationPath(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CreateCertificationPath(CertificateIDs CertificateIDs, string Alias) {
            CreateCertificationPathRequest inValue = new CreateCertificationPathRequest();
            inValue.CertificateIDs = CertificateIDs;
            inValue.Alias = Alias;
            return ((Keystore)(this)).CreateCertificationPath(inValue).CertificationPathID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateCertificationPathResponse> Keystore.CreateCertificationPathAsync(CreateCertificationPathRequest request) {
            return base.Channel.CreateCertificationPathAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CreateCertificationPathResponse> CreateCertificationPathAsync(CertificateIDs CertificateIDs, string Alias) {
            CreateCertificationPathRequest inValue = new CreateCertificationPathRequest();
            inValue.CertificateIDs = CertificateIDs;
            inValue.Alias = Alias;
            return ((Keystore)(this)).CreateCertificationPathAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCertificationPathResponse Keystore.GetCertificationPath(GetCertificationPathRequest request) {
            return base.Channel.GetCertificationPath(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CertificationPath GetCertificationPath(string CertificationPathID) {
            GetCertificationPathRequest inValue = new GetCertificationPathRequest();
            inValue.CertificationPathID = CertificationPathID;
            return ((Keystore)(this)).GetCertificationPath(inValue).CertificationPath;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCertificationPathResponse> Keystore.GetCertificationPathAsync(GetCertificationPathRequest request) {
            return base.Channel.GetCertificationPathAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetCertificationPathResponse> GetCertificationPathAsync(string CertificationPathID) {
            GetCertificationPathRequest inValue = new GetCertificationPathRequest();
            inValue.CertificationPathID = CertificationPathID;
            return ((Keystore)(this)).GetCertificationPathAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllCertificationPathsResponse Keystore.GetAllCertificationPaths(GetAllCertificationPathsRequest request) {
            return base.Channel.GetAllCertificationPaths(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[] GetAllCertificationPaths() {
            GetAllCertificationPathsRequest inValue = new GetAllCertificationPathsRequest();
            return ((Keystore)(this)).GetAllCertificationPaths(inValue).CertificationPathID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllCertificationPathsResponse> Keystore.GetAllCertificationPathsAsync(GetAllCertificationPathsRequest request) {
            return base.Channel.GetAllCertificationPathsAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAllCertificationPathsResponse> GetAllCertificationPathsAsync() {
            GetAllCertificationPathsRequest inValue = new GetAllCertificationPathsRequest();
            return ((Keystore)(this)).GetAllCertificationPathsAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCertificationPathResponse Keystore.DeleteCertificationPath(DeleteCertificationPathRequest request) {
            return base.Channel.DeleteCertificationPath(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteCertificationPath(string CertificationPathID) {
            DeleteCertificationPathRequest inValue = new DeleteCertificationPathRequest();
            inValue.CertificationPathID = CertificationPathID;
            ((Keystore)(this)).DeleteCertificationPath(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteCertificationPathResponse> Keystore.DeleteCertificationPathAsync(DeleteCertificationPathRequest request) {
            return base.Channel.DeleteCertificationPathAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeleteCertificationPathResponse> DeleteCertificationPathAsync(string CertificationPathID) {
            DeleteCertificationPathRequest inValue = new DeleteCertificationPathRequest();
            inValue.CertificationPathID = CertificationPathID;
            return ((Keystore)(this)).DeleteCertificationPathAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadPassphraseResponse Keystore.UploadPassphrase(UploadPassphraseRequest request) {
            return base.Channel.UploadPassphrase(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UploadPassphrase(string Passphrase, string PassphraseAlias) {
            UploadPassphraseRequest inValue = new UploadPassphraseRequest();
            inValue.Passphrase = Passphrase;
            inValue.PassphraseAlias = PassphraseAlias;
            return ((Keystore)(this)).UploadPassphrase(inValue).PassphraseID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadPassphraseResponse> Keystore.UploadPassphraseAsync(UploadPassphraseRequest request) {
            return base.Channel.UploadPassphraseAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<UploadPassphraseResponse> UploadPassphraseAsync(string Passphrase, string PassphraseAlias) {
            UploadPassphraseRequest inValue = new UploadPassphraseRequest();
            inValue.Passphrase = Passphrase;
            inValue.PassphraseAlias = PassphraseAlias;
            return ((Keystore)(this)).UploadPassphraseAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllPassphrasesResponse Keystore.GetAllPassphrases(GetAllPassphrasesRequest request) {
            return base.Channel.GetAllPassphrases(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PassphraseAttribute[] GetAllPassphrases() {
            GetAllPassphrasesRequest inValue = new GetAllPassphrasesRequest();
            return ((Keystore)(this)).GetAllPassphrases(inValue).PassphraseAttribute;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllPassphrasesResponse> Keystore.GetAllPassphrasesAsync(GetAllPassphrasesRequest request) {
            return base.Channel.GetAllPassphrasesAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAllPassphrasesResponse> GetAllPassphrasesAsync() {
            GetAllPassphrasesRequest inValue = new GetAllPassphrasesRequest();
            return ((Keystore)(this)).GetAllPassphrasesAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeletePassphraseResponse Keystore.DeletePassphrase(DeletePassphraseRequest request) {
            return base.Channel.DeletePassphrase(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeletePassphrase(string PassphraseID) {
            DeletePassphraseRequest inValue = new DeletePassphraseRequest();
            inValue.PassphraseID = PassphraseID;
            ((Keystore)(this)).DeletePassphrase(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeletePassphraseResponse> Keystore.DeletePassphraseAsync(DeletePassphraseRequest request) {
            return base.Channel.DeletePassphraseAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeletePassphraseResponse> DeletePassphraseAsync(string PassphraseID) {
            DeletePassphraseRequest inValue = new DeletePassphraseRequest();
            inValue.PassphraseID = PassphraseID;
            return ((Keystore)(this)).DeletePassphraseAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadCRLResponse Keystore.UploadCRL(UploadCRLRequest request) {
            return base.Channel.UploadCRL(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UploadCRL(byte[] Crl, string Alias, UploadCRLAnyParameters anyParameters) {
            UploadCRLRequest inValue = new UploadCRLRequest();
            inValue.Crl = Crl;
            inValue.Alias = Alias;
            inValue.anyParameters = anyParameters;
            return ((Keystore)(this)).UploadCRL(inValue).CrlID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadCRLResponse> Keystore.UploadCRLAsync(UploadCRLRequest request) {
            return base.Channel.UploadCRLAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<UploadCRLResponse> UploadCRLAsync(byte[] Crl, string Alias, UploadCRLAnyParameters anyParameters) {
            UploadCRLRequest inValue = new UploadCRLRequest();
            inValue.Crl = Crl;
            inValue.Alias = Alias;
            inValue.anyParameters = anyParameters;
            return ((Keystore)(this)).UploadCRLAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCRLResponse Keystore.GetCRL(GetCRLRequest request) {
            return base.Channel.GetCRL(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CRL GetCRL(string CrlID) {
            GetCRLRequest inValue = new GetCRLRequest();
            inValue.CrlID = CrlID;
            return ((Keystore)(this)).GetCRL(inValue).Crl;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCRLResponse> Keystore.GetCRLAsync(GetCRLRequest request) {
            return base.Channel.GetCRLAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetCRLResponse> GetCRLAsync(string CrlID) {
            GetCRLRequest inValue = new GetCRLRequest();
            inValue.CrlID = CrlID;
            return ((Keystore)(this)).GetCRLAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllCRLsResponse Keystore.GetAllCRLs(GetAllCRLsRequest request) {
            return base.Channel.GetAllCRLs(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CRL[] GetAllCRLs() {
            GetAllCRLsRequest inValue = new GetAllCRLsRequest();
            return ((Keystore)(this)).GetAllCRLs(inValue).Crl;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllCRLsResponse> Keystore.GetAllCRLsAsync(GetAllCRLsRequest request) {
            return base.Channel.GetAllCRLsAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAllCRLsResponse> GetAllCRLsAsync() {
            GetAllCRLsRequest inValue = new GetAllCRLsRequest();
            return ((Keystore)(this)).GetAllCRLsAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCRLResponse Keystore.DeleteCRL(DeleteCRLRequest request) {
            return base.Channel.DeleteCRL(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteCRL(string CrlID) {
            DeleteCRLRequest inValue = new DeleteCRLRequest();
            inValue.CrlID = CrlID;
            ((Keystore)(this)).DeleteCRL(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteCRLResponse> Keystore.DeleteCRLAsync(DeleteCRLRequest request) {
            return base.Channel.DeleteCRLAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeleteCRLResponse> DeleteCRLAsync(string CrlID) {
            DeleteCRLRequest inValue = new DeleteCRLRequest();
            inValue.CrlID = CrlID;
            return ((Keystore)(this)).DeleteCRLAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCertPathValidationPolicyResponse Keystore.CreateCertPathValidationPolicy(CreateCertPathValidationPolicyRequest request) {
            return base.Channel.CreateCertPathValidationPolicy(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CreateCertPathValidationPolicy(string Alias, CertPathValidationParameters Parameters, TrustAnchor[] TrustAnchor, CreateCertPathValidationPolicyAnyParameters anyParameters) {
            CreateCertPathValidationPolicyRequest inValue = new CreateCertPathValidationPolicyRequest();
            inValue.Alias = Alias;
            inValue.Parameters = Parameters;
            inValue.TrustAnchor = TrustAnchor;
            inValue.anyParameters = anyParameters;
            return ((Keystore)(this)).CreateCertPathValidationPolicy(inValue).CertPathValidationPolicyID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateCertPathValidationPolicyResponse> Keystore.CreateCertPathValidationPolicyAsync(CreateCertPathValidationPolicyRequest request) {
            return base.Channel.CreateCertPathValidationPolicyAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CreateCertPathValidationPolicyResponse> CreateCertPathValidationPolicyAsync(string Alias, CertPathValidationParameters Parameters, TrustAnchor[] TrustAnchor, CreateCertPathValidationPolicyAnyParameters anyParameters) {
            CreateCertPathValidationPolicyRequest inValue = new CreateCertPathValidationPolicyRequest();
            inValue.Alias = Alias;
            inValue.Parameters = Parameters;
            inValue.TrustAnchor = TrustAnchor;
            inValue.anyParameters = anyParameters;
            return ((Keystore)(this)).CreateCertPathValidationPolicyAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCertPathValidationPolicyResponse Keystore.GetCertPathValidationPolicy(GetCertPathValidationPolicyRequest request) {
            return base.Channel.GetCertPathValidationPolicy(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CertPathValidationPolicy GetCertPathValidationPolicy(string CertPathValidationPolicyID) {
            GetCertPathValidationPolicyRequest inValue = new GetCertPathValidationPolicyRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            return ((Keystore)(this)).GetCertPathValidationPolicy(inValue).CertPathValidationPolicy;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCertPathValidationPolicyResponse> Keystore.GetCertPathValidationPolicyAsync(GetCertPathValidationPolicyRequest request) {
            return base.Channel.GetCertPathValidationPolicyAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetCertPathValidationPolicyResponse> GetCertPathValidationPolicyAsync(string CertPathValidationPolicyID) {
            GetCertPathValidationPolicyRequest inValue = new GetCertPathValidationPolicyRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            return ((Keystore)(this)).GetCertPathValidationPolicyAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllCertPathValidationPoliciesResponse Keystore.GetAllCertPathValidationPolicies(GetAllCertPathValidationPoliciesRequest request) {
            return base.Channel.GetAllCertPathValidationPolicies(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CertPathValidationPolicy[] GetAllCertPathValidationPolicies() {
            GetAllCertPathValidationPoliciesRequest inValue = new GetAllCertPathValidationPoliciesRequest();
            return ((Keystore)(this)).GetAllCertPathValidationPolicies(inValue).CertPathValidationPolicy;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllCertPathValidationPoliciesResponse> Keystore.GetAllCertPathValidationPoliciesAsync(GetAllCertPathValidationPoliciesRequest request) {
            return base.Channel.GetAllCertPathValidationPoliciesAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<GetAllCertPathValidationPoliciesResponse> GetAllCertPathValidationPoliciesAsync() {
            GetAllCertPathValidationPoliciesRequest inValue = new GetAllCertPathValidationPoliciesRequest();
            return ((Keystore)(this)).GetAllCertPathValidationPoliciesAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCertPathValidationPolicyResponse Keystore.DeleteCertPathValidationPolicy(DeleteCertPathValidationPolicyRequest request) {
            return base.Channel.DeleteCertPathValidationPolicy(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteCertPathValidationPolicy(string CertPathValidationPolicyID) {
            DeleteCertPathValidationPolicyRequest inValue = new DeleteCertPathValidationPolicyRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            ((Keystore)(this)).DeleteCertPathValidationPolicy(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteCertPathValidationPolicyResponse> Keystore.DeleteCertPathValidationPolicyAsync(DeleteCertPathValidationPolicyRequest request) {
            return base.Channel.DeleteCertPathValidationPolicyAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DeleteCertPathValidationPolicyResponse> DeleteCertPathValidationPolicyAsync(string CertPathValidationPolicyID) {
            DeleteCertPathValidationPolicyRequest inValue = new DeleteCertPathValidationPolicyRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            return ((Keystore)(this)).DeleteCertPathValidationPolicyAsync(inValue);
        }
    }
    #pragma warning restore 1591
}
