namespace GarriTor.Onvif.Media2 {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
#if ONVIF_DUPLICATE_COPY // not built: the copy in DeviceIO/IPv6Configuration.cs is built
    
    
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class IPv6Configuration : object, System.ComponentModel.INotifyPropertyChanged {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool acceptRouterAdvertField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool acceptRouterAdvertFieldSpecified;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private IPv6DHCPConfiguration dHCPField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PrefixedIPv6Address[] manualField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PrefixedIPv6Address[] linkLocalField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PrefixedIPv6Address[] fromDHCPField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PrefixedIPv6Address[] fromRAField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IPv6ConfigurationExtension extensionField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChangedHandler;
        
        [XmlElementAttribute(Order=0)]
        public bool AcceptRouterAdvert {
            get {
                return this.acceptRouterAdvertField;
            }
            set {
                this.acceptRouterAdvertField = value;
                this.RaisePropertyChanged("AcceptRouterAdvert");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool AcceptRouterAdvertSpecified {
            get {
                return this.acceptRouterAdvertFieldSpecified;
            }
            set {
                this.acceptRouterAdvertFieldSpecified = value;
                this.RaisePropertyChanged("AcceptRouterAdvertSpecified");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public IPv6DHCPConfiguration DHCP {
            get {
                return this.dHCPField;
            }
            set {
                this.dHCPField = value;
                this.RaisePropertyChanged("DHCP");
            }
        }
        
        [XmlElementAttribute("Manual", Order=2)]
        public PrefixedIPv6Address[] Manual {
            get {
                return this.manualField;
            }
            set {
                this.manualField = value;
                this.RaisePropertyChanged("Manual");
            }
        }
        
        [XmlElementAttribute("LinkLocal", Order=3)]
        public PrefixedIPv6Address[] LinkLocal {
            get {
                return this.linkLocalField;
            }
            set {
                this.linkLocalField = value;
                this.RaisePropertyChanged("LinkLocal");
            }
        }
        
        [XmlElementAttribute("FromDHCP", Order=4)]
        public PrefixedIPv6Address[] FromDHCP {
            get {
                return this.fromDHCPField;
            }
            set {
                this.fromDHCPField = value;
                this.RaisePropertyChanged("FromDHCP");
            }
        }
        
        [XmlElementAttribute("FromRA", Order=5)]
        public PrefixedIPv6Address[] FromRA {
            get {
                return this.fromRAField;
            }
            set {
                this.fromRAField = value;
                this.RaisePropertyChanged("FromRA");
            }
        }
        
        [XmlElementAttribute(Order=6)]
        public IPv6ConfigurationExtension Extension {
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
