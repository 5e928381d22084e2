namespace GarriTor.Onvif.AdvancedSecurity {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DistinguishedName : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] countryField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] organizationField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] organizationalUnitField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] distinguishedNameQualifierField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] stateOrProvinceNameField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] commonNameField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] serialNumberField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] localityField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] titleField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] surnameField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] givenNameField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] initialsField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] pseudonymField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string[] generationQualifierField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private DNAttributeTypeAndValue[] genericAttributeField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private DNAttributeTypeAndValue[][] multiValuedRDNField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private DistinguishedNameAnyAttribute anyAttributeField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Xml.Serialization.XmlElementAttribute("Country", Order=0)]
        public string[] Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("Country");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Organization", Order=1)]
        public string[] Organization {
            get {
                return this.organizationField;
            }
            set {
                this.organizationField = value;
                this.RaisePropertyChanged("Organization");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OrganizationalUnit", Order=2)]
        public string[] OrganizationalUnit {
            get {
                return this.organizationalUnitField;
            }
            set {
                this.organizationalUnitField = value;
                this.RaisePropertyChanged("OrganizationalUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DistinguishedNameQualifier", Order=3)]
        public string[] DistinguishedNameQualifier {
            get {
                return this.distinguishedNameQualifierField;
            }
            set {
                this.distinguishedNameQualifierField = value;
                this.RaisePropertyChanged("DistinguishedNameQualifier");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StateOrProvinceName", Order=4)]
        public string[] StateOrProvinceName {
            get {
                return this.stateOrProvinceNameField;
            }
            set {
                this.stateOrProvinceNameField = value;
                this.RaisePropertyChanged("StateOrProvinceName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CommonName", Order=5)]
        public string[] CommonName {
            get {
                return this.commonNameField;
            }
            set {
                this.commonNameField = value;
                this.RaisePropertyChanged("CommonName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SerialNumber", Order=6)]
        public string[] SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
                this.RaisePropertyChanged("SerialNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Locality", Order=7)]
        public string[] Locality {
            get {
                return this.localityField;
            }
            set {
                this.localityField = value;
                this.RaisePropertyChanged("Locality");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Title", Order=8)]
        public string[] Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
                this.RaisePropertyChanged("Title");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Surname", Order=9)]
        public string[] Surname {
            get {
                return this.surnameField;
            }
            set {
                this.surnameField = value;
                this.RaisePropertyChanged("Surname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GivenName", Order=10)]
        public string[] GivenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
                this.RaisePropertyChanged("GivenName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Initials", Order=11)]
        public string[] Initials {
            get {
                return this.initialsField;
            }
            set {
                this.initialsField = value;
                this.RaisePropertyChanged("Initials");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Pseudonym", Order=12)]
        public string[] Pseudonym {
            get {
                return this.pseudonymField;
            }
            set {
                this.pseudonymField = value;
                this.RaisePropertyChanged("Pseudonym");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GenerationQualifier", Order=13)]
        public string[] GenerationQualifier {
            get {
                return this.generationQualifierField;
            }
            set {
                this.generationQualifierField = value;
                this.RaisePropertyChanged("GenerationQualifier");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GenericAttribute", Order=14)]
        public DNAttributeTypeAndValue[] GenericAttribute {
            get {
                return this.genericAttributeField;
            }
            set {
                this.genericAttributeField = value;
                this.RaisePropertyChanged("GenericAttribute");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Attribute", typeof(DNAttributeTypeAndValue[]), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        public DNAttributeTypeAndValue[][] MultiValuedRDN {
            get {
                return this.multiValuedRDNField;
            }
            set {
                this.multiValuedRDNField = value;
                this.RaisePropertyChanged("MultiValuedRDN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public DistinguishedNameAnyAttribute anyAttribute {
            get {
                return this.anyAttributeField;
            }
            set {
                this.anyAttributeField = value;
                this.RaisePropertyChanged("anyAttribute");
            }
        }
        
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
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                } while ((object)handler != (object)eventHandler);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                } while ((object)handler != (object)eventHandler);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DNAttributeTypeAndValue : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string typeField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string valueField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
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
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                } while ((object)handler != (object)eventHandler);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                } while ((object)handler != (object)eventHandler);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DistinguishedNameAnyAttribute : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                } while ((object)handler != (object)eventHandler);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                } while ((object)handler != (object)eventHandler);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
