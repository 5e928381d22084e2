/*
 * Walks the clusters of one segment element through a shared bit stream reader, handing back one
 * child element per ReadNextBlock call. The constructor needs the segment already parsed: it loads
 * seek-head targets, reads the timecode scale from segment info, rewinds to the segment start and
 * positions on the first cluster. ReadCluster skips every non-cluster element by its size until a
 * cluster header is found, so the reader position and currentCluster together carry all progress
 * between calls. When no cluster is left, endReached is set and null is returned.
 */
using System;
using Support;

namespace Support
{
	internal sealed class SegmentReader2
	{
		public Element ReadNextBlock()
		{
			ClusterReader cluster = this.GetCurrentCluster();
			// A null cluster means ReadCluster ran past the segment bounds without finding another
			// cluster.
			if (cluster != null)
			{
				return cluster.ReadChild(this.handle.Reader);
			}
			this.endReached = true;
			return null;
		}

		private ClusterReader GetCurrentCluster()
		{
			// The current cluster is reused until the reader moves past its end; only then is the
			// next cluster searched for.
			if (this.currentCluster != null && this.currentCluster.IsWithinBounds(this.handle.Reader))
			{
				return this.currentCluster;
			}
			return this.ReadCluster();
		}

		public SegmentReader2(ClusterReader segment, BitStreamReader reader)
		{
			this.handle.Segment = segment;
			this.handle.Reader = reader;
			this.LoadSeekHead();
			ClusterReader info = segment.FindChild<ClusterReader>(GarriTor.Container.ElementType.SegmentInfo);
			if (info != null)
			{
				UnsignedElement scale = info.FindChild<UnsignedElement>(GarriTor.Container.ElementType.TimecodeScale);
				if (scale != null)
				{
					this.TimecodeScale = scale.Value;
				}
			}
			this.handle.Segment.SeekToStart(reader);
			this.currentCluster = this.ReadCluster();
		}

		public long GetTimecode()
		{
			UnsignedElement timecode = this.currentCluster.FindChild<UnsignedElement>(GarriTor.Container.ElementType.Timecode);
			if (timecode == null)
			{
				return 0L;
			}
			return timecode.Value;
		}

		public bool SeekTo(long offset)
		{
			// Offsets are relative to the segment start, so an offset of 0 lands on the segment's
			// first child.
			this.handle.Reader.Position = this.handle.Segment.StartOffset + offset;
			this.currentCluster = this.ReadCluster();
			return this.currentCluster != null;
		}

		public void LoadSeekHead()
		{
			// The caller's position is saved because each seek entry moves the reader to its
			// target.
			long position = this.handle.Reader.Position;
			ClusterReader seekHead = this.handle.Segment.FindChild<ClusterReader>(GarriTor.Container.ElementType.SeekHead);
			if (seekHead == null)
			{
				return;
			}
			foreach (Element entry in seekHead.Children)
			{
				PayloadReader seekId = entry.FindChild<PayloadReader>(GarriTor.Container.ElementType.SeekId);
				UnsignedElement seekPosition = entry.FindChild<UnsignedElement>(GarriTor.Container.ElementType.SeekPosition);
				if (seekId == null || seekPosition == null)
				{
					continue;
				}
				this.handle.Reader.Position = this.handle.Segment.StartOffset + seekPosition.Value;
				// Targets whose kind is already a child of the segment are not read a second time.
				if (this.handle.Segment.FindChild<ClusterReader>(seekId.Owner.Kind) != null)
				{
					continue;
				}
				byte[] id = this.handle.Reader.ReadPrefixedBytes() as byte[];
				if (!seekId.Owner.MatchesSignature(id))
				{
					// The position is restored before throwing so the reader is not left at the
					// bad target.
					this.handle.Reader.Position = position;
					throw new Exception(ObjectFactory.DecodeString(6, null, 523395908, null));
				}
				ClusterReader child = new ClusterReader(seekId.Owner);
				child.Parse(this.handle.Reader);
				this.handle.Segment.Children.Add(child);
			}
			this.handle.Reader.Position = position;
		}

		public SocketConfigurator2 ReadCluster()
		{
			while (this.handle.Segment.IsWithinBounds(this.handle.Reader))
			{
				byte[] id = this.handle.Reader.ReadPrefixedBytes() as byte[];
				ElementDescriptor descriptor = GarriTor.Container.ElementIdMap.GetDescriptor(id);
				if (descriptor.Kind == GarriTor.Container.ElementType.Cluster)
				{
					SocketConfigurator2 cluster = new SocketConfigurator2(descriptor);
					cluster.ReadSize(this.handle.Reader);
					this.currentCluster = cluster;
					return cluster;
				}
				// A non-cluster element is skipped whole by reading its size and jumping past its
				// payload.
				long size = this.handle.Reader.ReadExpGolomb();
				this.handle.Reader.Position += size;
			}
			return null;
		}

		private SocketConfigurator2 currentCluster;

		public bool endReached = false;

		/// <summary>
		/// Used whenever SegmentInfo or its TimecodeScale child is absent.
		/// </summary>
		public long TimecodeScale = 10000000L;

		private StreamHandle.State handle = new StreamHandle.State();
	}
}
