using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Xml;

namespace GarriTor.Onvif
{
    [GeneratedCode("System.Xml", "4.7.2046.0"), DebuggerStepThrough, DesignerCategory("code"), Serializable, XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class FocusConfiguration20 : INotifyPropertyChanged
    {
        [EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private AutoFocusMode autoFocusModeField;

        [EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private float defaultSpeedField;

        [EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool defaultSpeedFieldSpecified;

        [EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private float nearLimitField;

        [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private bool nearLimitFieldSpecified;

        [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private float farLimitField;

        [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private bool farLimitFieldSpecified;

        [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private FocusConfiguration20Extension extensionField;

        [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public AutoFocusMode AutoFocusMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => autoFocusModeField;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                autoFocusModeField = value;
                RaisePropertyChanged(StringTable.Get(98704));
            }
        }

        [XmlElement(Order = 1)]
        public float DefaultSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => defaultSpeedField;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                defaultSpeedField = value;
                RaisePropertyChanged(StringTable.Get(98734));
            }
        }

        [XmlIgnore]
        public bool DefaultSpeedSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => defaultSpeedFieldSpecified;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                defaultSpeedFieldSpecified = value;
                RaisePropertyChanged(StringTable.Get(98762));
            }
        }

        [XmlElement(Order = 2)]
        public float NearLimit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nearLimitField;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                nearLimitField = value;
                RaisePropertyChanged(StringTable.Get(98808));
            }
        }

        [XmlIgnore]
        public bool NearLimitSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nearLimitFieldSpecified;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                nearLimitFieldSpecified = value;
                RaisePropertyChanged(StringTable.Get(98830));
            }
        }

        [XmlElement(Order = 3)]
        public float FarLimit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => farLimitField;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                farLimitField = value;
                RaisePropertyChanged(StringTable.Get(98870));
            }
        }

        [XmlIgnore]
        public bool FarLimitSpecified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => farLimitFieldSpecified;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                farLimitFieldSpecified = value;
                RaisePropertyChanged(StringTable.Get(98890));
            }
        }

        [XmlElement(Order = 4)]
        public FocusConfiguration20Extension Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => extensionField;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                extensionField = value;
                RaisePropertyChanged(StringTable.Get(89178));
            }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => anyAttrField;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                anyAttrField = value;
                RaisePropertyChanged(StringTable.Get(86374));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
