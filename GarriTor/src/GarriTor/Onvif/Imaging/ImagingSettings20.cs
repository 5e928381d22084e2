using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;

namespace GarriTor.Onvif
{
    [GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
    [DebuggerStepThroughAttribute()]
    [Serializable()]
    public class ImagingSettings20 : System.ComponentModel.INotifyPropertyChanged
    {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BacklightCompensation20 backlightCompensationField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float brightnessField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool brightnessFieldSpecified;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float colorSaturationField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool colorSaturationFieldSpecified;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float contrastField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool contrastFieldSpecified;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Exposure20 exposureField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FocusConfiguration20 focusField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IrCutFilterMode irCutFilterField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool irCutFilterFieldSpecified;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float sharpnessField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool sharpnessFieldSpecified;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private WideDynamicRange20 wideDynamicRangeField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private WhiteBalance20 whiteBalanceField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ImagingSettingsExtension20 extensionField;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [field: EditorBrowsable(EditorBrowsableState.Never)]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [XmlElementAttribute(Order = 0)]
        public BacklightCompensation20 BacklightCompensation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.backlightCompensationField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.backlightCompensationField = value;
                this.RaisePropertyChanged("BacklightCompensation");
            }
        }
        
        [XmlElementAttribute(Order = 1)]
        public float Brightness {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.brightnessField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.brightnessField = value;
                this.RaisePropertyChanged("Brightness");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool BrightnessSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.brightnessFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.brightnessFieldSpecified = value;
                this.RaisePropertyChanged("BrightnessSpecified");
            }
        }
        
        [XmlElementAttribute(Order = 2)]
        public float ColorSaturation {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.colorSaturationField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.colorSaturationField = value;
                this.RaisePropertyChanged("ColorSaturation");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ColorSaturationSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.colorSaturationFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.colorSaturationFieldSpecified = value;
                this.RaisePropertyChanged("ColorSaturationSpecified");
            }
        }
        
        [XmlElementAttribute(Order = 3)]
        public float Contrast {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.contrastField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.contrastField = value;
                this.RaisePropertyChanged("Contrast");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ContrastSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.contrastFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.contrastFieldSpecified = value;
                this.RaisePropertyChanged("ContrastSpecified");
            }
        }
        
        [XmlElementAttribute(Order = 4)]
        public Exposure20 Exposure {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.exposureField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.exposureField = value;
                this.RaisePropertyChanged("Exposure");
            }
        }
        
        [XmlElementAttribute(Order = 5)]
        public FocusConfiguration20 Focus {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.focusField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.focusField = value;
                this.RaisePropertyChanged("Focus");
            }
        }
        
        [XmlElementAttribute(Order = 6)]
        public IrCutFilterMode IrCutFilter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.irCutFilterField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.irCutFilterField = value;
                this.RaisePropertyChanged("IrCutFilter");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool IrCutFilterSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.irCutFilterFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.irCutFilterFieldSpecified = value;
                this.RaisePropertyChanged("IrCutFilterSpecified");
            }
        }
        
        [XmlElementAttribute(Order = 7)]
        public float Sharpness {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.sharpnessField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.sharpnessField = value;
                this.RaisePropertyChanged("Sharpness");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SharpnessSpecified {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.sharpnessFieldSpecified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.sharpnessFieldSpecified = value;
                this.RaisePropertyChanged("SharpnessSpecified");
            }
        }
        
        [XmlElementAttribute(Order = 8)]
        public WideDynamicRange20 WideDynamicRange {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.wideDynamicRangeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.wideDynamicRangeField = value;
                this.RaisePropertyChanged("WideDynamicRange");
            }
        }
        
        [XmlElementAttribute(Order = 9)]
        public WhiteBalance20 WhiteBalance {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.whiteBalanceField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.whiteBalanceField = value;
                this.RaisePropertyChanged("WhiteBalance");
            }
        }
        
        [XmlElementAttribute(Order = 10)]
        public ImagingSettingsExtension20 Extension {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.extensionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        
        [XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.anyAttrField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
