namespace GarriTor.Onvif {
    using System.Runtime.CompilerServices;
    using static StringTable;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class PresetTour : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private PTZPresetTourStatus statusField;
        
        private bool autoStartField;
        
        private PTZPresetTourStartingCondition startingConditionField;
        
        private PTZPresetTourSpot[] tourSpotField;
        
        private PTZPresetTourExtension extensionField;
        
        private string tokenField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.nameField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.nameField = value;
                this.RaisePropertyChanged(Get(15876));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PTZPresetTourStatus Status {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.statusField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.statusField = value;
                this.RaisePropertyChanged(Get(86474));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool AutoStart {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.autoStartField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.autoStartField = value;
                this.RaisePropertyChanged(Get(93150));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PTZPresetTourStartingCondition StartingCondition {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.startingConditionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.startingConditionField = value;
                this.RaisePropertyChanged(Get(93172));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TourSpot", Order=4)]
        public PTZPresetTourSpot[] TourSpot {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.tourSpotField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.tourSpotField = value;
                this.RaisePropertyChanged(Get(93210));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public PTZPresetTourExtension Extension {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.extensionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.extensionField = value;
                this.RaisePropertyChanged(Get(89178));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.tokenField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.tokenField = value;
                this.RaisePropertyChanged(Get(10014));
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
                this.RaisePropertyChanged(Get(86374));
            }
        }
        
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
