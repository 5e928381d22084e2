using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace GarriTor.Onvif
{
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class RelativeFocusOptions20 : INotifyPropertyChanged
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FloatRange distanceField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private FloatRange speedField;

        [XmlElement(Order = 0)]
        public FloatRange Distance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return distanceField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                distanceField = value;
                RaisePropertyChanged(StringTable.Get(105192));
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
