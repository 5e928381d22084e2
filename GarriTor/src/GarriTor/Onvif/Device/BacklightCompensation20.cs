using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using GarriTor.Onvif;
namespace GarriTor.Onvif
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class BacklightCompensation20 : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BacklightCompensationMode modeField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float levelField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool levelFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BacklightCompensationMode Mode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.modeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.modeField = value;
                this.RaisePropertyChanged("Mode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Level {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.levelField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.levelField = value;
                this.RaisePropertyChanged("Level");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LevelSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.levelFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.levelFieldSpecified = value;
                this.RaisePropertyChanged("LevelSpecified");
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChangedHandler;
        
        public event PropertyChangedEventHandler PropertyChanged {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                System.ComponentModel.PropertyChangedEventHandler expected;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, expected);
                } while ((object)current != (object)expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                PropertyChangedEventHandler expected;
                PropertyChangedEventHandler current = this.propertyChangedHandler;
                do {
                    expected = current;
                    PropertyChangedEventHandler reduced = (PropertyChangedEventHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.propertyChangedHandler, reduced, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(String propertyName) {
            PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
