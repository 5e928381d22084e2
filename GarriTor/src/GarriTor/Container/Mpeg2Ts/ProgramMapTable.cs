/*
 * Reads the table_id byte and requires it to name a program map section, then parses that section
 * from the next bit into pms.
 */
using GarriTor.Helpers;
using GarriTor.Decoder;

namespace GarriTor.Container.Mpeg2Ts
{
  public class ProgramMapTable : Bitstreamable
  {
    internal ProgramMapSection pms = null;

    public ProgramMapTable(BitStreamReader bs, Mpeg2TsReaderStruct tsStruct)
				: base (bs, tsStruct)
    {
      Parse();
    }

    public override void Parse()
    {
      Precondition.Evaluate(PsiConstants.GetPsiTableId(bs.NextBits(8)) == PsiTableId.ProgramMapSection, "<unreadable>");

      pms = new ProgramMapSection(bs, tsStruct);
    }
  }
}
