using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace GarriTor.Onvif
{
    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [DesignerCategory("code")]
    public class ImagingSettingsExtension20 : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private XmlElement[] anyField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ImageStabilization imageStabilizationField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ImagingSettingsExtension202 extensionField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChanged;

        [XmlAnyElement(Order=0)]
        public XmlElement[] Any
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return anyField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                anyField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
            }
        }

        [XmlElement(Order=1)]
        public ImageStabilization ImageStabilization
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return imageStabilizationField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                imageStabilizationField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(98564));
            }
        }

        [XmlElement(Order=2)]
        public ImagingSettingsExtension202 Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return extensionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                extensionField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(89178));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [DesignerCategory("code")]
    public class WhiteBalance20Extension : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private XmlElement[] anyField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChanged;

        [XmlAnyElement(Order=0)]
        public XmlElement[] Any
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return anyField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                anyField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [DesignerCategory("code")]
    public class WhiteBalance20 : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WhiteBalanceMode modeField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float crGainField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool crGainFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float cbGainField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool cbGainFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WhiteBalance20Extension extensionField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private XmlAttribute[] anyAttrField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChanged;

        [XmlElement(Order=0)]
        public WhiteBalanceMode Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return modeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                modeField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(91544));
            }
        }

        [XmlElement(Order=1)]
        public float CrGain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return crGainField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                crGainField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(98604));
            }
        }

        [XmlIgnore]
        public bool CrGainSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return crGainFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                crGainFieldSpecified = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(98620));
            }
        }

        [XmlElement(Order=2)]
        public float CbGain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return cbGainField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                cbGainField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(98654));
            }
        }

        [XmlIgnore]
        public bool CbGainSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return cbGainFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                cbGainFieldSpecified = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(98670));
            }
        }

        [XmlElement(Order=3)]
        public WhiteBalance20Extension Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return extensionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                extensionField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(89178));
            }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return anyAttrField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                anyAttrField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86374));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    [DesignerCategory("code")]
    public class WideDynamicRange20 : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WideDynamicMode modeField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float levelField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool levelFieldSpecified;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChanged;

        [XmlElement(Order=0)]
        public WideDynamicMode Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return modeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                modeField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(91544));
            }
        }

        [XmlElement(Order=1)]
        public float Level
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return levelField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                levelField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(98236));
            }
        }

        [XmlIgnore]
        public bool LevelSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return levelFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                levelFieldSpecified = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(98250));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    public class FocusConfiguration20Extension : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private XmlElement[] anyField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChanged;

        [XmlAnyElement(Order=0)]
        public XmlElement[] Any
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return anyField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                anyField = value;
                RaisePropertyChanged(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(86298));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
