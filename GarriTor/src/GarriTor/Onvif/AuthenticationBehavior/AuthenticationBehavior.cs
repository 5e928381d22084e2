namespace GarriTor.Onvif.AuthenticationBehavior
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3745.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RecognitionGroup : object, System.ComponentModel.INotifyPropertyChanged {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private RecognitionMethod[] recognitionMethodField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private RecognitionGroupExtension extensionField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        [System.Xml.Serialization.XmlElementAttribute("RecognitionMethod", Order=0)]
        public RecognitionMethod[] RecognitionMethod {
            get {
                return this.recognitionMethodField;
            }
            set {
                this.recognitionMethodField = value;
                this.RaisePropertyChanged("RecognitionMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RecognitionGroupExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="This case is checked in RaisePropertyChanged.")]
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler originalHandler;
                do {
                    originalHandler = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(originalHandler, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updatedHandler, originalHandler);
                }
                while ((propertyChangedHandler != originalHandler));
            }
            [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="This case is checked in RaisePropertyChanged.")]
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler originalHandler;
                do {
                    originalHandler = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(originalHandler, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updatedHandler, originalHandler);
                }
                while ((propertyChangedHandler != originalHandler));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
            if ((propertyChangedHandler != null)) {
                propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace GarriTor.Onvif.AuthenticationBehavior
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3745.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AuthenticationProfileExtension : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="This case is checked in RaisePropertyChanged.")]
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler originalHandler;
                do {
                    originalHandler = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(originalHandler, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updatedHandler, originalHandler);
                }
                while ((propertyChangedHandler != originalHandler));
            }
            [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="This case is checked in RaisePropertyChanged.")]
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler originalHandler;
                do {
                    originalHandler = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(originalHandler, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updatedHandler, originalHandler);
                }
                while ((propertyChangedHandler != originalHandler));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
            if ((propertyChangedHandler != null)) {
                propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace GarriTor.Onvif.AuthenticationBehavior
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3745.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AuthenticationPolicyExtension : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="This case is checked in RaisePropertyChanged.")]
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler originalHandler;
                do {
                    originalHandler = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(originalHandler, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updatedHandler, originalHandler);
                }
                while ((propertyChangedHandler != originalHandler));
            }
            [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="This case is checked in RaisePropertyChanged.")]
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler originalHandler;
                do {
                    originalHandler = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(originalHandler, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updatedHandler, originalHandler);
                }
                while ((propertyChangedHandler != originalHandler));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
            if ((propertyChangedHandler != null)) {
                propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace GarriTor.Onvif.AuthenticationBehavior
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3745.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SecurityLevelConstraintExtension : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="This case is checked in RaisePropertyChanged.")]
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler originalHandler;
                do {
                    originalHandler = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(originalHandler, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updatedHandler, originalHandler);
                }
                while ((propertyChangedHandler != originalHandler));
            }
            [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="This case is checked in RaisePropertyChanged.")]
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler originalHandler;
                do {
                    originalHandler = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(originalHandler, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updatedHandler, originalHandler);
                }
                while ((propertyChangedHandler != originalHandler));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
            if ((propertyChangedHandler != null)) {
                propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace GarriTor.Onvif.AuthenticationBehavior
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3745.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SecurityLevelConstraint : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private bool activeRegularScheduleField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private bool activeSpecialDayScheduleField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string authenticationModeField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string securityLevelTokenField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private SecurityLevelConstraintExtension extensionField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        public SecurityLevelConstraint() {
            this.authenticationModeField = "pt:SingleCredential";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ActiveRegularSchedule {
            get {
                return this.activeRegularScheduleField;
            }
            set {
                this.activeRegularScheduleField = value;
                this.RaisePropertyChanged("ActiveRegularSchedule");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ActiveSpecialDaySchedule {
            get {
                return this.activeSpecialDayScheduleField;
            }
            set {
                this.activeSpecialDayScheduleField = value;
                this.RaisePropertyChanged("ActiveSpecialDaySchedule");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute("pt:SingleCredential")]
        public string AuthenticationMode {
            get {
                return this.authenticationModeField;
            }
            set {
                this.authenticationModeField = value;
                this.RaisePropertyChanged("AuthenticationMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SecurityLevelToken {
            get {
                return this.securityLevelTokenField;
            }
            set {
                this.securityLevelTokenField = value;
                this.RaisePropertyChanged("SecurityLevelToken");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SecurityLevelConstraintExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="This case is checked in RaisePropertyChanged.")]
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler originalHandler;
                do {
                    originalHandler = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(originalHandler, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updatedHandler, originalHandler);
                }
                while ((propertyChangedHandler != originalHandler));
            }
            [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1", Justification="This case is checked in RaisePropertyChanged.")]
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler originalHandler;
                do {
                    originalHandler = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(originalHandler, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, updatedHandler, originalHandler);
                }
                while ((propertyChangedHandler != originalHandler));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.propertyChanged;
            if ((propertyChangedHandler != null)) {
                propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
