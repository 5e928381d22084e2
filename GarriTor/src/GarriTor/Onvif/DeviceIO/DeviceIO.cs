namespace GarriTor.Onvif {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.CompilerServices;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class Dot11Status : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary", Order=0)]
        public byte[] SSID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.sSIDField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.sSIDField = value;
                this.RaisePropertyChanged("SSID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BSSID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.bSSIDField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.bSSIDField = value;
                this.RaisePropertyChanged("BSSID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Dot11Cipher PairCipher {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.pairCipherField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.pairCipherField = value;
                this.RaisePropertyChanged("PairCipher");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PairCipherSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.pairCipherFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.pairCipherFieldSpecified = value;
                this.RaisePropertyChanged("PairCipherSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Dot11Cipher GroupCipher {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.groupCipherField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.groupCipherField = value;
                this.RaisePropertyChanged("GroupCipher");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupCipherSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.groupCipherFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.groupCipherFieldSpecified = value;
                this.RaisePropertyChanged("GroupCipherSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Dot11SignalStrength SignalStrength {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.signalStrengthField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.signalStrengthField = value;
                this.RaisePropertyChanged("SignalStrength");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignalStrengthSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.signalStrengthFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.signalStrengthFieldSpecified = value;
                this.RaisePropertyChanged("SignalStrengthSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ActiveConfigAlias {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.activeConfigAliasField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.activeConfigAliasField = value;
                this.RaisePropertyChanged("ActiveConfigAlias");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=6)]
        public System.Xml.XmlElement[] Any {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.anyField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.anyAttrField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] sSIDField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string bSSIDField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Dot11Cipher pairCipherField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool pairCipherFieldSpecified;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Dot11Cipher groupCipherField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool groupCipherFieldSpecified;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Dot11SignalStrength signalStrengthField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool signalStrengthFieldSpecified;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string activeConfigAliasField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [field: System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [field: System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class Dot11Capabilities : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool TKIP {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.tKIPField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.tKIPField = value;
                this.RaisePropertyChanged("TKIP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ScanAvailableNetworks {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.scanAvailableNetworksField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.scanAvailableNetworksField = value;
                this.RaisePropertyChanged("ScanAvailableNetworks");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool MultipleConfiguration {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.multipleConfigurationField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.multipleConfigurationField = value;
                this.RaisePropertyChanged("MultipleConfiguration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool AdHocStationMode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.adHocStationModeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.adHocStationModeField = value;
                this.RaisePropertyChanged("AdHocStationMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool WEP {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.wEPField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.wEPField = value;
                this.RaisePropertyChanged("WEP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=5)]
        public System.Xml.XmlElement[] Any {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.anyField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.anyAttrField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool tKIPField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool scanAvailableNetworksField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool multipleConfigurationField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool adHocStationModeField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool wEPField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [field: System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [field: System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class Dot1XConfigurationExtension : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.anyField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [field: System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [field: System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class EapMethodExtension : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.anyField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [field: System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [field: System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
