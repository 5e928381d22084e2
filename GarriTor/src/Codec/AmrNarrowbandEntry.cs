/*
 * Audio sample entry typed samr, adding nothing beyond AudioSampleEntry.
 */
using GarriTor.MP4Toolkit;

namespace Codec {
  internal sealed class AmrNarrowbandEntry : AudioSampleEntry {
    public AmrNarrowbandEntry(Box box)
      : base(box) {
    }
    public AmrNarrowbandEntry()
      : base(BoxType.samr) {
    }
  }
}
