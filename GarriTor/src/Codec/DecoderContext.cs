/*
 * Gathers the mutable state of one decoding pass; the constructor fills only Indices, Grid and
 * Slots, and every other field stays null or zero until assigned.
 */
using System;
using GarriTor;
using GarriTor.MP4Toolkit;
using GarriTor.Rtsp;
using GarriTor.Decoder;

namespace Codec
{
		internal sealed class DecoderContext
		{
				/// <summary>
				/// Wraps a single RTSPResponse in a reference object; Response is null until set.
				/// </summary>
				internal sealed class ResponseHolder
				{
						internal RTSPResponse Response;

						internal ResponseHolder()
						{
						}
				}
				internal FrameEncoder2 Root;
				internal Int32[] Indices;
				internal CodeEntry[][] Grid;
				internal SlotState[] Slots;
				internal Int32 Revision;
				internal ContextBuffers[] Codebooks;
				internal BitstreamState2[] Mappings;
				internal Floor2[] Floors;
				internal DecoderState Modes;
				internal Byte[] Payload;
				internal Byte[] Scratch;
				internal Byte[] Checksum;
				internal ResidueConfig Trailer;
				internal Int32 Count;

				public DecoderContext()
				{
						Indices = new Int32[2];
						// Each of the four Grid cells gets its own CodeEntry below, so no cell is
						// null after construction.
						this.Grid = ArrayFactory.CreateObjectMatrix(2, 2);
						this.Grid[0][0] = new CodeEntry();
						this.Grid[0][1] = new CodeEntry();
						this.Grid[1][0] = new CodeEntry();
						this.Grid[1][1] = new CodeEntry();
						Slots = new SlotState[2];
						Slots[0] = new SlotState();
						Slots[1] = new SlotState();
				}
		}
}
