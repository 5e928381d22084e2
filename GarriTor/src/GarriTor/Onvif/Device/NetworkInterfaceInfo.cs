using System;

namespace GarriTor.Onvif {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class NetworkInterfaceInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string hwAddressField;
        
        private int mTUField;
        
        private bool mTUFieldSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged(((string)(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(15876))));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=1)]
        public string HwAddress {
            get {
                return this.hwAddressField;
            }
            set {
                this.hwAddressField = value;
                this.RaisePropertyChanged(((string)(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(97952))));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int MTU {
            get {
                return this.mTUField;
            }
            set {
                this.mTUField = value;
                this.RaisePropertyChanged(((string)(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(97974))));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MTUSpecified {
            get {
                return this.mTUFieldSpecified;
            }
            set {
                this.mTUFieldSpecified = value;
                this.RaisePropertyChanged(((string)(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(97984))));
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
