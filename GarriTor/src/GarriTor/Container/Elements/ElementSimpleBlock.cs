/*
 * Adds the key-frame flag (bit 7) and the discardable flag (bit 0) to the shared flags byte. The
 * base class reads and writes that byte but masks only bits 1-3, so these two bits pass through it
 * unchanged.
 */
using System;

using GarriTor.Container;
using GarriTor.Container.MP4;

namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementSimpleBlock : ElementBlock
	{
		public ElementSimpleBlock(ElementMap id) : base(id)
		{
		}

		public bool KeyFrame;
		public bool DiscardableFrame; //7

		public override PopulateResult Populate(EbmlReader reader)
		{
			// The base reads the flags byte, so these bits can only be decoded after it returns.
			PopulateResult res = base.Populate(reader);

			KeyFrame = (Flags & 128) == 128;
			DiscardableFrame = (Flags & 1) == 1;
			// The frames of a laced simple block are simple blocks with the block's flags.
			DelacedElementBlocks = DelacedElementBlocks?.ConvertAll<ElementBlock>(b => new ElementSimpleBlock(Id) { TrackNumber = b.TrackNumber, Timecode = b.Timecode,
				InvisibleFrame = b.InvisibleFrame, Data = b.Data, KeyFrame = KeyFrame, DiscardableFrame = DiscardableFrame });

			return res;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			// 0x7E clears bits 7 and 0 before they are set again, so stale values from an earlier
			// read do not remain.
			Flags &= 0x7E;
			Flags |= (byte)(KeyFrame ? 128 : 0);
			Flags |= (byte)(DiscardableFrame ? 1 : 0);

			return base.WriteElementData(writer);
		}

		public override void AddSample(MatroskaWriterConfiguration configuration, long trackNumber, MediaBuffer<byte> buffer, long timeCodeScale, long segmentTimeCode, long clusterTimeCode)
		{
			// The key-frame state comes from the buffer, and added samples are never marked
			// discardable.
			KeyFrame = buffer.IsKeyFrame;
			DiscardableFrame = false;
			base.AddSample(configuration, trackNumber, buffer, timeCodeScale, segmentTimeCode, clusterTimeCode);
		}
	}
#pragma warning restore 1591
}
