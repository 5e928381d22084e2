namespace GarriTor.Onvif {
    using System.Runtime.CompilerServices;
    using static StringTable;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class PTZStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PTZVector positionField;
        
        private PTZMoveStatus moveStatusField;
        
        private string errorField;
        
        private System.DateTime utcTimeField;
        
        private System.Xml.XmlElement[] anyField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PTZVector Position {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.positionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.positionField = value;
                this.RaisePropertyChanged(Get(88118));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PTZMoveStatus MoveStatus {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.moveStatusField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.moveStatusField = value;
                this.RaisePropertyChanged(Get(92672));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Error {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.errorField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.errorField = value;
                this.RaisePropertyChanged(Get(60162));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime UtcTime {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.utcTimeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.utcTimeField = value;
                this.RaisePropertyChanged(Get(93526));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.anyField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.anyField = value;
                this.RaisePropertyChanged(Get(86298));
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
