/*
 * Copies each source row into rows made by ArrayFactory; the copy constructor takes the same path.
 */
using System;
using GarriTor;
using GarriTor.MP4Toolkit;
using GarriTor.Rtsp;
using GarriTor.Decoder;

namespace Codec
{
		internal sealed class BlockTable
		{
				public BlockTable(PacketInfo[][] source)
				{
						Blocks = ArrayFactory.CreateJaggedArray(12, 4);
						// Row i of source lands in Blocks[i], so source cannot have more rows than
						// Blocks.
						for (Int32 i = 0; i < source.Length; i++)
						{
								ByteParser.CopyArray<Array, Array>(source[i], 0, Blocks[i], 0, source[i].Length, 947, 1011);
						}
				}
				public BlockTable(BlockTable other) :
					this(other.Blocks)
				{
				}
				internal PacketInfo[][] Blocks;
		}
}
