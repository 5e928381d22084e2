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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCredential : System.ComponentModel.INotifyPropertyChanged
    {

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string userNameField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string passwordField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private UserCredentialExtension extensionField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.userNameField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.userNameField = value;
                this.RaisePropertyChanged("UserName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.passwordField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public UserCredentialExtension Extension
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
