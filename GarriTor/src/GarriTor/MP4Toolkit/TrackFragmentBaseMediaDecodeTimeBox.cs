/*
 * Holds a base media decode time as a raw UInt64 in FullBox.MediaDecodeTime. It is read with a
 * width chosen by Version and written back with that same width.
 */
using System;

namespace GarriTor.MP4Toolkit
{
    public class TrackFragmentBaseMediaDecodeTimeBox : FullBox
    {
        public TrackFragmentBaseMediaDecodeTimeBox()
            : base(BoxType.tfdt, 0, 0)
        {

        }

        public TrackFragmentBaseMediaDecodeTimeBox(byte Version, uint Flags)
            : base(BoxType.tfdt, Version, Flags)
        {

        }

        public TrackFragmentBaseMediaDecodeTimeBox(Box box)
            : base(box)
        {
            ReadDebugData();
            if (Version == 1)
            {
                MediaDecodeTime = reader.ReadUint64();
            }
            else
            {
                MediaDecodeTime = reader.ReadUint();
            }
            VerifyDebugData();
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();
            if (Version == 1)
            {
                writer.WriteUint64(MediaDecodeTime);
            }
            else
            {
                // Version 0 keeps only the low 32 bits, so a decode time of 0x100000005 is written
                // as 5.
                writer.WriteUint((uint)MediaDecodeTime);
            }

            // The fields go before hostWriter's content, and FullBox.WriteBox then puts version
            // and flags ahead of both.
            writer.ReadFrom(hostWriter);

            return base.WriteBox(writer);
        }
    }
}
