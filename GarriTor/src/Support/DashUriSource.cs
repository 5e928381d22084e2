/*
 * Allocates and describes a packed or planar pixel frame, either over a new array or over
 * caller-supplied bytes. The Create overloads go through AllocateCore, which picks bits per pixel
 * and chroma shifts from the format, aligns the sizes and row step, sets each plane's step, and
 * calls ComputeLineOffsets for the full picture. ComputeLineOffsets can later narrow the view to a
 * sub-rectangle by recomputing each plane's start offset. ReverseScan then flips the view
 * vertically, and PrepareBuffer writes a fill pattern whose extent comes from the view's Height
 * and BlockSize.
 */
using System;
using GarriTor.Encoder;
using GarriTor.Rtsp;

namespace Support
{
	internal sealed class DashUriSource
	{
		public EighteenCodes Format;
		public uint AlignedWidth;
		public uint AlignedHeight;
		public uint Height;
		public uint BlockSize;
		public uint ShiftX;
		public uint ShiftY;
		public byte[] Output;
		public int[] LineOffsets;
		public int[] LineSteps;
		public int BitsPerPixel;
		public byte[] Spare;
		private byte[] buffer;
		private int ownsBuffer;
		private ContentTypeDeclaration.ContentTypeInfo info;

		/// <summary>
		/// Writes one 8-byte pattern per 8 columns of each row, using Height as the row pitch;
		/// every byte is row+20 except byte 1, which is column+30. It relies on Height and
		/// BlockSize having been set by ComputeLineOffsets.
		/// </summary>
		public void PrepareBuffer()
		{
			byte[] pattern = new byte[8];
			for (int row = 0; row < BlockSize; row++)
			{
				BlockMath.Fill(pattern, 0, (byte)(row + 20), 8);
				for (int column = 0; column < Height; column += 8)
				{
					pattern[1] = (byte)(column + 30);
					AacAccessUnitTool.CopyBlock<Array, Array>(pattern, 0L, buffer, row * Height + column, 8L, 218, 211);
				}
			}
		}

		public static DashUriSource Create(ref DashUriSource frame, EighteenCodes format, uint width, uint height, uint alignment)
		{
			return AllocateCore(ref frame, format, width, height, alignment, null);
		}

		public static DashUriSource Create(ref DashUriSource frame, EighteenCodes format, uint width, uint height, uint alignment, byte[] data)
		{
			return AllocateCore(ref frame, format, width, height, alignment, data);
		}

		/// <summary>
		/// Sets each plane's start offset for the view at (x, y) and returns -1 if the view falls
		/// outside the aligned size. Planar layouts store alpha (if present), then luma, then the
		/// two chroma planes, with U before V unless SwapChroma is set. For example, x=4, y=2,
		/// ShiftX=ShiftY=1 and a chroma step of 24 put the first chroma plane at its base + 2 +
		/// 1*24.
		/// </summary>
		public static int ComputeLineOffsets(DashUriSource frame, uint x, uint y, uint width, uint height)
		{
			frame.Output = frame.buffer;
			if (x + width > frame.AlignedWidth)
			{
				return -1;
			}
			if (y + height > frame.AlignedHeight)
			{
				return -1;
			}
			frame.Height = width;
			frame.BlockSize = height;
			if (((short)(int)frame.Format & BitLayout.Planar) == 0)
			{
				// In packed layouts, x is converted to a byte position with BitsPerPixel: at 24
				// bits, x=4 is byte 12.
				frame.LineOffsets[BitLayout.PackedPlane] = (int)(frame.info.Offset + (long)x * frame.BitsPerPixel / 8L + (long)y * frame.LineSteps[BitLayout.PackedPlane]);
				return 0;
			}
			int offset = frame.info.Offset;
			if (((short)(int)frame.Format & BitLayout.HasAlpha) != 0)
			{
				frame.LineOffsets[BitLayout.AlphaPlane] = (int)(offset + (long)x + (long)y * frame.LineSteps[BitLayout.AlphaPlane]);
				// Each full plane spans AlignedHeight rows of its own step, so the next plane
				// starts right after it.
				offset += (int)frame.AlignedHeight * frame.LineSteps[BitLayout.AlphaPlane];
			}
			frame.LineOffsets[BitLayout.LumaPlane] = (int)(offset + (long)x + (long)y * frame.LineSteps[BitLayout.LumaPlane]);
			offset += (int)frame.AlignedHeight * frame.LineSteps[BitLayout.LumaPlane];
			if (((short)(int)frame.Format & BitLayout.SwapChroma) != 0)
			{
				frame.LineOffsets[BitLayout.ChromaPlaneV] = offset + ((int)x >> (int)frame.ShiftX) + ((int)y >> (int)frame.ShiftY) * frame.LineSteps[BitLayout.ChromaPlaneV];
				offset += ((int)frame.AlignedHeight >> (int)frame.ShiftY) * frame.LineSteps[BitLayout.ChromaPlaneV];
				frame.LineOffsets[BitLayout.ChromaPlaneU] = offset + ((int)x >> (int)frame.ShiftX) + ((int)y >> (int)frame.ShiftY) * frame.LineSteps[BitLayout.ChromaPlaneU];
			}
			else
			{
				frame.LineOffsets[BitLayout.ChromaPlaneU] = offset + ((int)x >> (int)frame.ShiftX) + ((int)y >> (int)frame.ShiftY) * frame.LineSteps[BitLayout.ChromaPlaneU];
				offset += ((int)frame.AlignedHeight >> (int)frame.ShiftY) * frame.LineSteps[BitLayout.ChromaPlaneU];
				frame.LineOffsets[BitLayout.ChromaPlaneV] = offset + ((int)x >> (int)frame.ShiftX) + ((int)y >> (int)frame.ShiftY) * frame.LineSteps[BitLayout.ChromaPlaneV];
			}
			return 0;
		}

		/// <summary>
		/// Points each plane at the last row of the view and negates its step, so walking forward
		/// visits rows bottom-up. Chroma planes have BlockSize &gt;&gt; ShiftY rows. A second call
		/// restores the offsets and steps.
		/// </summary>
		public static void ReverseScan(DashUriSource frame)
		{
			frame.LineOffsets[BitLayout.LumaPlane] += ((int)frame.BlockSize - 1) * frame.LineSteps[BitLayout.LumaPlane];
			frame.LineSteps[BitLayout.LumaPlane] = -frame.LineSteps[BitLayout.LumaPlane];
			frame.LineOffsets[BitLayout.ChromaPlaneU] += (((int)frame.BlockSize >> (int)frame.ShiftY) - 1) * frame.LineSteps[BitLayout.ChromaPlaneU];
			frame.LineSteps[BitLayout.ChromaPlaneU] = -frame.LineSteps[BitLayout.ChromaPlaneU];
			frame.LineOffsets[BitLayout.ChromaPlaneV] += (((int)frame.BlockSize >> (int)frame.ShiftY) - 1) * frame.LineSteps[BitLayout.ChromaPlaneV];
			frame.LineSteps[BitLayout.ChromaPlaneV] = -frame.LineSteps[BitLayout.ChromaPlaneV];
			frame.LineOffsets[BitLayout.AlphaPlane] += ((int)frame.BlockSize - 1) * frame.LineSteps[BitLayout.AlphaPlane];
			frame.LineSteps[BitLayout.AlphaPlane] = -frame.LineSteps[BitLayout.AlphaPlane];
		}

		public static void Cleanup(DashUriSource frame)
		{
		}

		/// <summary>
		/// Returns null for an alignment that isn't a power of two or for an unlisted format; an
		/// alignment of 0 is treated as 1.
		/// </summary>
		internal static DashUriSource AllocateCore(ref DashUriSource frame, EighteenCodes format, uint width, uint height, uint alignment, byte[] data)
		{
			if (alignment == 0u)
			{
				alignment = 1u;
			}
			// x & (x-1) is zero only for powers of two: 8 passes, but 12 gives 8 and is rejected.
			if ((alignment & alignment - 1u) != 0u)
			{
				Cleanup(frame);
				return null;
			}
			uint bitsPerPixel;
			switch (format)
			{
			case EighteenCodes.Value1:
			case EighteenCodes.Value3:
				bitsPerPixel = 24u;
				break;
			case EighteenCodes.Value2:
			case EighteenCodes.Value9:
			case EighteenCodes.Value10:
			case EighteenCodes.Value11:
				bitsPerPixel = 32u;
				break;
			case EighteenCodes.Value4:
			case EighteenCodes.Value5:
			case EighteenCodes.Value6:
			case EighteenCodes.Value7:
			case EighteenCodes.Value8:
			case EighteenCodes.Value12:
			case EighteenCodes.Value13:
			case (EighteenCodes)259:
			case (EighteenCodes)770:
				bitsPerPixel = 16u;
				break;
			case EighteenCodes.Value258:
			case EighteenCodes.Value260:
			case EighteenCodes.Value769:
			case EighteenCodes.Value771:
				bitsPerPixel = 12u;
				break;
			default:
				Cleanup(frame);
				return null;
			}
			// The 12-bit formats halve chroma in both directions, so sizes are rounded up to even
			// values.
			uint shiftX;
			uint shiftY;
			switch (format)
			{
			case EighteenCodes.Value258:
			case EighteenCodes.Value260:
			case EighteenCodes.Value769:
			case EighteenCodes.Value771:
				shiftX = 1u;
				shiftY = 1u;
				break;
			default:
				shiftX = 0u;
				shiftY = 0u;
				break;
			}
			int mask = (1 << (int)shiftX) - 1;
			// With shift 1, the mask is 1, so a width of 33 becomes (33+1) & ~1 = 34.
			uint alignedWidth = (uint)((long)width + mask & ~mask);
			mask = (1 << (int)shiftY) - 1;
			uint alignedHeight = (uint)((long)height + mask & ~mask);
			// Planar rows hold one byte per pixel for luma, while packed rows hold BitsPerPixel/8
			// bytes each. For example, 24 bits at width 10 gives 30 bytes, and alignment 16 rounds
			// that to 32.
			uint stride = ((short)(int)format & BitLayout.Planar) != 0 ? alignedWidth : bitsPerPixel * alignedWidth / 8u;
			stride = stride + alignment - 1u & ~(alignment - 1u);
			frame = new DashUriSource();
			frame.info.ReferenceCount = 1;
			frame.buffer = data;
			if (data == null)
			{
				// A planar frame of 34x18 at 12 bits takes 18*34*12/8 = 918 bytes.
				frame.buffer = new byte[(long)(((short)(int)format & BitLayout.Planar) != 0 ? alignedHeight * alignedWidth * bitsPerPixel / 8u : alignedHeight * stride)];
				frame.ownsBuffer = 1;
				frame.info.Offset = 0;
			}
			frame.Output = frame.buffer;
			frame.Format = format;
			frame.AlignedWidth = alignedWidth;
			frame.AlignedHeight = alignedHeight;
			frame.ShiftX = shiftX;
			frame.ShiftY = shiftY;
			frame.BitsPerPixel = (int)bitsPerPixel;
			// Alpha and luma share the full step, and chroma steps are shifted by ShiftX: 48
			// becomes 24.
			frame.LineSteps[BitLayout.LumaPlane] = frame.LineSteps[BitLayout.AlphaPlane] = (int)stride;
			frame.LineSteps[BitLayout.ChromaPlaneU] = frame.LineSteps[BitLayout.ChromaPlaneV] = (int)stride >> (int)shiftX;
			if (ComputeLineOffsets(frame, 0u, 0u, width, height) != 0)
			{
				Cleanup(frame);
				return null;
			}
			return frame;
		}

		public DashUriSource()
		{
			info = new ContentTypeDeclaration.ContentTypeInfo();
			// The arrays are indexed by the BitLayout plane constants.
			LineOffsets = new int[4];
			LineSteps = new int[4];
		}
	}
}
