/*
 * Data classes that XmlSerializer maps to and from elements of the ONVIF advanced security schema
 * namespace. They cover a certificate record, two kinds of request attribute (an OID/value pair,
 * and an extension with OID, critical flag and value), and a wrapper that holds at most one such
 * attribute or an open-ended group of elements. Each property setter stores its private field and
 * then raises PropertyChanged with a name fetched from StringTable.Get, so listeners hear about
 * every write, including one that stores the same value again. Child element order is fixed by the
 * Order values. Unrecognised child elements and attributes land in Any and AnyAttr, so they are
 * kept when an object is read and written back. PropertyChanged subscriptions use a lock-free
 * compare-and-swap loop, and raising reads the delegate into a local once.
 */
namespace GarriTor.Onvif.AdvancedSecurity {
    
    
    /// <summary>
    /// Certificate record with an identifier, the identifier of a key, an alias and the raw
    /// certificate bytes, plus any extra XML the sender included. The XmlType namespace, not the
    /// class name's namespace, decides which XML namespace the elements are read from and written
    /// to; changing it stops existing documents from binding.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code"), global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class X509Certificate : global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing store for CertificateID; it is written only through the property setter so that
        /// every change is announced.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private string certificateIDField;
        
        /// <summary>
        /// Backing store for KeyID; null until set or deserialized, and a null value is simply not
        /// emitted as an element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private string keyIDField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private string aliasField;
        
        /// <summary>
        /// Holds the certificate exactly as received or assigned; the array is shared with callers,
        /// not copied, here or in the getter.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private byte[] certificateContentField;
        
        /// <summary>
        /// Catch-all for child elements that no other property matched during deserialization; null
        /// when there were none.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Xml.XmlElement[] anyField;
        
        /// <summary>
        /// Catch-all for attributes on this element that no other member matched.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Xml.XmlAttribute[] anyAttrField;
        
        /// <summary>
        /// Delegate chain behind the PropertyChanged event; null means nobody is subscribed, and
        /// every access goes through the accessors or a single read in RaisePropertyChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        /// <summary>
        /// First child element (Order 0). The NCName data type marks the identifier as an XML name
        /// without a colon, rather than as free text.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="NCName", Order=0)]
        public string CertificateID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.certificateIDField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.certificateIDField = value;
                // The notification comes after the assignment, so a handler that reads
                // CertificateID inside the callback already sees the new value. The key passed to
                // StringTable.Get is what supplies the property name listeners receive; it must
                // stay paired with this property.
                this.RaisePropertyChanged(StringTable.Get(86422));
            }
        }
        
        /// <summary>
        /// Second child element, and also an NCName. Because every element in the type carries an
        /// Order, the serializer expects this element after CertificateID and before Alias.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="NCName", Order=1)]
        public string KeyID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.keyIDField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.keyIDField = value;
                this.RaisePropertyChanged(StringTable.Get(120748));
            }
        }
        
        /// <summary>
        /// Third child element, as plain string text with no DataType restriction, so any
        /// characters are allowed.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Alias {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.aliasField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.aliasField = value;
                this.RaisePropertyChanged(StringTable.Get(97526));
            }
        }
        
        /// <summary>
        /// Fourth child element. The base64Binary data type makes the serializer write the bytes as
        /// base64 text and decode that text back into a new array on read.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=3)]
        public byte[] CertificateContent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the stored array itself, so changing its bytes in place alters this
                // object without raising PropertyChanged; assign a new array to get a
                // notification.
                return this.certificateContentField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.certificateContentField = value;
                this.RaisePropertyChanged(StringTable.Get(120762));
            }
        }
        
        /// <summary>
        /// Order 4 puts unmatched elements after the four named ones. Because the XmlAnyElement has
        /// no name filter, it takes any element that does not map to a named property.
        /// </summary>
        [global::System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public global::System.Xml.XmlElement[] Any {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyField = value;
                this.RaisePropertyChanged(StringTable.Get(86298));
            }
        }
        
        /// <summary>
        /// Unknown attributes have no order. When the object is written back they are emitted on
        /// the element itself.
        /// </summary>
        [global::System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public global::System.Xml.XmlAttribute[] AnyAttr {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyAttrField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged(StringTable.Get(86374));
            }
        }
        
        /// <summary>
        /// The add and remove accessors are custom so that concurrent subscribers do not lose each
        /// other's handlers. A plain read-combine-write could let two threads both start from the
        /// same chain and one overwrite the other.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                global::System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler original;
                // Each pass builds a new chain from the snapshot in original and stores it only if
                // propertyChanged still equals that snapshot. Otherwise CompareExchange returns
                // the newer chain, which becomes current, and the loop retries. Example: threads A
                // and B both read null. A stores its handler first, so B's exchange returns A's
                // delegate, and B then combines onto A's delegate instead of replacing it.
                do {
                    original = current;
                    global::System.ComponentModel.PropertyChangedEventHandler combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(original, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
            // Mirrors add with Delegate.Remove. Removing a handler that was never added leaves the
            // chain unchanged, so the exchange succeeds with the same value. Removing the only
            // handler yields null, and later raises become no-ops.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = current;
                    global::System.ComponentModel.PropertyChangedEventHandler combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(original, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
        }
        
        /// <summary>
        /// Invokes subscribers synchronously on the thread that ran the setter. If a handler
        /// throws, the exception leaves the setter after the field has already been changed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the field into a local first means an unsubscribe on another thread between
            // the null check and the call cannot turn the call into a null dereference. A handler
            // removed in that window may still receive this one notification.
            global::System.ComponentModel.PropertyChangedEventHandler didChangeEvent = this.propertyChanged;
            if ((didChangeEvent != null)) {
                didChangeEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// A single request attribute: an object identifier paired with an opaque byte value, plus any
    /// extra XML. The serializer maps it by itself, or as one of the choices inside
    /// CSRAttribute.Item.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code"), global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class BasicRequestAttribute : global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing store for OID, kept as text exactly as given; nothing here checks its format.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private string oIDField;
        
        /// <summary>
        /// Backing store for the lowercase value property; the field name adds the usual Field
        /// suffix to the property name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private byte[] valueField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Xml.XmlElement[] anyField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Xml.XmlAttribute[] anyAttrField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        /// <summary>
        /// With no ElementName given, the element name is the property name itself. Renaming the
        /// property would therefore change the XML it reads and writes.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string OID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.oIDField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.oIDField = value;
                this.RaisePropertyChanged(StringTable.Get(120802));
            }
        }
        
        /// <summary>
        /// The lowercase property name becomes the element name, so it has to stay as it is to
        /// match the schema. Its bytes are carried as base64 text.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] value {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.valueField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Inside this setter, value refers to the setter's implicit parameter and not to
                // the property of the same name. So this line stores the incoming array, and does
                // not read the property back into itself.
                this.valueField = value;
                this.RaisePropertyChanged(StringTable.Get(8592));
            }
        }
        
        /// <summary>
        /// Unmatched child elements follow OID and value (Order 2), the same catch-all arrangement
        /// as in X509Certificate. The same StringTable key is used for this notification in every
        /// class here.
        /// </summary>
        [global::System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public global::System.Xml.XmlElement[] Any {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyField = value;
                this.RaisePropertyChanged(StringTable.Get(86298));
            }
        }
        
        /// <summary>
        /// Unknown attributes on the request attribute element are kept here.
        /// </summary>
        [global::System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public global::System.Xml.XmlAttribute[] AnyAttr {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyAttrField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged(StringTable.Get(86374));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap subscription scheme as in the other classes. Each instance keeps
        /// its own delegate chain, so handlers attached here do not fire for changes in other
        /// objects.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                // The retry loop ends only once the exchange actually installs the combined chain
                // built from the latest value.
                global::System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = current;
                    global::System.ComponentModel.PropertyChangedEventHandler combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(original, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = current;
                    global::System.ComponentModel.PropertyChangedEventHandler combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(original, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
        }
        
        /// <summary>
        /// Raises PropertyChanged for this request attribute; with no subscribers it does nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler didChangeEvent = this.propertyChanged;
            if ((didChangeEvent != null)) {
                didChangeEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// An extension entry: an extension OID, a critical flag and the encoded extension value, in
    /// that element order, followed by any extra elements. It is one of the types CSRAttribute.Item
    /// can hold.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code"), global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class X509v3Extension : global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private string extnOIDField;
        
        /// <summary>
        /// A value type, so it never holds null. The serializer always writes it, even when it is
        /// false.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private bool criticalField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private byte[] extnValueField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Xml.XmlElement[] anyField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Xml.XmlAttribute[] anyAttrField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        /// <summary>
        /// Sets critical to false explicitly. A new or freshly deserialized extension whose XML has
        /// no critical element therefore reads as not critical. Setting the field directly skips
        /// the notification, which could not reach anyone during construction anyway.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public X509v3Extension() {
            this.criticalField = false;
        }
        
        /// <summary>
        /// Lowercase property name, used as the element name as written; it is the first child
        /// element (Order 0).
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string extnOID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.extnOIDField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.extnOIDField = value;
                this.RaisePropertyChanged(StringTable.Get(120812));
            }
        }
        
        /// <summary>
        /// Written as an XML boolean in the second position. On read, text that is not a valid
        /// boolean makes the serializer fail rather than fall back to false.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool critical {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.criticalField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.criticalField = value;
                // Raised on every assignment, so toggling false to false still notifies.
                this.RaisePropertyChanged(StringTable.Get(120830));
            }
        }
        
        /// <summary>
        /// Third child element, carried as base64 text. As with the other byte arrays, the getter
        /// hands out the stored array rather than a copy.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=2)]
        public byte[] extnValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.extnValueField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.extnValueField = value;
                this.RaisePropertyChanged(StringTable.Get(120850));
            }
        }
        
        /// <summary>
        /// Any unknown elements after extnValue are collected here (Order 3).
        /// </summary>
        [global::System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public global::System.Xml.XmlElement[] Any {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyField = value;
                this.RaisePropertyChanged(StringTable.Get(86298));
            }
        }
        
        [global::System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public global::System.Xml.XmlAttribute[] AnyAttr {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyAttrField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged(StringTable.Get(86374));
            }
        }
        
        /// <summary>
        /// Subscription accessors with the same lock-free loop as the classes above.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                global::System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = current;
                    global::System.ComponentModel.PropertyChangedEventHandler combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(original, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                // Starting from a fresh read of propertyChanged keeps the first attempt cheap when
                // there is no contention.
                global::System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = current;
                    global::System.ComponentModel.PropertyChangedEventHandler combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(original, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
        }
        
        /// <summary>
        /// Notifies subscribers of a change to one of this extension's properties.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler didChangeEvent = this.propertyChanged;
            if ((didChangeEvent != null)) {
                didChangeEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Wrapper for one request attribute. The element name under it selects which of three types
    /// fills Item: a basic OID/value pair, an extension, or an open group of arbitrary elements.
    /// Extra attributes on the wrapper itself are kept in AnyAttr.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code"), global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CSRAttribute : global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Typed as object because it holds one of several unrelated classes; callers need a type
        /// test or cast to use it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private object itemField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Xml.XmlAttribute[] anyAttrField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        /// <summary>
        /// The three XmlElement mappings form a choice. On read, the child element's name picks the
        /// class to build. On write, the runtime type of Item picks the element name. For example,
        /// assigning an X509v3Extension makes the serializer write an X509v3Extension element. A
        /// value of some other type has no mapping, and the serializer raises an error when it
        /// tries to write it.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("anyAttribute", typeof(CSRAttributeAnyAttribute), Order=0)]
        [global::System.Xml.Serialization.XmlElementAttribute("X509v3Extension", typeof(X509v3Extension), Order=0)]
        [global::System.Xml.Serialization.XmlElementAttribute("BasicRequestAttribute", typeof(BasicRequestAttribute), Order=0)]
        public object Item {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.itemField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.itemField = value;
                // Notifies with the key for Item. This does not say which of the three types is
                // now stored.
                this.RaisePropertyChanged(StringTable.Get(6342));
            }
        }
        
        /// <summary>
        /// Attributes on the wrapper element that are not otherwise mapped.
        /// </summary>
        [global::System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public global::System.Xml.XmlAttribute[] AnyAttr {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyAttrField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged(StringTable.Get(86374));
            }
        }
        
        /// <summary>
        /// Lock-free handler registration shared in form with the other classes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                global::System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = current;
                    global::System.ComponentModel.PropertyChangedEventHandler combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(original, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                // Delegate.Remove removes the last matching occurrence of the handler. If the same
                // handler was added twice, one removal leaves the other in place.
                global::System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = current;
                    global::System.ComponentModel.PropertyChangedEventHandler combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(original, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
        }
        
        /// <summary>
        /// Raises PropertyChanged for Item or AnyAttr.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler didChangeEvent = this.propertyChanged;
            if ((didChangeEvent != null)) {
                didChangeEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// The type behind the anyAttribute choice of CSRAttribute.Item. It is anonymous in the schema,
    /// so it has no named XML type of its own and is valid only in that position. Its only content
    /// is the list of arbitrary child elements.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code"), global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CSRAttributeAnyAttribute : global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Xml.XmlElement[] anyField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        /// <summary>
        /// Every child of the anyAttribute element lands here, since the class has no named members
        /// to match first. An empty anyAttribute element leaves this null.
        /// </summary>
        [global::System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public global::System.Xml.XmlElement[] Any {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.anyField;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.anyField = value;
                this.RaisePropertyChanged(StringTable.Get(86298));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap subscription as the other classes, so concurrent adds and removes
        /// do not drop handlers.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                global::System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = current;
                    global::System.ComponentModel.PropertyChangedEventHandler combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(original, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = current;
                    global::System.ComponentModel.PropertyChangedEventHandler combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(original, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
        }
        
        /// <summary>
        /// The only property here is Any, so every notification from this class concerns that list.
        /// Replacing the array raises it, but changing its items in place does not.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler didChangeEvent = this.propertyChanged;
            if ((didChangeEvent != null)) {
                didChangeEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
