namespace GarriTor.Onvif
{
    /// <summary>
    /// Generated XML type for one float component plus an optional space URI, both written as
    /// attributes. Changes here are replaced if the class is generated again from the schema.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class Vector1D : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private float xField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string spaceField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler onPropertyChangedEvent;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public float x {
            get {
                return this.xField;
            }
            set {
                // The field is written before the notification, so a handler reading x sees the
                // new value. The event fires even when the value is unchanged.
                this.xField = value;
                this.RaisePropertyChanged("x");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string space {
            get {
                return this.spaceField;
            }
            set {
                this.spaceField = value;
                this.RaisePropertyChanged("space");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                // Lock-free subscribe: read the current delegate, build a combined copy, and
                // publish it only if the field still holds the value that was read. Delegates are
                // immutable, so Combine never alters the list a concurrent raiser may be invoking.
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                // Same compare-and-swap loop as add, using Delegate.Remove. Removing a handler
                // that was never added leaves the list unchanged, and removing the last one sets
                // the field to null.
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Copy to a local first so that an unsubscribe on another thread between the null
            // check and the call cannot turn the field null and throw.
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
            // No event is raised when nobody has subscribed; setters still store the value.
            if ((handler != null)) {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Holds a single Range element describing the 2D limits. Setting Range replaces the reference
    /// and does not forward change events raised inside the Space2DDescription.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class PanTiltLimits : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Space2DDescription rangeField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler onPropertyChangedEvent;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Space2DDescription Range {
            get {
                return this.rangeField;
            }
            set {
                // Only reassigning Range raises "Range"; editing members of the existing range
                // object does not notify through this class.
                this.rangeField = value;
                this.RaisePropertyChanged("Range");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                // Same lock-free subscribe loop as in Vector1D; see the reasoning there.
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Local copy guards against a concurrent unsubscribe between the check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
            if ((handler != null)) {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// One-dimensional counterpart of PanTiltLimits, holding a Space1DDescription range.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class ZoomLimits : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Space1DDescription rangeField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler onPropertyChangedEvent;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Space1DDescription Range {
            get {
                return this.rangeField;
            }
            set {
                // Notification covers reassignment of Range only, not changes made inside the
                // range object.
                this.rangeField = value;
                this.RaisePropertyChanged("Range");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                // Same compare-and-swap subscribe loop as the other types in this file.
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Local copy guards against a concurrent unsubscribe between the check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
            if ((handler != null)) {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/PTZConfigurationExtension.cs is built
    /// <summary>
    /// The Order values fix element order on write and the expected order on read: unknown elements
    /// first, then PTControlDirection, then Extension. Reordering them changes the XML this type
    /// produces and accepts.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class PTZConfigurationExtension : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.XmlElement[] anyField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private PTControlDirection pTControlDirectionField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private PTZConfigurationExtension2 extensionField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler onPropertyChangedEvent;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public global::System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                // The array is stored by reference; changing its items in place raises no
                // notification.
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PTControlDirection PTControlDirection {
            get {
                return this.pTControlDirectionField;
            }
            set {
                this.pTControlDirectionField = value;
                this.RaisePropertyChanged("PTControlDirection");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PTZConfigurationExtension2 Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                // Same compare-and-swap subscribe loop as the other types in this file.
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Local copy guards against a concurrent unsubscribe between the check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
            if ((handler != null)) {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/PTControlDirection.cs is built
    /// <summary>
    /// Direction settings: EFlip, then Reverse, then Extension, in that element order, with unknown
    /// attributes kept in AnyAttr.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class PTControlDirection : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private EFlip eFlipField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Reverse reverseField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private PTControlDirectionExtension extensionField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.XmlAttribute[] anyAttrField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler onPropertyChangedEvent;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EFlip EFlip {
            get {
                return this.eFlipField;
            }
            set {
                this.eFlipField = value;
                this.RaisePropertyChanged("EFlip");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Reverse Reverse {
            get {
                return this.reverseField;
            }
            set {
                this.reverseField = value;
                this.RaisePropertyChanged("Reverse");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PTControlDirectionExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public global::System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                // Stored by reference; changes to the array's items do not notify.
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                // Same compare-and-swap subscribe loop as the other types in this file.
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Local copy guards against a concurrent unsubscribe between the check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
            if ((handler != null)) {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/EFlip.cs is built
    /// <summary>
    /// Holds a Mode element followed by extension elements and attributes that are kept for
    /// round-tripping.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class EFlip : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private EFlipMode modeField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.XmlElement[] anyField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.XmlAttribute[] anyAttrField;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler onPropertyChangedEvent;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EFlipMode Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
                this.RaisePropertyChanged("Mode");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAnyElementAttribute(Namespace="http://www.onvif.org/ver10/schema", Order=1)]
        public global::System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public global::System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                // Same compare-and-swap subscribe loop as the other types in this file.
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
                global::System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    handler = global::System.Threading.Interlocked.CompareExchange<global::System.ComponentModel.PropertyChangedEventHandler>(ref this.onPropertyChangedEvent, ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(handler2, value))), handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Local copy guards against a concurrent unsubscribe between the check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.onPropertyChangedEvent;
            if ((handler != null)) {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif

}
