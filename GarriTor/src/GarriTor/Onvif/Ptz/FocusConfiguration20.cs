using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace GarriTor.Onvif.Ptz {
#if ONVIF_DUPLICATE_COPY // not built: the copy in Device/FocusConfiguration20.cs is built
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
    public class FocusConfiguration20 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AutoFocusMode autoFocusModeField;
        
        private float defaultSpeedField;
        
        private bool defaultSpeedFieldSpecified;
        
        private float nearLimitField;
        
        private bool nearLimitFieldSpecified;
        
        private float farLimitField;
        
        private bool farLimitFieldSpecified;
        
        private FocusConfiguration20Extension extensionField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AutoFocusMode AutoFocusMode {
            get { return autoFocusModeField; }
            set {
                autoFocusModeField = value;
                RaisePropertyChanged("AutoFocusMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float DefaultSpeed {
            get { return defaultSpeedField; }
            set {
                defaultSpeedField = value;
                RaisePropertyChanged("DefaultSpeed");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpeedSpecified {
            get { return defaultSpeedFieldSpecified; }
            set {
                defaultSpeedFieldSpecified = value;
                RaisePropertyChanged("DefaultSpeedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float NearLimit {
            get { return nearLimitField; }
            set {
                nearLimitField = value;
                RaisePropertyChanged("NearLimit");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NearLimitSpecified {
            get { return nearLimitFieldSpecified; }
            set {
                nearLimitFieldSpecified = value;
                RaisePropertyChanged("NearLimitSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float FarLimit {
            get { return farLimitField; }
            set {
                farLimitField = value;
                RaisePropertyChanged("FarLimit");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FarLimitSpecified {
            get { return farLimitFieldSpecified; }
            set {
                farLimitFieldSpecified = value;
                RaisePropertyChanged("FarLimitSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FocusConfiguration20Extension Extension {
            get { return extensionField; }
            set {
                extensionField = value;
                RaisePropertyChanged("Extension");
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get { return anyAttrField; }
            set {
                anyAttrField = value;
                RaisePropertyChanged("AnyAttr");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current;
                System.ComponentModel.PropertyChangedEventHandler original;
                current = this.propertyChangedField;
                do {
                    original = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, original);
                } while ((object.ReferenceEquals(current, original) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current;
                System.ComponentModel.PropertyChangedEventHandler original;
                current = this.propertyChangedField;
                do {
                    original = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, original);
                } while ((object.ReferenceEquals(current, original) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler changed = this.propertyChangedField;
            if ((changed != null)) {
                changed(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif
}
