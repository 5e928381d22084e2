namespace GarriTor.Onvif {
    using System.Runtime.CompilerServices;
    using static StringTable;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class PTZMoveStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private MoveStatus panTiltField;
        
        private bool panTiltFieldSpecified;
        
        private MoveStatus zoomField;
        
        private bool zoomFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MoveStatus PanTilt {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.panTiltField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.panTiltField = value;
                this.RaisePropertyChanged(Get(88138));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PanTiltSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.panTiltFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.panTiltFieldSpecified = value;
                this.RaisePropertyChanged(Get(93460));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MoveStatus Zoom {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.zoomField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.zoomField = value;
                this.RaisePropertyChanged(Get(88156));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZoomSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.zoomFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.zoomFieldSpecified = value;
                this.RaisePropertyChanged(Get(93496));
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
