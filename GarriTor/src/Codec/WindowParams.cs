/*
 * Holds five Int32 and two Single window settings with no constructor or checks, so every field
 * starts at zero until set.
 */
using System;
using GarriTor;
using GarriTor.Rtsp;
using GarriTor.Decoder;

namespace Codec
{
		internal sealed class WindowParams
		{
				internal Int32 Width;
				internal Int32 Height;
				internal Int32 Depth;
				internal Int32 Stride;
				internal Single Scale;
				internal Int32 Offset;
				internal Single Ratio;
		}
}
