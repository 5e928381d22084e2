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
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [DesignerCategory("code")]
    [Serializable()]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    public class AbsoluteFocusOptions : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private FloatRange positionField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private FloatRange speedField;

        [XmlElement(Order = 0)]
        public FloatRange Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return positionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                positionField = value;
                RaisePropertyChanged(StringTable.Get(88118));
            }
        }

        [XmlElement(Order = 1)]
        public FloatRange Speed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return speedField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                speedField = value;
                RaisePropertyChanged(StringTable.Get(93412));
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
