using GarriTor.Helpers;
using GarriTor.Decoder;


namespace GarriTor.Container.Mpeg2Ts
{
  public abstract class SectionBase : Bitstreamable
  {
    public bool SectionSyntaxIndicator { get; set; }

    public long SectionLength { get; set; }

    public long VersionNumber { get; set; }

    public bool CurrentNextIndicator { get; set; }

    public long SectionNumber { get; set; }

    public long LastSectionNumber { get; set; }

    public long CRC32 { get; set; }

    protected SectionBase(BitStreamReader bs, Mpeg2TsReaderStruct tsStruct)
				: base (bs, tsStruct)
    {
    }

    /// <summary>
    /// Expects the table id byte to be already read; the table classes check it before building a
    /// section.
    /// </summary>
    public override void Parse()
    {
      // Common objects of section tables ...

      SectionSyntaxIndicator = bs.NextBit();
      // The '0' bit and two reserved bits.
      bs.NextBits(3);
      // Counts the bytes after this field, up to and including the 4 CRC bytes.
      SectionLength = bs.NextBits(12);
      // Max. length of section shall not exceed 1021 bytes, otherwise invalid ...
      Precondition.Evaluate(SectionLength <= 1021, "<unreadable>");
    }
  }
}
