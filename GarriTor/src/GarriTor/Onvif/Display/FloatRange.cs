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
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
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
                return this.minField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.minField = value;
                this.RaisePropertyChanged(StringTable.Get(87276));
            }
        }
        [XmlElement(Order = 1)]
        public float Max
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.maxField;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.maxField = value;
                this.RaisePropertyChanged(StringTable.Get(87286));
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
