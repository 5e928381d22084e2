namespace GarriTor.Onvif
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class VideoRateControl : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int frameRateLimitField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int encodingIntervalField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int bitrateLimitField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int FrameRateLimit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.frameRateLimitField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.frameRateLimitField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(94938));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int EncodingInterval {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.encodingIntervalField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.encodingIntervalField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(94970));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int BitrateLimit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.bitrateLimitField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.bitrateLimitField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(95006));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler defaultHandler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = defaultHandler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = System.Delegate.Combine(handler2, value) as System.ComponentModel.PropertyChangedEventHandler;
                    defaultHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                }
                while (((object)defaultHandler != (object)handler2));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler defaultHandler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = defaultHandler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = System.Delegate.Remove(handler2, value) as System.ComponentModel.PropertyChangedEventHandler;
                    defaultHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                }
                while (((object)defaultHandler != (object)handler2));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class Mpeg4Configuration : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int govLengthField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Mpeg4Profile mpeg4ProfileField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int GovLength {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.govLengthField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.govLengthField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(95034));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Mpeg4Profile Mpeg4Profile {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.mpeg4ProfileField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.mpeg4ProfileField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(95056));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler defaultHandler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = defaultHandler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = System.Delegate.Combine(handler2, value) as System.ComponentModel.PropertyChangedEventHandler;
                    defaultHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                }
                while (((object)defaultHandler != (object)handler2));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler defaultHandler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = defaultHandler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = System.Delegate.Remove(handler2, value) as System.ComponentModel.PropertyChangedEventHandler;
                    defaultHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                }
                while (((object)defaultHandler != (object)handler2));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class H264Configuration : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int govLengthField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private H264Profile h264ProfileField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int GovLength {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.govLengthField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.govLengthField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(95034));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public H264Profile H264Profile {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.h264ProfileField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.h264ProfileField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(95084));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler defaultHandler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = defaultHandler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = System.Delegate.Combine(handler2, value) as System.ComponentModel.PropertyChangedEventHandler;
                    defaultHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                }
                while (((object)defaultHandler != (object)handler2));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler defaultHandler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = defaultHandler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = System.Delegate.Remove(handler2, value) as System.ComponentModel.PropertyChangedEventHandler;
                    defaultHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                }
                while (((object)defaultHandler != (object)handler2));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class AnalyticsEngine : ConfigurationEntity {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private AnalyticsDeviceEngineConfiguration analyticsEngineConfigurationField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AnalyticsDeviceEngineConfiguration AnalyticsEngineConfiguration {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.analyticsEngineConfigurationField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.analyticsEngineConfigurationField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(94340));
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyAttrField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class AnalyticsDeviceEngineConfiguration : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private EngineConfiguration[] engineConfigurationField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private AnalyticsDeviceEngineConfigurationExtension extensionField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [System.Xml.Serialization.XmlElementAttribute("EngineConfiguration", Order=0)]
        public EngineConfiguration[] EngineConfiguration {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.engineConfigurationField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.engineConfigurationField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(95110));
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AnalyticsDeviceEngineConfigurationExtension Extension {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.extensionField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.extensionField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(89178));
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyAttrField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler defaultHandler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = defaultHandler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = System.Delegate.Combine(handler2, value) as System.ComponentModel.PropertyChangedEventHandler;
                    defaultHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                }
                while (((object)defaultHandler != (object)handler2));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler defaultHandler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = defaultHandler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = System.Delegate.Remove(handler2, value) as System.ComponentModel.PropertyChangedEventHandler;
                    defaultHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                }
                while (((object)defaultHandler != (object)handler2));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
