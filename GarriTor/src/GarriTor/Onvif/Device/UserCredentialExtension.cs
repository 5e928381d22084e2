using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace GarriTor.Onvif.Device
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCredentialExtension : System.ComponentModel.INotifyPropertyChanged
    {

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.Xml.XmlElement[] anyField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order = 0)]
        public System.Xml.XmlElement[] Any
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

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler check;
                do
                {
                    check = handler;
                    System.ComponentModel.PropertyChangedEventHandler next = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(check, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, next, check);
                } while ((object)handler != (object)check);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler check;
                do
                {
                    check = handler;
                    System.ComponentModel.PropertyChangedEventHandler next = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(check, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, next, check);
                } while ((object)handler != (object)check);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.propertyChangedField;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
