namespace GarriTor.Onvif.DeviceIO
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel;


#if ONVIF_DUPLICATE_COPY // not built: the copy in Ptz/Onvif.g.cs is built
    /// <summary>
    /// Abstract a configuration entity with variable configuration parameters.
    /// </summary>
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    [XmlIncludeAttribute(typeof(AnalyticsEngine))]
    [XmlIncludeAttribute(typeof(AnalyticsEngineControl))]
    [XmlIncludeAttribute(typeof(PTZConfiguration))]
    [XmlIncludeAttribute(typeof(MetadataConfiguration))]
    [XmlIncludeAttribute(typeof(AnalyticsEngineInput))]
    [XmlIncludeAttribute(typeof(AudioSourceConfiguration))]
    [XmlIncludeAttribute(typeof(AudioEncoderConfiguration))]
    [XmlIncludeAttribute(typeof(VideoEncoderConfiguration))]
    [XmlIncludeAttribute(typeof(VideoOutputConfiguration))]
    [XmlIncludeAttribute(typeof(VideoAnalyticsConfiguration))]
    [XmlIncludeAttribute(typeof(VideoSourceConfiguration))]
    [XmlIncludeAttribute(typeof(AudioDecoderConfiguration))]
    [XmlIncludeAttribute(typeof(AudioOutputConfiguration))]
    [XmlIncludeAttribute(typeof(AudioEncoder2Configuration))]
    [XmlIncludeAttribute(typeof(VideoEncoder2Configuration))]
    public class ConfigurationEntity : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private string nameField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private int useCountField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private string tokenField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        /// <summary>
        /// User readable name.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public string Name
        {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public int UseCount
        {
            get {
                return this.useCountField;
            }
            set {
                this.useCountField = value;
                this.RaisePropertyChanged("UseCount");
            }
        }

        /// <summary>
        /// Unique identifier of this configuration.
        /// </summary>
        [XmlAttributeAttribute()]
        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
                this.RaisePropertyChanged("token");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler expected;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do
                {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, expected);
                }
                while ((object)current != expected);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler expected;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do
                {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, expected);
                }
                while ((object)current != expected);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif
#if ONVIF_DUPLICATE_COPY // not built: the copy in Ptz/Onvif.g.cs is built
    
    /// <summary>
    /// Describes the analytics engine control state.
    /// </summary>
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class AnalyticsEngineControl : ConfigurationEntity {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private string engineTokenField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private string engineConfigTokenField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private string[] inputTokenField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private string[] receiverTokenField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private MulticastConfiguration multicastField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private Config subscriptionField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private ModeOfOperation modeField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <summary>
        /// Reference token to the represented analytics engine.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public string EngineToken
        {
            get {
                return this.engineTokenField;
            }
            set {
                this.engineTokenField = value;
                this.RaisePropertyChanged("EngineToken");
            }
        }
        
        /// <summary>
        /// Reference token to the represented analytics engine configuration.
        /// </summary>
        [XmlElementAttribute(Order=1)]
        public string EngineConfigToken
        {
            get {
                return this.engineConfigTokenField;
            }
            set {
                this.engineConfigTokenField = value;
                this.RaisePropertyChanged("EngineConfigToken");
            }
        }
        
        /// <summary>
        /// List of tokens for relevant analytics inputs.
        /// </summary>
        [XmlElementAttribute("InputToken", Order=2)]
        public string[] InputToken
        {
            get {
                return this.inputTokenField;
            }
            set {
                this.inputTokenField = value;
                this.RaisePropertyChanged("InputToken");
            }
        }
        
        [XmlElementAttribute("ReceiverToken", Order=3)]
        public string[] ReceiverToken
        {
            get {
                return this.receiverTokenField;
            }
            set {
                this.receiverTokenField = value;
                this.RaisePropertyChanged("ReceiverToken");
            }
        }
        
        [XmlElementAttribute(Order=4)]
        public MulticastConfiguration Multicast
        {
            get {
                return this.multicastField;
            }
            set {
                this.multicastField = value;
                this.RaisePropertyChanged("Multicast");
            }
        }

        [XmlElementAttribute(Order=5)]
        public Config Subscription
        {
            get {
                return this.subscriptionField;
            }
            set {
                this.subscriptionField = value;
                this.RaisePropertyChanged("Subscription");
            }
        }
        
        [XmlElementAttribute(Order=6)]
        public ModeOfOperation Mode
        {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
                this.RaisePropertyChanged("Mode");
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=7)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
    }
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Display/GarriTor.Onvif20.Analytics.cs is built
    /// <summary>
    /// A extension element for the analytics engine configuration.
    /// </summary>
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class AnalyticsEngineConfigurationExtension : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler expected;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do
                {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, expected);
                }
                while ((object)current != expected);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler expected;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do
                {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, expected);
                }
                while ((object)current != expected);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Ptz/Onvif.g.cs is built
    /// <summary>
    /// Represents a rule engine configuration, which describes the analytics rules.
    /// </summary>
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class RuleEngineConfiguration : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private Config[] ruleField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private RuleEngineConfigurationExtension extensionField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        [XmlElementAttribute("Rule", Order=0)]
        public Config[] Rule
        {
            get
            {
                return this.ruleField;
            }
            set
            {
                this.ruleField = value;
                this.RaisePropertyChanged("Rule");
            }
        }
     
        [XmlElementAttribute(Order=1)]
        public RuleEngineConfigurationExtension Extension
        {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler expected;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do
                {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, expected);
                }
                while ((object)current != expected);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler expected;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do
                {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, expected);
                }
                while ((object)current != expected);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Ptz/Onvif.g.cs is built
    /// <summary>
    /// A extension element for the rule engine configuration.
    /// </summary>
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class RuleEngineConfigurationExtension : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler expected;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do
                {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, expected);
                }
                while ((object)current != expected);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler expected;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do
                {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, expected);
                }
                while ((object)current != expected);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif
}
