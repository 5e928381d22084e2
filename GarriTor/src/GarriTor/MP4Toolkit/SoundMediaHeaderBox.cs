using System;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// this box contains a header for audio media
    /// </summary>
    public class SoundMediaHeaderBox : FullBox
    {
        /// <summary>
        /// this value places monaural sound; 0 is normal (center), values are larger than 0
        /// is placed on the right and values smaller than zero is placed on the left
        /// </summary>
        public ushort Balance;
        /// <summary>
        /// reserved
        /// </summary>
        public ushort reserved;
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="box">primary box</param>
        public SoundMediaHeaderBox(Box box)
            : base(box)
        {
            ReadDebugData();
            // Balance and reserved are each 16 bits, read in the same order WriteBox writes them.
            Balance = chu.ReadUShort();
            reserved = chu.ReadUShort();
            VerifyDebugData();
        }
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="Version">Version</param>
        public SoundMediaHeaderBox(byte Version)
            : base(BoxType.smhd, Version, 0)
        { }
        /// <summary>
        /// packs box data
        /// </summary>
        /// <param name="hostWriter">host writer</param>
        /// <returns>packed data</returns>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();
            writer.WriteUShort(Balance);
            // Reserved is always written as 0, so a nonzero value read into the reserved field is
            // not kept on write.
            writer.WriteUShort(0);
            writer.ReadFrom(hostWriter);
            return base.WriteBox(writer);
        }
    }
}
