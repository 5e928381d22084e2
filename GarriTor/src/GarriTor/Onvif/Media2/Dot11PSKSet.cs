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
    public class Dot11PSKSet : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] keyField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string passphraseField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dot11PSKSetExtension extensionField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XmlAttribute[] anyAttrField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler PropertyChangedEvent;

        [XmlElement(Order=0, DataType="hexBinary")]
        public byte[] Key
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.keyField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.keyField = value;
                this.RaisePropertyChanged("Key");
            }
        }

        [XmlElement(Order=1)]
        public string Passphrase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.passphraseField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.passphraseField = value;
                this.RaisePropertyChanged("Passphrase");
            }
        }

        [XmlElement(Order=2)]
        public Dot11PSKSetExtension Extension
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
