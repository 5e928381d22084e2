using System;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// ISO/IEC 14496 -> 1 (Systems) -> Box ID: cslg
    /// <para>
    /// Proporciona el desplazamiento entre tiempos de composición y de decodificación,
    /// los desplazamientos mínimo y máximo entre ambos, y los tiempos de inicio y fin de presentación.
    /// </para>
    /// </summary>
    public class CompositionToDecodeBox : FullBox
    {
        public Int32 CompositionToDTSShift;
        public Int32 LeastDecodeToDisplayDelta;
        public Int32 GreatestDecodeToDisplayDelta;
        public Int32 DisplayStartTime;
        public Int32 DisplayEndTime;

        /// <summary>
        /// The five signed 32-bit fields are read in this fixed order, and WriteBox must emit them
        /// in the same order.
        /// </summary>
        public CompositionToDecodeBox(Box box)
            : base(box)
        {
            CompositionToDTSShift =      reader.ReadInt();
            LeastDecodeToDisplayDelta =  reader.ReadInt();
            GreatestDecodeToDisplayDelta=reader.ReadInt();
            DisplayStartTime =           reader.ReadInt();
            DisplayEndTime =             reader.ReadInt();
        }

        /// <summary>
        /// All fields start at zero until they are set before WriteBox.
        /// </summary>
        public CompositionToDecodeBox()
            : base(BoxType.cslg)
        { }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter wrt = new MP4StreamWriter();
            wrt.WriteInt(CompositionToDTSShift);
            wrt.WriteInt(LeastDecodeToDisplayDelta);
            wrt.WriteInt(GreatestDecodeToDisplayDelta);
            wrt.WriteInt(DisplayStartTime);
            wrt.WriteInt(DisplayEndTime);
            wrt.ReadFrom(hostWriter);
            return base.WriteBox(wrt);
        }
    }
}
