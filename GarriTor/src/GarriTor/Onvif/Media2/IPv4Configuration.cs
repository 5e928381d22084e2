namespace GarriTor.Onvif.Media2 {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
#if ONVIF_DUPLICATE_COPY // not built: the copy in DeviceIO/IPv4Configuration.cs is built
    
    
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class IPv4Configuration : object, System.ComponentModel.INotifyPropertyChanged {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PrefixedIPv4Address[] manualField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PrefixedIPv4Address linkLocalField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PrefixedIPv4Address fromDHCPField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool dHCPField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChangedHandler;
        
        [XmlElementAttribute("Manual", Order=0)]
        public PrefixedIPv4Address[] Manual {
            get {
                return this.manualField;
            }
            set {
                this.manualField = value;
                this.RaisePropertyChanged("Manual");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public PrefixedIPv4Address LinkLocal {
            get {
                return this.linkLocalField;
            }
            set {
                this.linkLocalField = value;
                this.RaisePropertyChanged("LinkLocal");
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public PrefixedIPv4Address FromDHCP {
            get {
                return this.fromDHCPField;
            }
            set {
                this.fromDHCPField = value;
                this.RaisePropertyChanged("FromDHCP");
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public bool DHCP {
            get {
                return this.dHCPField;
            }
            set {
                this.dHCPField = value;
                this.RaisePropertyChanged("DHCP");
            }
        }
        
        [XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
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
        
        public event PropertyChangedEventHandler PropertyChanged {
            add {
                PropertyChangedEventHandler handler = this.propertyChangedHandler;
                PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    PropertyChangedEventHandler handler3 = ((PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler3, handler2);
                }
                while ((handler != handler2));
            }
            remove {
                PropertyChangedEventHandler handler = this.propertyChangedHandler;
                PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    PropertyChangedEventHandler handler3 = ((PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler3, handler2);
                }
                while ((handler != handler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif
}
