using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.CompilerServices;

namespace GarriTor.Onvif {
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [Serializable()]
    public class PTZPresetTourSupported : INotifyPropertyChanged {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int maximumNumberOfPresetToursField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PTZPresetTourOperation[] pTZPresetTourOperationField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PTZPresetTourSupportedExtension extensionField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int MaximumNumberOfPresetTours {
            get {
                return this.maximumNumberOfPresetToursField;
            }
            set {
                this.maximumNumberOfPresetToursField = value;
                this.RaisePropertyChanged("MaximumNumberOfPresetTours");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PTZPresetTourOperation", Order=1)]
        public PTZPresetTourOperation[] PTZPresetTourOperation {
            get {
                return this.pTZPresetTourOperationField;
            }
            set {
                this.pTZPresetTourOperationField = value;
                this.RaisePropertyChanged("PTZPresetTourOperation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PTZPresetTourSupportedExtension Extension {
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
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler h = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler h2;
                do {
                    h2 = h;
                    var h3 = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(h2, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, h3, h2);
                } while (h != h2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                System.ComponentModel.PropertyChangedEventHandler h = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler h2;
                do {
                    h2 = h;
                    var h3 = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(h2, value);
                    h = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, h3, h2);
                } while (h != h2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
