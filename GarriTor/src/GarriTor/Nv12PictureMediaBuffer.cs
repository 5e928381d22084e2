/*
 * An NV12 planar picture, built by the base class from the given dimensions, buffer and plane
 * layout.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GarriTor.Helpers;

namespace GarriTor
{
	public class Nv12PictureMediaBuffer : PlanarPictureMediaBuffer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Nv12PictureMediaBuffer(
			int width,
			int height,
			OffsetBuffer<byte> inputBuffer,
			IDictionary<PlanarName, PlanarInformation> planarInfo)
			: base(PictureFormat.Nv12, width, height, inputBuffer, planarInfo)
		{
			// Checked after the base constructor has run; NV12 needs exactly two planes, Y and the
			// interleaved UV plane.
			Precondition.Evaluate(planarInfo.Count == 2, @"Stage 1: NV12 buffers are assumed to cover Y and packed UV planes. Must have 2 planar definitions");
		}
	}
}
