namespace GarriTor.Onvif {
    using System.Runtime.CompilerServices;
    using static StringTable;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class PTZPresetTourStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PTZPresetTourState stateField;
        
        private PTZPresetTourSpot currentTourSpotField;
        
        private PTZPresetTourStatusExtension extensionField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PTZPresetTourState State {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.stateField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.stateField = value;
                this.RaisePropertyChanged(Get(91414));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PTZPresetTourSpot CurrentTourSpot {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.currentTourSpotField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.currentTourSpotField = value;
                this.RaisePropertyChanged(Get(93426));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PTZPresetTourStatusExtension Extension {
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
