namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Reads a colour parameter box; the three indices are filled when the type is "nclc" or
    /// "nclx", and otherwise stay zero.
    /// </summary>
    public class ColorParameterBox : Box
    {
        public string ColorParameterType;
        public ushort MatrixIndex;
        public ushort PrimariesIndex;
        public ushort TransferFunctionIndex;

        public ColorParameterBox(Box box)
            : base(box)
        {
            ColorParameterType = "NONE";
            ColorParameterType = streamReader.ReadZeroTerminatedUTF8Safe(4);
            if (ColorParameterType == "nclc" || ColorParameterType == "nclx")
            {
                // Field order on disk is primaries, transfer function, matrix, which differs from
                // the declaration order above.
                PrimariesIndex = streamReader.ReadUShort();
                TransferFunctionIndex = streamReader.ReadUShort();
                MatrixIndex = streamReader.ReadUShort();
            }
            // The rest (the full-range byte of nclx, or an ICC profile) is passed over.
            Skip();
        }
    }
}
