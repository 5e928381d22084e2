using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace GarriTor.Onvif
{
    [DebuggerStepThrough()]
    [Serializable()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class MoveOptions20 : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AbsoluteFocusOptions absoluteField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RelativeFocusOptions20 relativeField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ContinuousFocusOptions continuousField;

        [XmlElement(Order = 0)]
        public AbsoluteFocusOptions Absolute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return absoluteField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                absoluteField = value;
                RaisePropertyChanged(StringTable.Get(105212));
            }
        }

        [XmlElement(Order = 1)]
        public RelativeFocusOptions20 Relative
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return relativeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                relativeField = value;
                RaisePropertyChanged(StringTable.Get(105232));
            }
        }

        [XmlElement(Order = 2)]
        public ContinuousFocusOptions Continuous
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return continuousField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                continuousField = value;
                RaisePropertyChanged(StringTable.Get(105252));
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
