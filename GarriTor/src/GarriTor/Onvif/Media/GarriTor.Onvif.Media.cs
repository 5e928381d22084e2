namespace GarriTor.Onvif.Media
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.CodeDom.Compiler;

#if ONVIF_DUPLICATE_COPY // not built: the copy in Device/Exposure20.cs is built
    /// <remarks/>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class Exposure20 : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ExposureMode modeField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ExposurePriority priorityField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool priorityFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Rectangle windowField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float minExposureTimeField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool minExposureTimeFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float maxExposureTimeField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool maxExposureTimeFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float minGainField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool minGainFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float maxGainField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool maxGainFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float minIrisField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool minIrisFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float maxIrisField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool maxIrisFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float exposureTimeField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool exposureTimeFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float gainField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool gainFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float irisField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool irisFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChangedField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public ExposureMode Mode
        {
            get
            {
                return modeField;
            }
            set
            {
                modeField = value;
                RaisePropertyChanged("Mode");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public ExposurePriority Priority
        {
            get
            {
                return priorityField;
            }
            set
            {
                priorityField = value;
                RaisePropertyChanged("Priority");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool PrioritySpecified
        {
            get
            {
                return priorityFieldSpecified;
            }
            set
            {
                priorityFieldSpecified = value;
                RaisePropertyChanged("PrioritySpecified");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 2)]
        public Rectangle Window
        {
            get
            {
                return windowField;
            }
            set
            {
                windowField = value;
                RaisePropertyChanged("Window");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 3)]
        public float MinExposureTime
        {
            get
            {
                return minExposureTimeField;
            }
            set
            {
                minExposureTimeField = value;
                RaisePropertyChanged("MinExposureTime");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool MinExposureTimeSpecified
        {
            get
            {
                return minExposureTimeFieldSpecified;
            }
            set
            {
                minExposureTimeFieldSpecified = value;
                RaisePropertyChanged("MinExposureTimeSpecified");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 4)]
        public float MaxExposureTime
        {
            get
            {
                return maxExposureTimeField;
            }
            set
            {
                maxExposureTimeField = value;
                RaisePropertyChanged("MaxExposureTime");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool MaxExposureTimeSpecified
        {
            get
            {
                return maxExposureTimeFieldSpecified;
            }
            set
            {
                maxExposureTimeFieldSpecified = value;
                RaisePropertyChanged("MaxExposureTimeSpecified");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 5)]
        public float MinGain
        {
            get
            {
                return minGainField;
            }
            set
            {
                minGainField = value;
                RaisePropertyChanged("MinGain");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool MinGainSpecified
        {
            get
            {
                return minGainFieldSpecified;
            }
            set
            {
                minGainFieldSpecified = value;
                RaisePropertyChanged("MinGainSpecified");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 6)]
        public float MaxGain
        {
            get
            {
                return maxGainField;
            }
            set
            {
                maxGainField = value;
                RaisePropertyChanged("MaxGain");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool MaxGainSpecified
        {
            get
            {
                return maxGainFieldSpecified;
            }
            set
            {
                maxGainFieldSpecified = value;
                RaisePropertyChanged("MaxGainSpecified");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 7)]
        public float MinIris
        {
            get
            {
                return minIrisField;
            }
            set
            {
                minIrisField = value;
                RaisePropertyChanged("MinIris");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool MinIrisSpecified
        {
            get
            {
                return minIrisFieldSpecified;
            }
            set
            {
                minIrisFieldSpecified = value;
                RaisePropertyChanged("MinIrisSpecified");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 8)]
        public float MaxIris
        {
            get
            {
                return maxIrisField;
            }
            set
            {
                maxIrisField = value;
                RaisePropertyChanged("MaxIris");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool MaxIrisSpecified
        {
            get
            {
                return maxIrisFieldSpecified;
            }
            set
            {
                maxIrisFieldSpecified = value;
                RaisePropertyChanged("MaxIrisSpecified");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 9)]
        public float ExposureTime
        {
            get
            {
                return exposureTimeField;
            }
            set
            {
                exposureTimeField = value;
                RaisePropertyChanged("ExposureTime");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool ExposureTimeSpecified
        {
            get
            {
                return exposureTimeFieldSpecified;
            }
            set
            {
                exposureTimeFieldSpecified = value;
                RaisePropertyChanged("ExposureTimeSpecified");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 10)]
        public float Gain
        {
            get
            {
                return gainField;
            }
            set
            {
                gainField = value;
                RaisePropertyChanged("Gain");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool GainSpecified
        {
            get
            {
                return gainFieldSpecified;
            }
            set
            {
                gainFieldSpecified = value;
                RaisePropertyChanged("GainSpecified");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 11)]
        public float Iris
        {
            get
            {
                return irisField;
            }
            set
            {
                irisField = value;
                RaisePropertyChanged("Iris");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool IrisSpecified
        {
            get
            {
                return irisFieldSpecified;
            }
            set
            {
                irisFieldSpecified = value;
                RaisePropertyChanged("IrisSpecified");
            }
        }

        /// <remarks/>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler current = propertyChangedField;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedField, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                PropertyChangedEventHandler current = propertyChangedField;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedField, combined, previous);
                }
                while (current != previous);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler changed = propertyChangedField;
            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Device/BacklightCompensation20.cs is built
    /// <remarks/>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class BacklightCompensation20 : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private BacklightCompensationMode modeField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float levelField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool levelFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChangedField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public BacklightCompensationMode Mode
        {
            get
            {
                return modeField;
            }
            set
            {
                modeField = value;
                RaisePropertyChanged("Mode");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public float Level
        {
            get
            {
                return levelField;
            }
            set
            {
                levelField = value;
                RaisePropertyChanged("Level");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool LevelSpecified
        {
            get
            {
                return levelFieldSpecified;
            }
            set
            {
                levelFieldSpecified = value;
                RaisePropertyChanged("LevelSpecified");
            }
        }

        /// <remarks/>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler current = propertyChangedField;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedField, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                PropertyChangedEventHandler current = propertyChangedField;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedField, combined, previous);
                }
                while (current != previous);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler changed = propertyChangedField;
            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif
}
