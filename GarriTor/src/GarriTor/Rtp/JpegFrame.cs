/*
 * Rebuilds a JPEG image from RTP JPEG packets. RtpJpegMainHeader decodes the 8-byte main header.
 * JpegFrame.AddPacket reads the restart header when the type has one and, on the first fragment,
 * takes quantization tables from the payload or computes them from Q, then passes the packet to
 * RtpFrame. GetAssembledFrame builds JPEG headers from the first packet's header and these tables,
 * appends each packet's scan data and an end marker, and empties the packet store.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GarriTor.Helpers;
using GarriTor.Rtp;

namespace GarriTor.Rtp
{
	class RtpJpegMainHeader
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private byte typeSpecific;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int fragmentOffset;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte type;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte q;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int width;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int height;

		public byte TypeSpecific
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return typeSpecific;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				typeSpecific = value;
			}
		}

		public int FragmentOffset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fragmentOffset;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fragmentOffset = value;
			}
		}

		public byte Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return type;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				type = value;
			}
		}

		public byte Q
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return q;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				q = value;
			}
		}

		public int Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return width;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				width = value;
			}
		}

		public int Height
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return height;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				height = value;
			}
		}

		/// <summary>
		/// Fields are read in order: type-specific, 24-bit fragment offset, type, Q, then width and
		/// height in 8-pixel units scaled to pixels, so a width byte of 80 gives 640.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Parse(OffsetBuffer<byte> buffer)
		{
			// At least the 8 bytes read below must be present.
			Precondition.Evaluate(buffer.Count >= 8, Strings.jpegMainHeaderBufferOverflow);
			TypeSpecific = buffer.ReadByte();
			FragmentOffset = buffer.ReadInt24();
			Type = buffer.ReadByte();
			Q = buffer.ReadByte();
			Width = buffer.ReadByte()*8;
			Height = buffer.ReadByte()*8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return string.Format(Strings.RtpJpegMainHeader, TypeSpecific, FragmentOffset, Type, Q, Width, Height);
		}
	}
}

namespace GarriTor.Rtp
{
	public class JpegFrame : RtpFrame
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private readonly RtpJpegQuantizationTableHeader quantTable;

		/// <summary>
		/// Luma and chroma tables of 64 bytes, replaced by in-band tables or filled by MakeTables
		/// on the first fragment.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private OffsetBuffer<byte> chromaQuantTable;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private OffsetBuffer<byte> lumaQuantTable;

		/// <summary>
		/// Set only by packets of type 64 to 127; GetAssembledFrame reads its RestartInterval only
		/// for those types.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RtpJpegRestartMarkerHeader restartHeader;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddPacket(RtpPacket p)
		{
			Precondition.Evaluate(p is RtpPacketJpeg, Strings.rtpPacketJpegexceptionmessage);
			var jpegPacket = p as RtpPacketJpeg ?? throw new Exception(Strings.jpegPacketInvalidCastException);

			// The restart header is parsed before the quantization header, the order in which they
			// follow the main header in the payload.
			if (jpegPacket.MainJpegHeader.Type >= 64 &&
			    jpegPacket.MainJpegHeader.Type <= 127)
			{
				restartHeader = new RtpJpegRestartMarkerHeader();
				restartHeader.Parse(jpegPacket.DataPointer);
			}

			// Fragment offset 0 marks the frame's first packet, the only one read for quantization
			// tables.
			if (jpegPacket.MainJpegHeader.FragmentOffset == 0)
			{
				// Q from 128 to 255 means the tables travel in-band: 128 bytes, the first 64 for
				// luma and the next 64 for chroma.
				if (jpegPacket.MainJpegHeader.Q >= 128 && jpegPacket.MainJpegHeader.Q <= 255)
				{
					quantTable.Parse(jpegPacket.DataPointer);

					Precondition.Evaluate(quantTable.QuantizationTable.Count == 128,
						Strings.invalidQuantizationTableExceptionMessage);

					lumaQuantTable = quantTable.QuantizationTable.ReadBuffer(64);
					chromaQuantTable = quantTable.QuantizationTable.ReadBuffer(64);
				}
				else
				{
					// Lower Q values bring no tables, so both are computed from Q into the
					// existing arrays.
					quantTable.MakeTables(jpegPacket.MainJpegHeader.Q, lumaQuantTable.Array,
						chromaQuantTable.Array);
				}
			}

			base.AddPacket(p);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override MediaBuffer<byte> GetAssembledFrame()
		{
			var creator = new RtpJpegSegmentCreator();
			var jpegHeader = (Peek(0) as RtpPacketJpeg).MainJpegHeader;
			var jpegHeaders = new OffsetBuffer<byte>(20000);
			// Types 64 to 127 are types 0 to 63 with restart markers, which need a DRI segment.
			var restart = jpegHeader.Type >= 64 && jpegHeader.Type <= 127;
			// Width and height go back to 8-pixel units, and a restart type such as 65 is passed
			// as 1 with the restart interval.
			var headerSize = creator.MakeHeaders(jpegHeaders, restart ? jpegHeader.Type - 64 : jpegHeader.Type, jpegHeader.Width>>3,
				jpegHeader.Height>>3,
				lumaQuantTable,
				chromaQuantTable, restart ? restartHeader.RestartInterval : 0);

			var dataSize = 0;
			// Scan data is measured first so the result is allocated once: data, generated headers
			// and 2 bytes for the end marker.
			foreach (var p in Packets) dataSize += p.Value.DataPointer.Count;

			var result = new OffsetBuffer<byte>(dataSize + headerSize + 2);
			// Only the written part of the header buffer, up to its Offset, is copied.
			result.WriteBuffer(jpegHeaders.Array,0,jpegHeaders.Offset);

			foreach (var p in Packets) result.WriteBuffer(p.Value.DataPointer);
			// The scan data comes without EOI, so the image is closed here.
			result.WriteBuffer(new byte[] { 0xFF, 0xD9 }, 0, 2);

			// Rewinds so readers of the returned buffer start at the first header byte.
			result.Offset = 0;
			Packets.Clear();

			return FillPresentationTime(new MediaBuffer<byte>(result));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JpegFrame()
		{
			// Default 64-byte tables exist before any packet, so MakeTables has arrays to fill.
			quantTable = new RtpJpegQuantizationTableHeader();
			chromaQuantTable = new OffsetBuffer<byte>(64);
			lumaQuantTable = new OffsetBuffer<byte>(64);
		}
	}
}
