using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace GarriTor.Onvif
{
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZConfigurationExtension : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XmlElement[] anyField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PTControlDirection pTControlDirectionField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PTZConfigurationExtension2 extensionField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChangedField;

        [XmlAnyElement(Order = 0)]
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
                RaisePropertyChanged(nameof(Any));
            }
        }

        [XmlElement(Order = 1)]
        public PTControlDirection PTControlDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pTControlDirectionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pTControlDirectionField = value;
                RaisePropertyChanged(nameof(PTControlDirection));
            }
        }

        [XmlElement(Order = 2)]
        public PTZConfigurationExtension2 Extension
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
                RaisePropertyChanged(nameof(Extension));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedField, value2, propertyChangedEventHandler2);
                }
                while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange(ref propertyChangedField, value2, propertyChangedEventHandler2);
                }
                while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = propertyChangedField;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
