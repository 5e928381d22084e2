/*
 * Holds the payload of an AMR decoder configuration box: a four-character vendor, decoder version,
 * mode set, mode change period and frames per sample. Both constructors set defaults first. The
 * box-based constructor then overwrites every field from the box's reader. WriteBox emits the same
 * fields in the same order before handing the content to the base box.
 */
using GarriTor.MP4Toolkit;

namespace Codec {
  internal sealed class AmrDecoderConfigBox : Box {
    public string Vendor; // vendor (4 characters)
    public byte DecoderVersion; // decoder version
    public ushort ModeSet; // mode set
    public byte ModeChangePeriod; // mode change period
    public byte FramesPerSample; // frames per sample

    public AmrDecoderConfigBox(Box box)
      : base(box) {
      Vendor = Factory.Ⴄ(typeof(DescriptorTypes.ModeType), 1, typeof(DescriptorTypes.ModeTypeMarker), 512648987);
      ModeSet = 33279;
      // These defaults only survive in the parameterless constructor, since each one is read again
      // just below.
      FramesPerSample = 1;

      // Vendor comes in as a packed uint and is turned into its text form, so exactly 4 bytes are
      // consumed.
      uint vendorCode = cia.ReadUint();
      Vendor = Utility.CreateStringFromTypeValue(vendorCode);
      DecoderVersion = cia.ReadByte();
      ModeSet = cia.ReadUShort();
      ModeChangePeriod = cia.ReadByte();
      FramesPerSample = cia.ReadByte();
    }

    public AmrDecoderConfigBox()
      : base(BoxType.damr) {
      Vendor = Factory.Ⴄ(typeof(DataBox), 1, typeof(CodecDescriptor), 512648987);
      ModeSet = 33279;
      FramesPerSample = 1;
    }

    public override MP4StreamWriter WriteBox(MP4StreamWriter writer) {
      MP4StreamWriter content = new MP4StreamWriter();
      // Vendor is written as exactly 4 characters to mirror the uint it was read from.
      content.WriteString(Vendor, 4);
      content.WriteByte(DecoderVersion);
      content.WriteUShort(ModeSet);
      content.WriteByte(ModeChangePeriod);
      content.WriteByte(FramesPerSample);
      content.ReadFrom(writer);
      return base.WriteBox(content);
    }
  }
}
