using System;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// If QuickTime ‘nclc’ parameter type is present, indicates the colour primaries, 
    /// transfer function and matrix, respectively, used in constructing the referenced visual samples.
    /// If multiple ColourInformationBox boxes are associated with a visual sample entry,
    /// the last one using parameter type ‘nclc’ shall be used. In the absence of a Colour Information box,
    /// or the last box using parameter type ‘nclc’,
    /// for image colour processing by the player, all parameters of the ‘nclc’ type are specified as being unknown.
    /// </summary>
    public class ColorParameterBox : Box
    {
        public string ColorParameterType = "nclc";
        public UInt16 PrimariesIndex;
        public UInt16 TransferFunctionIndex;
        public UInt16 MatrixIndex;
        public ColorParameterBox(Box box)
            : base(box)
        {
            // Only the 'nclc' parameter type is decoded; for any other four-character type the
            // three index fields keep their default of zero.
            ColorParameterType = reader.ReadZeroTerminatedUTF8Safe(4);
            if (ColorParameterType == "nclc")
            {
                PrimariesIndex = reader.ReadUShort();
                TransferFunctionIndex = reader.ReadUShort();
                MatrixIndex = reader.ReadUShort();
            }
            // The rest of another type's payload (the full-range byte of 'nclx', an ICC profile)
            // is passed over.
            Skip();
        }
    }
}
