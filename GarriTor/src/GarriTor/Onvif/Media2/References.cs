namespace GarriTor.Onvif {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class MetadataConfigurationOptionsExtension2 : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0, Namespace="http://www.onvif.org/ver10/schema")]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged(StringTable.Get(86298));
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
    global::System.ComponentModel.PropertyChangedEventHandler expected;
    global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
    do {
        expected = current;
        global::System.ComponentModel.PropertyChangedEventHandler combined = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(expected, value);
        current = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, combined, expected);
    }
    while ((object) current != (object) expected);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
    global::System.ComponentModel.PropertyChangedEventHandler expected;
    global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
    do {
        expected = current;
        global::System.ComponentModel.PropertyChangedEventHandler remaining = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(expected, value);
        current = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, remaining, expected);
    }
    while ((object) current != (object) expected);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
    global::System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
    if ((handler != null)) {
        handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MetadataConfigurationOptionsExtension2() {
            ModuleSupport.Runtime.Initialize();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class MetadataConfigurationOptionsExtension : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string[] compressionTypeField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MetadataConfigurationOptionsExtension2 extensionField;
        
        [System.Xml.Serialization.XmlElementAttribute("CompressionType", Order=0)]
        public string[] CompressionType {
            get {
                return this.compressionTypeField;
            }
            set {
                this.compressionTypeField = value;
                this.RaisePropertyChanged(StringTable.Get(96146));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MetadataConfigurationOptionsExtension2 Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged(StringTable.Get(89178));
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
    global::System.ComponentModel.PropertyChangedEventHandler expected;
    global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
    do {
        expected = current;
        global::System.ComponentModel.PropertyChangedEventHandler combined = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(expected, value);
        current = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, combined, expected);
    }
    while ((object) current != (object) expected);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
    global::System.ComponentModel.PropertyChangedEventHandler expected;
    global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
    do {
        expected = current;
        global::System.ComponentModel.PropertyChangedEventHandler remaining = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(expected, value);
        current = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, remaining, expected);
    }
    while ((object) current != (object) expected);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
    global::System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
    if ((handler != null)) {
        handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MetadataConfigurationOptionsExtension() {
            ModuleSupport.Runtime.Initialize();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class PTZStatusFilterOptionsExtension : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0, Namespace="http://www.onvif.org/ver10/schema")]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged(StringTable.Get(86298));
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
    global::System.ComponentModel.PropertyChangedEventHandler expected;
    global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
    do {
        expected = current;
        global::System.ComponentModel.PropertyChangedEventHandler combined = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(expected, value);
        current = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, combined, expected);
    }
    while ((object) current != (object) expected);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
    global::System.ComponentModel.PropertyChangedEventHandler expected;
    global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
    do {
        expected = current;
        global::System.ComponentModel.PropertyChangedEventHandler remaining = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(expected, value);
        current = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, remaining, expected);
    }
    while ((object) current != (object) expected);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
    global::System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
    if ((handler != null)) {
        handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PTZStatusFilterOptionsExtension() {
            ModuleSupport.Runtime.Initialize();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class PTZStatusFilterOptions : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool panTiltStatusSupportedField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool zoomStatusSupportedField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool panTiltPositionSupportedField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool panTiltPositionSupportedFieldSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool zoomPositionSupportedField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool zoomPositionSupportedFieldSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private PTZStatusFilterOptionsExtension extensionField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool PanTiltStatusSupported {
            get {
                return this.panTiltStatusSupportedField;
            }
            set {
                this.panTiltStatusSupportedField = value;
                this.RaisePropertyChanged(StringTable.Get(102434));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ZoomStatusSupported {
            get {
                return this.zoomStatusSupportedField;
            }
            set {
                this.zoomStatusSupportedField = value;
                this.RaisePropertyChanged(StringTable.Get(102482));
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged(StringTable.Get(86298));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool PanTiltPositionSupported {
            get {
                return this.panTiltPositionSupportedField;
            }
            set {
                this.panTiltPositionSupportedField = value;
                this.RaisePropertyChanged(StringTable.Get(102524));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PanTiltPositionSupportedSpecified {
            get {
                return this.panTiltPositionSupportedFieldSpecified;
            }
            set {
                this.panTiltPositionSupportedFieldSpecified = value;
                this.RaisePropertyChanged(StringTable.Get(102576));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool ZoomPositionSupported {
            get {
                return this.zoomPositionSupportedField;
            }
            set {
                this.zoomPositionSupportedField = value;
                this.RaisePropertyChanged(StringTable.Get(102646));
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZoomPositionSupportedSpecified {
            get {
                return this.zoomPositionSupportedFieldSpecified;
            }
            set {
                this.zoomPositionSupportedFieldSpecified = value;
                this.RaisePropertyChanged(StringTable.Get(102692));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public PTZStatusFilterOptionsExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged(StringTable.Get(89178));
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged(StringTable.Get(86374));
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
    global::System.ComponentModel.PropertyChangedEventHandler expected;
    global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
    do {
        expected = current;
        global::System.ComponentModel.PropertyChangedEventHandler combined = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(expected, value);
        current = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, combined, expected);
    }
    while ((object) current != (object) expected);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
    global::System.ComponentModel.PropertyChangedEventHandler expected;
    global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
    do {
        expected = current;
        global::System.ComponentModel.PropertyChangedEventHandler remaining = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(expected, value);
        current = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, remaining, expected);
    }
    while ((object) current != (object) expected);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
    global::System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
    if ((handler != null)) {
        handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PTZStatusFilterOptions() {
            ModuleSupport.Runtime.Initialize();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class MetadataConfigurationOptions : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private PTZStatusFilterOptions pTZStatusFilterOptionsField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MetadataConfigurationOptionsExtension extensionField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PTZStatusFilterOptions PTZStatusFilterOptions {
            get {
                return this.pTZStatusFilterOptionsField;
            }
            set {
                this.pTZStatusFilterOptionsField = value;
                this.RaisePropertyChanged(StringTable.Get(102756));
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged(StringTable.Get(86298));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public MetadataConfigurationOptionsExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged(StringTable.Get(89178));
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged(StringTable.Get(86374));
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
    global::System.ComponentModel.PropertyChangedEventHandler expected;
    global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
    do {
        expected = current;
        global::System.ComponentModel.PropertyChangedEventHandler combined = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(expected, value);
        current = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, combined, expected);
    }
    while ((object) current != (object) expected);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
    global::System.ComponentModel.PropertyChangedEventHandler expected;
    global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
    do {
        expected = current;
        global::System.ComponentModel.PropertyChangedEventHandler remaining = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(expected, value);
        current = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, remaining, expected);
    }
    while ((object) current != (object) expected);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
    global::System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
    if ((handler != null)) {
        handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MetadataConfigurationOptions() {
            ModuleSupport.Runtime.Initialize();
        }
    }
}
