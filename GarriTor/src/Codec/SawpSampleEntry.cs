/*
 * Audio sample entry typed sawp, adding nothing beyond AudioSampleEntry.
 */
using GarriTor.MP4Toolkit;

namespace Codec {
  internal sealed class SawpSampleEntry : AudioSampleEntry {
    public SawpSampleEntry(Box box)
      : base(box) {
    }
    public SawpSampleEntry()
      : base(BoxType.sawp) {
    }
  }
}
