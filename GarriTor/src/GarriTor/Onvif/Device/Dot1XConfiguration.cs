using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace GarriTor.Onvif
{

    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class Dot1XConfiguration : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string dot1XConfigurationTokenField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string identityField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string anonymousIDField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int eAPMethodField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string[] cACertificateIDField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private EAPMethodConfiguration eAPMethodConfigurationField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Dot1XConfigurationExtension extensionField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [XmlElementAttribute(Order=0)]
        public string Dot1XConfigurationToken {
            get {
                return this.dot1XConfigurationTokenField;
            }
            set {
                this.dot1XConfigurationTokenField = value;
                this.RaisePropertyChanged("Dot1XConfigurationToken");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string Identity {
            get {
                return this.identityField;
            }
            set {
                this.identityField = value;
                this.RaisePropertyChanged("Identity");
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public string AnonymousID {
            get {
                return this.anonymousIDField;
            }
            set {
                this.anonymousIDField = value;
                this.RaisePropertyChanged("AnonymousID");
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public int EAPMethod {
            get {
                return this.eAPMethodField;
            }
            set {
                this.eAPMethodField = value;
                this.RaisePropertyChanged("EAPMethod");
            }
        }
        
        [XmlElementAttribute("CACertificateID", DataType="token", Order=4)]
        public string[] CACertificateID {
            get {
                return this.cACertificateIDField;
            }
            set {
                this.cACertificateIDField = value;
                this.RaisePropertyChanged("CACertificateID");
            }
        }
        
        [XmlElementAttribute(Order=5)]
        public EAPMethodConfiguration EAPMethodConfiguration {
            get {
                return this.eAPMethodConfigurationField;
            }
            set {
                this.eAPMethodConfigurationField = value;
                this.RaisePropertyChanged("EAPMethodConfiguration");
            }
        }
        
        [XmlElementAttribute(Order=6)]
        public Dot1XConfigurationExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        
        [XmlAnyAttributeAttribute()]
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
                System.ComponentModel.PropertyChangedEventHandler handler0 = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = handler0;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    handler0 = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, previous);
                }
                while ((object)handler0 != previous);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler1 = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = handler1;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    handler1 = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, previous);
                }
                while ((object)handler1 != previous);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
