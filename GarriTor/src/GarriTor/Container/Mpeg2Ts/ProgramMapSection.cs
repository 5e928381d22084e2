/*
 * Parses a program map section after its table_id byte: the shared header, the program fields and
 * PCR PID, then one StreamDescriptor per elementary stream until the remaining count runs out,
 * then the CRC. After parsing, StreamTypeV, ElementaryPid and EsInfoLength hold only the last
 * entry's values, while each entry's values are kept in Descriptors.
 */
using System.Collections.Generic;

using GarriTor.Helpers;
using GarriTor.Decoder;

namespace GarriTor.Container.Mpeg2Ts
{
  class ProgramMapSection : SectionBase
  {
    public long PcrPid { get; set; }

    public long ProgramInfoLength { get; set; }

    public long ProgramNumber { get; set; }

    public List<StreamDescriptor> Descriptors = null;

    public long StreamTypeV { get; set; }

    public long ElementaryPid { get; set; }

    public long EsInfoLength { get; set; }

    public ProgramMapSection(BitStreamReader bs, Mpeg2TsReaderStruct tsStruct)
      : base(bs, tsStruct)
    {
      Descriptors = new List<StreamDescriptor>();
      Parse();
    }

    public override void Parse()
    {
      base.Parse();

      long posStart = bs.Position;
      ProgramNumber = bs.NextBits(16);
      bs.NextBits(2);
      VersionNumber = bs.NextBits(5);
      CurrentNextIndicator = bs.NextBit();
      SectionNumber = bs.NextBits(8);
      LastSectionNumber = bs.NextBits(8);
      bs.NextBits(3);
      PcrPid = bs.NextBits(13);
      bs.NextBits(4);
      ProgramInfoLength = bs.NextBits(12);
      // This is the count left for the stream loop: the section length minus the program info, the
      // 4 CRC bytes and whatever was read since posStart.
      long bitLengthLeft = SectionLength - ProgramInfoLength - 4 - GetPositionDeltaRelativeTo(posStart);
      if (ProgramInfoLength > 0)
      {
        int n;
        // Program-level descriptors are skipped one byte at a time and are not kept.
        for (n = 0; n < ProgramInfoLength; n++)
        {
          bs.NextBits(8);
          continue;
        }
      }
      while (bitLengthLeft > 0)
      {
        StreamDescriptor desc = new StreamDescriptor();
        StreamTypeV = bs.NextBits(8);
        bs.NextBits(3);
        ElementaryPid = bs.NextBits(13);
        // The stream type and PID take 3 bytes, and the ES info length field below takes 2 more.
        bitLengthLeft -= 3;
        desc.StreamType = (TsStreamType)StreamTypeV;
        desc.ElementaryPid = ElementaryPid;
        bs.NextBits(4);
        EsInfoLength = bs.NextBits(12);
        bitLengthLeft -= 2;
        // Rejects ES info that is longer than what remains of the section.
        Precondition.Evaluate(EsInfoLength <= bitLengthLeft, "ES info length exceeds section length");
        if (EsInfoLength > 0)
        {
          desc.ElementaryInfo = bs.GetBuffer(EsInfoLength);
          bitLengthLeft -= EsInfoLength;
        }
        Descriptors.Add(desc);
      }
      CRC32 = bs.NextBits(32);
    }
  }
}
