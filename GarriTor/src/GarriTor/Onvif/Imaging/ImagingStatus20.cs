using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace GarriTor.Onvif
{
    [Serializable()]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingStatus20 : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FocusStatus20 focusStatus20Field;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ImagingStatus20Extension extensionField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public FocusStatus20 FocusStatus20
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return focusStatus20Field;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                focusStatus20Field = value;
                RaisePropertyChanged(StringTable.Get(105162));
            }
        }

        [XmlElement(Order = 1)]
        public ImagingStatus20Extension Extension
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
                RaisePropertyChanged(StringTable.Get(89178));
            }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return anyAttrField;
            }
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
            PropertyChangedEventHandler propertyChangedEventHandler = PropertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
