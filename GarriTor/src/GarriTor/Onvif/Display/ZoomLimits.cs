namespace GarriTor.Onvif.Display
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System;
#if ONVIF_DUPLICATE_COPY // not built: the copy in Media2/FileOnvifSchema.Media.Type.Media2.Ver20.Schema.cs is built
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class ZoomLimits : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Space1DDescription rangeField;
        [XmlElement(Order = 0)]
        public Space1DDescription Range
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.rangeField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.rangeField = value;
                this.RaisePropertyChanged(StringTable.Get(95954));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
#endif
}
