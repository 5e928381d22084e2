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
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class Vector1D : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private float xField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string spaceField;
        [XmlAttribute]
        public float x
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.xField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.xField = value;
                this.RaisePropertyChanged(StringTable.Get(88168));
            }
        }
        [XmlAttribute(DataType = "anyURI")]
        public string space
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.spaceField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.spaceField = value;
                this.RaisePropertyChanged(StringTable.Get(88180));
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
