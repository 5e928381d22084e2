using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace GarriTor.Onvif.AdvancedSecurity {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class KeystoreCapabilities : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AlgorithmIdentifier[] signatureAlgorithmsField;
        
        private KeystoreCapabilitiesAnyElement anyElementField;
        
        private string maximumNumberOfKeysField;
        
        private string maximumNumberOfCertificatesField;
        
        private string maximumNumberOfCertificationPathsField;
        
        private bool rSAKeyPairGenerationField;
        
        private bool rSAKeyPairGenerationFieldSpecified;
        
        private string[] rSAKeyLengthsField;
        
        private bool pKCS10ExternalCertificationWithRSAField;
        
        private bool pKCS10ExternalCertificationWithRSAFieldSpecified;
        
        private bool selfSignedCertificateCreationWithRSAField;
        
        private bool selfSignedCertificateCreationWithRSAFieldSpecified;
        
        private int[] x509VersionsField;
        
        private string maximumNumberOfPassphrasesField;
        
        private bool pKCS8RSAKeyPairUploadField;
        
        private bool pKCS8RSAKeyPairUploadFieldSpecified;
        
        private bool pKCS12CertificateWithRSAPrivateKeyUploadField;
        
        private bool pKCS12CertificateWithRSAPrivateKeyUploadFieldSpecified;
        
        private string[] passwordBasedEncryptionAlgorithmsField;
        
        private string[] passwordBasedMACAlgorithmsField;
        
        private string maximumNumberOfCRLsField;
        
        private string maximumNumberOfCertificationPathValidationPoliciesField;
        
        private bool enforceTLSWebClientAuthExtKeyUsageField;
        
        private bool enforceTLSWebClientAuthExtKeyUsageFieldSpecified;
        
        private System.Xml.XmlAttribute[] anyAttrField;

        private System.ComponentModel.PropertyChangedEventHandler evd;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SignatureAlgorithms", Order=0)]
        public AlgorithmIdentifier[] SignatureAlgorithms {
            get {
                return this.signatureAlgorithmsField;
            }
            set {
                this.signatureAlgorithmsField = value;
                this.RaisePropertyChanged("SignatureAlgorithms");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KeystoreCapabilitiesAnyElement anyElement {
            get {
                return this.anyElementField;
            }
            set {
                this.anyElementField = value;
                this.RaisePropertyChanged("anyElement");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfKeys {
            get {
                return this.maximumNumberOfKeysField;
            }
            set {
                this.maximumNumberOfKeysField = value;
                this.RaisePropertyChanged("MaximumNumberOfKeys");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfCertificates {
            get {
                return this.maximumNumberOfCertificatesField;
            }
            set {
                this.maximumNumberOfCertificatesField = value;
                this.RaisePropertyChanged("MaximumNumberOfCertificates");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfCertificationPaths {
            get {
                return this.maximumNumberOfCertificationPathsField;
            }
            set {
                this.maximumNumberOfCertificationPathsField = value;
                this.RaisePropertyChanged("MaximumNumberOfCertificationPaths");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RSAKeyPairGeneration {
            get {
                return this.rSAKeyPairGenerationField;
            }
            set {
                this.rSAKeyPairGenerationField = value;
                this.RaisePropertyChanged("RSAKeyPairGeneration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RSAKeyPairGenerationSpecified {
            get {
                return this.rSAKeyPairGenerationFieldSpecified;
            }
            set {
                this.rSAKeyPairGenerationFieldSpecified = value;
                this.RaisePropertyChanged("RSAKeyPairGenerationSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string[] RSAKeyLengths {
            get {
                return this.rSAKeyLengthsField;
            }
            set {
                this.rSAKeyLengthsField = value;
                this.RaisePropertyChanged("RSAKeyLengths");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PKCS10ExternalCertificationWithRSA {
            get {
                return this.pKCS10ExternalCertificationWithRSAField;
            }
            set {
                this.pKCS10ExternalCertificationWithRSAField = value;
                this.RaisePropertyChanged("PKCS10ExternalCertificationWithRSA");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKCS10ExternalCertificationWithRSASpecified {
            get {
                return this.pKCS10ExternalCertificationWithRSAFieldSpecified;
            }
            set {
                this.pKCS10ExternalCertificationWithRSAFieldSpecified = value;
                this.RaisePropertyChanged("PKCS10ExternalCertificationWithRSASpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SelfSignedCertificateCreationWithRSA {
            get {
                return this.selfSignedCertificateCreationWithRSAField;
            }
            set {
                this.selfSignedCertificateCreationWithRSAField = value;
                this.RaisePropertyChanged("SelfSignedCertificateCreationWithRSA");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelfSignedCertificateCreationWithRSASpecified {
            get {
                return this.selfSignedCertificateCreationWithRSAFieldSpecified;
            }
            set {
                this.selfSignedCertificateCreationWithRSAFieldSpecified = value;
                this.RaisePropertyChanged("SelfSignedCertificateCreationWithRSASpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int[] X509Versions {
            get {
                return this.x509VersionsField;
            }
            set {
                this.x509VersionsField = value;
                this.RaisePropertyChanged("X509Versions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string MaximumNumberOfPassphrases {
            get {
                return this.maximumNumberOfPassphrasesField;
            }
            set {
                this.maximumNumberOfPassphrasesField = value;
                this.RaisePropertyChanged("MaximumNumberOfPassphrases");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PKCS8RSAKeyPairUpload {
            get {
                return this.pKCS8RSAKeyPairUploadField;
            }
            set {
                this.pKCS8RSAKeyPairUploadField = value;
                this.RaisePropertyChanged("PKCS8RSAKeyPairUpload");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKCS8RSAKeyPairUploadSpecified {
            get {
                return this.pKCS8RSAKeyPairUploadFieldSpecified;
            }
            set {
                this.pKCS8RSAKeyPairUploadFieldSpecified = value;
                this.RaisePropertyChanged("PKCS8RSAKeyPairUploadSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PKCS12CertificateWithRSAPrivateKeyUpload {
            get {
                return this.pKCS12CertificateWithRSAPrivateKeyUploadField;
            }
            set {
                this.pKCS12CertificateWithRSAPrivateKeyUploadField = value;
                this.RaisePropertyChanged("PKCS12CertificateWithRSAPrivateKeyUpload");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PKCS12CertificateWithRSAPrivateKeyUploadSpecified {
            get {
                return this.pKCS12CertificateWithRSAPrivateKeyUploadFieldSpecified;
            }
            set {
                this.pKCS12CertificateWithRSAPrivateKeyUploadFieldSpecified = value;
                this.RaisePropertyChanged("PKCS12CertificateWithRSAPrivateKeyUploadSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] PasswordBasedEncryptionAlgorithms {
            get {
                return this.passwordBasedEncryptionAlgorithmsField;
            }
            set {
                this.passwordBasedEncryptionAlgorithmsField = value;
                this.RaisePropertyChanged("PasswordBasedEncryptionAlgorithms");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] PasswordBasedMACAlgorithms {
            get {
                return this.passwordBasedMACAlgorithmsField;
            }
            set {
                this.passwordBasedMACAlgorithmsField = value;
                this.RaisePropertyChanged("PasswordBasedMACAlgorithms");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string MaximumNumberOfCRLs {
            get {
                return this.maximumNumberOfCRLsField;
            }
            set {
                this.maximumNumberOfCRLsField = value;
                this.RaisePropertyChanged("MaximumNumberOfCRLs");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string MaximumNumberOfCertificationPathValidationPolicies {
            get {
                return this.maximumNumberOfCertificationPathValidationPoliciesField;
            }
            set {
                this.maximumNumberOfCertificationPathValidationPoliciesField = value;
                this.RaisePropertyChanged("MaximumNumberOfCertificationPathValidationPolicies");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnforceTLSWebClientAuthExtKeyUsage {
            get {
                return this.enforceTLSWebClientAuthExtKeyUsageField;
            }
            set {
                this.enforceTLSWebClientAuthExtKeyUsageField = value;
                this.RaisePropertyChanged("EnforceTLSWebClientAuthExtKeyUsage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnforceTLSWebClientAuthExtKeyUsageSpecified {
            get {
                return this.enforceTLSWebClientAuthExtKeyUsageFieldSpecified;
            }
            set {
                this.enforceTLSWebClientAuthExtKeyUsageFieldSpecified = value;
                this.RaisePropertyChanged("EnforceTLSWebClientAuthExtKeyUsageSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                var _evd = this.evd;
                System.ComponentModel.PropertyChangedEventHandler prior;

                do
                {
                    prior = _evd;
                    System.ComponentModel.PropertyChangedEventHandler d =
                        (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(prior, value);
                    _evd = System.Threading.Interlocked.CompareExchange(ref this.evd, d, prior);
                    
                } while ((object)_evd != (object)prior);          
            }
            remove {
                var _evd = this.evd;
                System.ComponentModel.PropertyChangedEventHandler prior;
                
                do
                {
                    prior = _evd;
                    System.ComponentModel.PropertyChangedEventHandler d =
                        (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(prior, value);
                    _evd = System.Threading.Interlocked.CompareExchange(ref this.evd, d, prior);

                } while ((object)_evd != (object)prior);
            }
        }
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler evd = this.evd;
            if ((evd != null)) {
                evd(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
