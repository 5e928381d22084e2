using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace GarriTor.Onvif.Media2
{
#if ONVIF_DUPLICATE_COPY // not built: the copy in Media/Elements.cs is built
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.onvif.org/ver10/schema")]
    public class Dot11SecurityConfiguration : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dot11SecurityMode modeField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dot11Cipher algorithmField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool algorithmFieldSpecified;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dot11PSKSet pSKField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dot1XField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dot11SecurityConfigurationExtension extensionField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XmlAttribute[] anyAttrField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler PropertyChangedEvent;

        [XmlElement(Order=0)]
        public Dot11SecurityMode Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.modeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.modeField = value;
                this.RaisePropertyChanged("Mode");
            }
        }

        [XmlElement(Order=1)]
        public Dot11Cipher Algorithm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.algorithmField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.algorithmField = value;
                this.RaisePropertyChanged("Algorithm");
            }
        }

        [XmlIgnore]
        public bool AlgorithmSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.algorithmFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.algorithmFieldSpecified = value;
                this.RaisePropertyChanged("AlgorithmSpecified");
            }
        }

        [XmlElement(Order=2)]
        public Dot11PSKSet PSK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pSKField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.pSKField = value;
                this.RaisePropertyChanged("PSK");
            }
        }

        [XmlElement(Order=3)]
        public string Dot1X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dot1XField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dot1XField = value;
                this.RaisePropertyChanged("Dot1X");
            }
        }

        [XmlElement(Order=4)]
        public Dot11SecurityConfigurationExtension Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extensionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }

        [XmlAnyAttribute]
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
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                do
                {
                    handler = handler2;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler) Delegate.Combine(handler, value);
                    handler2 = Interlocked.CompareExchange< PropertyChangedEventHandler >(ref this.PropertyChangedEvent, handler3, handler);
                }
                while (((object)handler2 != (object)handler));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler handler2 = this.PropertyChangedEvent;
                do
                {
                    handler = handler2;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler) Delegate.Remove(handler, value);
                    handler2 = Interlocked.CompareExchange< PropertyChangedEventHandler >(ref this.PropertyChangedEvent, handler3, handler);
                }
                while (((object)handler2 != (object)handler));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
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
