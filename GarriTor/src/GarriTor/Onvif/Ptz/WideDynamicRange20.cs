using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace GarriTor.Onvif.Ptz {
#if ONVIF_DUPLICATE_COPY // not built: the copy in Device/LibraryGenerated.cs is built
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
    public class WideDynamicRange20 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private WideDynamicMode modeField;
        
        private float levelField;
        
        private bool levelFieldSpecified;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public WideDynamicMode Mode {
            get { return modeField; }
            set {
                modeField = value;
                RaisePropertyChanged("Mode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Level {
            get { return levelField; }
            set {
                levelField = value;
                RaisePropertyChanged("Level");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LevelSpecified {
            get { return levelFieldSpecified; }
            set {
                levelFieldSpecified = value;
                RaisePropertyChanged("LevelSpecified");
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
