using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GarriTor.Onvif
{
    [Serializable]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Space2DDescription : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uRIField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FloatRange xRangeField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FloatRange yRangeField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler PropertyChangedEvent;

        [XmlElement(DataType = "anyURI", Order = 0)]
        public string URI
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.uRIField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.uRIField = value;
                this.RaisePropertyChanged("URI");
            }
        }

        [XmlElement(Order = 1)]
        public FloatRange XRange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.xRangeField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.xRangeField = value;
                this.RaisePropertyChanged("XRange");
            }
        }

        [XmlElement(Order = 2)]
        public FloatRange YRange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.yRangeField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.yRangeField = value;
                this.RaisePropertyChanged("YRange");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do
                {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((propertyChangedEvent != handler2));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do
                {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((propertyChangedEvent != handler2));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Space1DDescription : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uRIField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FloatRange xRangeField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler PropertyChangedEvent;

        [XmlElement(DataType = "anyURI", Order = 0)]
        public string URI
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.uRIField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.uRIField = value;
                this.RaisePropertyChanged("URI");
            }
        }


        [XmlElement(Order = 1)]
        public FloatRange XRange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.xRangeField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.xRangeField = value;
                this.RaisePropertyChanged("XRange");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do
                {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((propertyChangedEvent != handler2));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do
                {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((propertyChangedEvent != handler2));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class FloatRange : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float minField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float maxField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler PropertyChangedEvent;

        [XmlElement(Order = 0)]
        public float Min
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.minField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.minField = value;
                this.RaisePropertyChanged("Min");
            }
        }

        [XmlElement(Order = 1)]
        public float Max
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.maxField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.maxField = value;
                this.RaisePropertyChanged("Max");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do
                {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((propertyChangedEvent != handler2));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do
                {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((propertyChangedEvent != handler2));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

#if ONVIF_DUPLICATE_COPY // not built: the copy in Ptz/GarriTor.Onvif.Ptz.cs is built
    [Serializable]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class PTZSpacesExtension : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler PropertyChangedEvent;

        [XmlAnyElement(Order = 0)]
        public System.Xml.XmlElement[] Any
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.anyField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do
                {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((propertyChangedEvent != handler2));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do
                {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((propertyChangedEvent != handler2));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif

#if ONVIF_DUPLICATE_COPY // not built: the copy in Ptz/GarriTor.Onvif.Ptz.cs is built
    [Serializable]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class PTZSpaces : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Space2DDescription[] absolutePanTiltPositionSpaceField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Space1DDescription[] absoluteZoomPositionSpaceField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Space2DDescription[] relativePanTiltTranslationSpaceField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Space1DDescription[] relativeZoomTranslationSpaceField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Space2DDescription[] continuousPanTiltVelocitySpaceField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Space1DDescription[] continuousZoomVelocitySpaceField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Space1DDescription[] panTiltSpeedSpaceField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Space1DDescription[] zoomSpeedSpaceField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PTZSpacesExtension extensionField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler PropertyChangedEvent;

        [XmlElement("AbsolutePanTiltPositionSpace", Order = 0)]
        public Space2DDescription[] AbsolutePanTiltPositionSpace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.absolutePanTiltPositionSpaceField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.absolutePanTiltPositionSpaceField = value;
                this.RaisePropertyChanged("AbsolutePanTiltPositionSpace");
            }
        }

        [XmlElement("AbsoluteZoomPositionSpace", Order = 1)]
        public Space1DDescription[] AbsoluteZoomPositionSpace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.absoluteZoomPositionSpaceField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.absoluteZoomPositionSpaceField = value;
                this.RaisePropertyChanged("AbsoluteZoomPositionSpace");
            }
        }

        [XmlElement("RelativePanTiltTranslationSpace", Order = 2)]
        public Space2DDescription[] RelativePanTiltTranslationSpace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.relativePanTiltTranslationSpaceField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.relativePanTiltTranslationSpaceField = value;
                this.RaisePropertyChanged("RelativePanTiltTranslationSpace");
            }
        }

        [XmlElement("RelativeZoomTranslationSpace", Order = 3)]
        public Space1DDescription[] RelativeZoomTranslationSpace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.relativeZoomTranslationSpaceField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.relativeZoomTranslationSpaceField = value;
                this.RaisePropertyChanged("RelativeZoomTranslationSpace");
            }
        }

        [XmlElement("ContinuousPanTiltVelocitySpace", Order = 4)]
        public Space2DDescription[] ContinuousPanTiltVelocitySpace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.continuousPanTiltVelocitySpaceField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.continuousPanTiltVelocitySpaceField = value;
                this.RaisePropertyChanged("ContinuousPanTiltVelocitySpace");
            }
        }

        [XmlElement("ContinuousZoomVelocitySpace", Order = 5)]
        public Space1DDescription[] ContinuousZoomVelocitySpace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.continuousZoomVelocitySpaceField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.continuousZoomVelocitySpaceField = value;
                this.RaisePropertyChanged("ContinuousZoomVelocitySpace");
            }
        }

        [XmlElement("PanTiltSpeedSpace", Order = 6)]
        public Space1DDescription[] PanTiltSpeedSpace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.panTiltSpeedSpaceField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.panTiltSpeedSpaceField = value;
                this.RaisePropertyChanged("PanTiltSpeedSpace");
            }
        }

        [XmlElement("ZoomSpeedSpace", Order = 7)]
        public Space1DDescription[] ZoomSpeedSpace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.zoomSpeedSpaceField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.zoomSpeedSpaceField = value;
                this.RaisePropertyChanged("ZoomSpeedSpace");
            }
        }

        [XmlElement(Order = 8)]
        public PTZSpacesExtension Extension
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.extensionField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }

        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.anyAttrField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do
                {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((propertyChangedEvent != handler2));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do
                {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((propertyChangedEvent != handler2));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif

}
