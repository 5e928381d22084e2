/*
 * Parses and writes an RTP hint sample entry. After the common sample entry fields come a hint
 * track version, the highest compatible version and a maximum packet size. Inside an hnti box that
 * sits under udta, the body is passed over instead of parsed, leaving both versions at their
 * default of 1.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class RtpHintSampleEntry : SampleEntry
    {
        #region Fields

        public ushort HighestCompatibleVersion;
        public ushort HintTrackVersion;
        public uint MaxPacketSize;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtpHintSampleEntry(Box box) : base(box)
        {
            HighestCompatibleVersion = 1;
            HintTrackVersion = 1;
            ReadDebugData();
            if (Parent != null && Parent.BoxType == BoxType.hnti)
            {
                if (Parent.Parent != null && Parent.Parent.BoxType == BoxType.udta)
                {
                    Skip();
                    return;
                }
            }
            // The read order matches WriteBox: two 2-byte versions, then the 4-byte packet size.
            HintTrackVersion = streamReader.ReadUShort();
            HighestCompatibleVersion = streamReader.ReadUShort();
            MaxPacketSize = streamReader.ReadUnsignedInt32();
            VerifyDebugData();
        }

        #endregion

        #region Properties

        public override long ContentSize
        {
            // The 8 bytes of base fields plus 2 + 2 + 4 give 16 bytes in all.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.ContentSize + 2 + 2 + 4; }
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUShort(HintTrackVersion);
            streamWriter.WriteUShort(HighestCompatibleVersion);
            streamWriter.WriteUnsignedInt32(MaxPacketSize);
        }

        #endregion
    }
}
