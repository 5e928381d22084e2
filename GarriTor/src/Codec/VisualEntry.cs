/*
 * Visual sample entry of a caller-chosen box type whose Parse runs the base parse, then a
 * debug-data check, and returns the base result.
 */
using GarriTor.MP4Toolkit;


namespace Codec {
  internal sealed class VisualEntry : VisualSampleEntry {
    public VisualEntry(Box box)
      : base(box) {
    }

    public VisualEntry(BoxType type)
      : base(type) {
    }

    public override bool Parse() {
      bool result = base.Parse();
      VerifyDebugData(DebugHelper.Ⴈ(6L, 8, 2114968325));
      return result;
    }
  }
}
