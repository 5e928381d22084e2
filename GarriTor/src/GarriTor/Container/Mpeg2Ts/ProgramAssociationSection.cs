/*
 * Parses the body of a program association section once the caller has consumed the table_id byte:
 * the shared header through the base class, then the stream id, version fields, the program-to-PID
 * entries and the trailing CRC.
 */
using System.Collections.Generic;

using GarriTor.Helpers;
using GarriTor.Decoder;

namespace GarriTor.Container.Mpeg2Ts
{
  public class ProgramAssociationSection : SectionBase
  {
    public Dictionary<long, long> ProgramNumberToPID { get; set; }

    public long TransportStreamId { get; set; }

    public ProgramAssociationSection(BitStreamReader bs, Mpeg2TsReaderStruct tsStruct)
				: base(bs, tsStruct)
    {
      ProgramNumberToPID = new Dictionary<long, long>();
      Parse();
    }

    public override void Parse()
    {
      base.Parse();

      TransportStreamId = bs.NextBits(16);
      bs.NextBits(2);
      VersionNumber = bs.NextBits(5);
      CurrentNextIndicator = bs.NextBit();
      SectionNumber = bs.NextBits(8);
      LastSectionNumber = bs.NextBits(8);
      // Program entries fill the section after the 5 header bytes, up to the 4 CRC bytes, 4 bytes each ...
      long entryCount = (SectionLength - 9) / 4;
      for (long n = 0; n < entryCount; n++)
      {
        long programNumber = bs.NextBits(16);
        bs.NextBits(3);
        long pid = bs.NextBits(13);
        // The indexer overwrites, so a repeated program number keeps its last PID.
        ProgramNumberToPID[programNumber] = pid;
      }

      CRC32 = bs.NextBits(32);
    }
  }
}
