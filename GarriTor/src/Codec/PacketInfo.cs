/*
 * Holds one packet's scalar settings plus Values and Weights as Int64 arrays. Four constructors
 * fill it: from Int32 arrays widened element by element, from Int64 arrays cloned through
 * ArrayCloner, from one value repeated into every Int32 field, or as a copy of another instance.
 */
using System;
using GarriTor;
using GarriTor.MP4Toolkit;
using GarriTor.Rtsp;
using GarriTor.Decoder;

namespace Codec
{
		internal sealed class PacketInfo
		{
				public PacketInfo(Int32 channels, Int32 sampleRate, Int32[] values, Int32 order, Int32 size, Int32 level, Int32 flags, Int32 tag, Int32[] weights, OffsetTables curve, SpectrumFrame envelope, FrameParams limiter, Int32 mode)
				{
						this.Channels = channels;
						SampleRate = sampleRate;
						// A null array stays null rather than becoming empty; otherwise each Int32
						// is widened one by one, so {3, -1} becomes {3L, -1L}, and Weights follows
						// the same rule.
						if (values == null)
								Values = null;
						else
						{
								Values = new Int64[values.Length];
								for (Int32 i = 0; i < values.Length; i++)
								{
										Values[i] = values[i];
								}
						}
						Order = order;
						Size = size;
						Level = level;
						Flags = flags;
						Tag = tag;
						if (weights == null)
								Weights = null;
						else
						{
								Weights = new Int64[weights.Length];
								for (Int32 i = 0; i < weights.Length; i++)
								{
										Weights[i] = weights[i];
								}
						}
						Curve = curve;
						Envelope = envelope;
						Limiter = limiter;
						Mode = mode;
				}
				/// <summary>
				/// Unlike the Int32-array overload, this one leaves Curve, Envelope and Limiter
				/// null.
				/// </summary>
				public PacketInfo(Int32 channels, Int32 sampleRate, Int64[] values, Int32 order, Int32 size, Int32 level, Int32 flags, Int32 tag, Int64[] weights, Int32 mode)
				{
						this.Channels = channels;
						SampleRate = sampleRate;
						if (values == null)
								Values = null;
						else
								Values = (Int64[])ArrayCloner.CloneArray<Array>(values, 738, 'ʓ');
						Order = order;
						Size = size;
						Level = level;
						Flags = flags;
						Tag = tag;
						if (weights == null)
								Weights = null;
						else
								Weights = (Int64[])ArrayCloner.CloneArray<Array>(weights, 364, 'ĝ');
						Mode = mode;
				}
				/// <summary>
				/// Both arrays become empty, not null, while Curve, Envelope and Limiter stay null.
				/// </summary>
				public PacketInfo(Int32 value)
				{
						this.Channels = value;
						SampleRate = value;
						Values = new Int64[0];
						Order = value;
						Size = value;
						Level = value;
						Flags = value;
						Tag = value;
						Weights = new Int64[0];
						Mode = value;
				}
				/// <summary>
				/// Goes through the Int64 overload, so the Curve, Envelope and Limiter of other are
				/// not carried over and the copy has them null.
				/// </summary>
				public PacketInfo(PacketInfo other) :
					this(other.Channels, other.SampleRate, other.Values, other.Order, other.Size, other.Level, other.Flags, other.Tag, other.Weights, other.Mode)
				{
				}
				internal Int32 Channels;
				internal Int32 SampleRate;
				internal Int64[] Values;
				internal Int32 Order;
				internal Int32 Size;
				internal Int32 Level;
				internal Int32 Flags;
				internal Int32 Tag;
				internal Int64[] Weights;
				internal OffsetTables Curve;
				internal SpectrumFrame Envelope;
				internal FrameParams Limiter;
				internal Int32 Mode;
		}
}
