using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace GarriTor.Onvif
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ImagingSettings : System.ComponentModel.INotifyPropertyChanged
    {

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private BacklightCompensation backlightCompensationField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float brightnessField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool brightnessFieldSpecified;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float colorSaturationField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool colorSaturationFieldSpecified;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float contrastField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool contrastFieldSpecified;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Exposure exposureField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private FocusConfiguration focusField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private IrCutFilterMode irCutFilterField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool irCutFilterFieldSpecified;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float sharpnessField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool sharpnessFieldSpecified;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WideDynamicRange wideDynamicRangeField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WhiteBalance whiteBalanceField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ImagingSettingsExtension extensionField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;

        /// <remarks/>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public BacklightCompensation BacklightCompensation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.backlightCompensationField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.backlightCompensationField = value;
                this.RaisePropertyChanged("BacklightCompensation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public float Brightness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.brightnessField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.brightnessField = value;
                this.RaisePropertyChanged("Brightness");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BrightnessSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.brightnessFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.brightnessFieldSpecified = value;
                this.RaisePropertyChanged("BrightnessSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public float ColorSaturation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.colorSaturationField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.colorSaturationField = value;
                this.RaisePropertyChanged("ColorSaturation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorSaturationSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.colorSaturationFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.colorSaturationFieldSpecified = value;
                this.RaisePropertyChanged("ColorSaturationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public float Contrast
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.contrastField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.contrastField = value;
                this.RaisePropertyChanged("Contrast");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContrastSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.contrastFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.contrastFieldSpecified = value;
                this.RaisePropertyChanged("ContrastSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public Exposure Exposure
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.exposureField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.exposureField = value;
                this.RaisePropertyChanged("Exposure");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public FocusConfiguration Focus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.focusField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.focusField = value;
                this.RaisePropertyChanged("Focus");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public IrCutFilterMode IrCutFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.irCutFilterField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.irCutFilterField = value;
                this.RaisePropertyChanged("IrCutFilter");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IrCutFilterSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.irCutFilterFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.irCutFilterFieldSpecified = value;
                this.RaisePropertyChanged("IrCutFilterSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public float Sharpness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sharpnessField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.sharpnessField = value;
                this.RaisePropertyChanged("Sharpness");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharpnessSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sharpnessFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.sharpnessFieldSpecified = value;
                this.RaisePropertyChanged("SharpnessSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public WideDynamicRange WideDynamicRange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.wideDynamicRangeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.wideDynamicRangeField = value;
                this.RaisePropertyChanged("WideDynamicRange");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public WhiteBalance WhiteBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.whiteBalanceField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.whiteBalanceField = value;
                this.RaisePropertyChanged("WhiteBalance");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public ImagingSettingsExtension Extension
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
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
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
