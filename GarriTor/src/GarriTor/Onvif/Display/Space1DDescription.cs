namespace GarriTor.Onvif.Display
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System;
#if ONVIF_DUPLICATE_COPY // not built: the copy in Device/PTZSpaces.cs is built
    [Serializable]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [DesignerCategory("code")]
    public class Space1DDescription : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string uRIField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private FloatRange xRangeField;
        [XmlElement(DataType = "anyURI", Order = 0)]
        public string URI
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.uRIField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.uRIField = value;
                this.RaisePropertyChanged(StringTable.Get(92970));
            }
        }
        [XmlElement(Order = 1)]
        public FloatRange XRange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.xRangeField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.xRangeField = value;
                this.RaisePropertyChanged(StringTable.Get(92980));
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
