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
    public class PTZPresetTourSupportedExtension : INotifyPropertyChanged {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;
        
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
