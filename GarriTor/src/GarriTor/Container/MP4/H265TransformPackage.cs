/*
 * Pairs a list of byte media buffers with a list of H265 NAL units, both created empty so callers
 * can append directly.
 */
using GarriTor.Decoder;
using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    public class H265TransformPackage
    {
        public H265TransformPackage() : base()
        {
            FrameData = new List<MediaBuffer<byte>>();
            ParameterSet = new List<H265NalUnit>();
        }

        public List<MediaBuffer<byte>> FrameData;

        public List<H265NalUnit> ParameterSet;
    }
}
