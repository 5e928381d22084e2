/*
 * Declares two planar picture buffer types. They differ only in the format they pass to the base
 * constructor, Yuv420 or Yv12, and each requires exactly three planes.
 */
using System;
using System.Collections.Generic;
using GarriTor.Helpers;

namespace GarriTor
{
    public class Yuv420PictureMediaBuffer : PlanarPictureMediaBuffer
    {
        public Yuv420PictureMediaBuffer(Int32 width, Int32 height, OffsetBuffer<Byte> inputBuffer,
                                        IDictionary<PlanarName, PlanarInformation> planarInfo)
            : base(PictureFormat.Yuv420, width, height, inputBuffer, planarInfo)
        {
            // The check on the plane count runs only after the base constructor has already
            // processed the buffer and plane map.
            Precondition.Evaluate(planarInfo.Count == 3);
        }
    }

    public class Yv12PictureMediaBuffer : PlanarPictureMediaBuffer
    {
        public Yv12PictureMediaBuffer(Int32 width, Int32 height, OffsetBuffer<Byte> inputBuffer,
                                      IDictionary<PlanarName, PlanarInformation> planarInfo)
            : base(PictureFormat.Yv12, width, height, inputBuffer, planarInfo)
        {
            // Same three-plane requirement, checked after the base constructor has run.
            Precondition.Evaluate(planarInfo.Count == 3);
        }
    }
}
