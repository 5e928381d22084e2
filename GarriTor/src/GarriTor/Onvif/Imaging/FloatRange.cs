using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace GarriTor.Onvif.Imaging
{
#if ONVIF_DUPLICATE_COPY // not built: the copy in Device/PTZSpaces.cs is built
    [Serializable()]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [DebuggerStepThrough()]
    public class FloatRange : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float minField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float maxField;

        [XmlElement(Order = 0)]
        public float Min
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return minField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                minField = value;
                RaisePropertyChanged(StringTable.Get(87276));
            }
        }

        [XmlElement(Order = 1)]
        public float Max
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return maxField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                maxField = value;
                RaisePropertyChanged(StringTable.Get(87286));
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
#endif
}
