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
    public class Exposure20 : object, System.ComponentModel.INotifyPropertyChanged {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExposureMode modeField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExposurePriority priorityField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool priorityFieldSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Rectangle windowField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float minExposureTimeField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool minExposureTimeFieldSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float maxExposureTimeField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool maxExposureTimeFieldSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float minGainField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool minGainFieldSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float maxGainField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool maxGainFieldSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float minIrisField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool minIrisFieldSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float maxIrisField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool maxIrisFieldSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float exposureTimeField;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool exposureTimeFieldSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float gainField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool gainFieldSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float irisField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool irisFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ExposureMode Mode {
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
        public ExposurePriority Priority {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.priorityField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.priorityField = value;
                this.RaisePropertyChanged("Priority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrioritySpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.priorityFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.priorityFieldSpecified = value;
                this.RaisePropertyChanged("PrioritySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Rectangle Window {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.windowField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.windowField = value;
                this.RaisePropertyChanged("Window");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float MinExposureTime {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.minExposureTimeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.minExposureTimeField = value;
                this.RaisePropertyChanged("MinExposureTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinExposureTimeSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.minExposureTimeFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.minExposureTimeFieldSpecified = value;
                this.RaisePropertyChanged("MinExposureTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public float MaxExposureTime {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.maxExposureTimeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.maxExposureTimeField = value;
                this.RaisePropertyChanged("MaxExposureTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxExposureTimeSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.maxExposureTimeFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.maxExposureTimeFieldSpecified = value;
                this.RaisePropertyChanged("MaxExposureTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public float MinGain {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.minGainField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.minGainField = value;
                this.RaisePropertyChanged("MinGain");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinGainSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.minGainFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.minGainFieldSpecified = value;
                this.RaisePropertyChanged("MinGainSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float MaxGain {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.maxGainField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.maxGainField = value;
                this.RaisePropertyChanged("MaxGain");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxGainSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.maxGainFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.maxGainFieldSpecified = value;
                this.RaisePropertyChanged("MaxGainSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public float MinIris {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.minIrisField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.minIrisField = value;
                this.RaisePropertyChanged("MinIris");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinIrisSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.minIrisFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.minIrisFieldSpecified = value;
                this.RaisePropertyChanged("MinIrisSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public float MaxIris {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.maxIrisField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.maxIrisField = value;
                this.RaisePropertyChanged("MaxIris");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxIrisSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.maxIrisFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.maxIrisFieldSpecified = value;
                this.RaisePropertyChanged("MaxIrisSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public float ExposureTime {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.exposureTimeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.exposureTimeField = value;
                this.RaisePropertyChanged("ExposureTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExposureTimeSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.exposureTimeFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.exposureTimeFieldSpecified = value;
                this.RaisePropertyChanged("ExposureTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public float Gain {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.gainField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.gainField = value;
                this.RaisePropertyChanged("Gain");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GainSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.gainFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.gainFieldSpecified = value;
                this.RaisePropertyChanged("GainSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public float Iris {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.irisField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.irisField = value;
                this.RaisePropertyChanged("Iris");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IrisSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.irisFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.irisFieldSpecified = value;
                this.RaisePropertyChanged("IrisSpecified");
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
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
