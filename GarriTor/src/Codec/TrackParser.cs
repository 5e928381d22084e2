/*
 * Holds a track's info, its content encoding and any codec data from its compression settings.
 * ParseContentEncodings walks ContentEncodings, then each ContentEncoding and its
 * ContentCompression children. It maps algorithm 0 to Zlib and 3 to HeaderStripping, and stores
 * the ContentCompSettings bytes in CodecData. Encoding starts as None and stays so when there are
 * no encodings or the algorithm is another value.
 */
using GarriTor.MP4Toolkit;
using GarriTor.Decoder;
using GarriTor.Container;
using GarriTor;

namespace Codec {
  internal sealed class TrackParser {
    public byte[] CodecData;
    TrackInfo info;
    TrackEncoding encoding;

    public TrackParser() {
      Encoding = TrackEncoding.None;
    }

    public TrackInfo Info {
      get {
        return info;
      }
      set {
        info = value;
      }
    }

    public TrackEncoding Encoding {
      get {
        return encoding;
      }
      set {
        encoding = value;
      }
    }

    // parse content encodings
    internal void ParseContentEncodings(ElementBox parent) {
      ElementBox encodings = parent.FindChild<MasterElement>(ElementType.ContentEncodings);
      if (encodings != null) {
        foreach (ElementBox encodingEntry in (encodings as MasterElement).Children) {
          if ((encodingEntry as ElementBox).Element.Kind == ElementType.ContentEncoding) {
            foreach (ElementBox compression in (encodingEntry as ElementBox).Children) {
              if ((compression as ElementBox).Element.Kind == ElementType.ContentCompression) {
                foreach (ElementBox setting in (compression as ElementBox).Children) {
                  if ((setting as ElementBox).Element.Kind == ElementType.ContentCompAlgo) {
                    TimestampReader algo = setting as TimestampReader;
                    // Each match overwrites the last, so with several encodings the final
                    // algorithm and settings seen win.
                    if (algo.Timestamp == 0) Encoding = TrackEncoding.Zlib;
                    else if (algo.Timestamp == 3) Encoding = TrackEncoding.HeaderStripping;
                  }

                  if ((setting as ElementBox).Element.Kind == ElementType.ContentCompSettings) {
                    CodecData = (setting as DataBox).Data;
                  }
                }
              }
            }
          }
        }
      }
    }
  }
}
