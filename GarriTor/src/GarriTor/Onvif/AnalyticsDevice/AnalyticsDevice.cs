using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using GarriTor.Onvif.AnalyticsDevice;
using System.Xml;

namespace GarriTor.Onvif.AnalyticsDevice
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/analyticsdevice/wsdl")]
    public class Capabilities : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XmlElement[] anyField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XmlAttribute[] anyAttrField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChanged;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.anyField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        [XmlAnyAttribute()]
        public XmlAttribute[] AnyAttr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.anyAttrField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler obj;

                do
                {
                    obj = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Combine(obj, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, value2, obj);
                }
                while (handler != obj);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler obj;

                do
                {
                    obj = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Remove(obj, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, value2, obj);
                }
                while (handler != obj);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace GarriTor.Onvif
{

    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
    public class AnalyticsState : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string errorField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string stateField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XmlElement[] anyField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XmlAttribute[] anyAttrField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChanged;

        [XmlElement(Order = 0)]
        public string Error
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.errorField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.errorField = value;
                this.RaisePropertyChanged("Error");
            }
        }

        [XmlElement(Order = 1)]
        public string State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stateField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stateField = value;
                this.RaisePropertyChanged("State");
            }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.anyField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        [XmlAnyAttribute()]
        public XmlAttribute[] AnyAttr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.anyAttrField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler obj;

                do
                {
                    obj = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Combine(obj, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, value2, obj);
                }
                while (handler != obj);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler obj;

                do
                {
                    obj = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Remove(obj, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, value2, obj);
                }
                while (handler != obj);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
    public class AnalyticsStateInformation : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string analyticsEngineControlTokenField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private AnalyticsState stateField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private XmlElement[] anyField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private XmlAttribute[] anyAttrField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChanged;

        [XmlElement(Order = 0)]
        public string AnalyticsEngineControlToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.analyticsEngineControlTokenField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.analyticsEngineControlTokenField = value;
                this.RaisePropertyChanged("AnalyticsEngineControlToken");
            }
        }

        [XmlElement(Order = 1)]
        public AnalyticsState State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stateField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stateField = value;
                this.RaisePropertyChanged("State");
            }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.anyField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        [XmlAnyAttribute()]
        public XmlAttribute[] AnyAttr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.anyAttrField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler obj;

                do
                {
                    obj = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Combine(obj, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, value2, obj);
                }
                while (handler != obj);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler = this.propertyChanged;
                PropertyChangedEventHandler obj;

                do
                {
                    obj = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)global::System.Delegate.Remove(obj, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, value2, obj);
                }
                while (handler != obj);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
