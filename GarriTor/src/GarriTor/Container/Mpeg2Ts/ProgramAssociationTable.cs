/*
 * Reads the table_id byte and rejects anything but a program association section, then parses the
 * section from the following bits and copies its program-to-PID map into ProgramList.
 */
using System.Collections.Generic;

using GarriTor.Helpers;
using GarriTor.Decoder;

namespace GarriTor.Container.Mpeg2Ts
{
  public class ProgramAssociationTable : Bitstreamable
  {
    internal ProgramAssociationSection pas = null;

    public Dictionary<long, long> ProgramList = null;

    public ProgramAssociationTable(BitStreamReader bs, Mpeg2TsReaderStruct tsStruct)
				: base (bs, tsStruct)
    {
      ProgramList = new Dictionary<long, long>();
      Parse();
    }

    public override void Parse()
    {
      // The table_id must be consumed here, because the section parse starts at the next bit.
      Precondition.Evaluate(PsiConstants.GetPsiTableId(bs.NextBits(8)) == PsiTableId.ProgramAssociationSection, "<unreadable>");

      pas = new ProgramAssociationSection(bs, tsStruct);

      foreach (KeyValuePair<long, long> program in pas.ProgramNumberToPID)
        ProgramList.Add(program.Key, program.Value);
    }
  }
}
