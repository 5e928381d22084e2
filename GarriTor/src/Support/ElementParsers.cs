/*
 * Element readers for single values (a double, a one-bit flag, an unsigned offset), plus
 * ClusterReader, which parses children for other elements but skips a Cluster and returns Value1
 * so RootReader stops.
 */
using System.Collections.Generic;
using GarriTor.Container;
using GarriTor.Rtp;

namespace Support
{
	internal sealed class DoubleReader
		: Element
	{
		public double Value;
		public DoubleReader(ElementDescriptor root)
		{
			Descriptor=root;
		}
		public DoubleReader(ElementDescriptor root,double value)
		{
			Descriptor=root;
			this.Value=value;
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			this.ReadSize(io);
			this.Value=io.ReadDouble(Size);
			return ThreeStateKind.Value0;
		}
	}
	internal sealed class FlagReader
		: Element
	{
		private bool flag;
		public FlagReader(ElementDescriptor par)
		{
			Descriptor=par;
		}
		public FlagReader(ElementDescriptor par,bool value)
		{
			Descriptor=par;
			flag=value;
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			this.ReadSize(io);
			// Only one bit is read, whatever Size says; 1 means true.
			flag=io.ReadBitsChecked(1)==1L;
			return ThreeStateKind.Value0;
		}
	}

	internal class ClusterReader
		: Element
	{
		public ClusterReader(ElementDescriptor root)
		{
			Descriptor=root;
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			this.ReadSize(io);
			// A Cluster is skipped whole and Value1 tells the caller to stop; any other descriptor
			// kind is parsed as a container and returns Value0.
			if (Descriptor.Kind==ElementType.Cluster)
			{
				this.Skip(io);
				return ThreeStateKind.Value1;
			}
			this.ParseElement(io);
			return ThreeStateKind.Value0;
		}
	}
	internal sealed class SegmentReader
		: Element
	{
		public long Offset;
		public SegmentReader(ElementDescriptor chele)
		{
			Descriptor=chele;
		}
		public SegmentReader(ElementDescriptor chele,long offset)
		{
			Descriptor=chele;
			Offset=offset;
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			this.ReadSize(io);
			// The offset is an unsigned integer spanning base.Size bytes.
			Offset=io.ReadUInt64(base.Size);
			return ThreeStateKind.Value0;
		}
		internal sealed class ChunkState
		{
			internal List<RTCPSDESChunk> Chunks;
			internal uint Sequence;
			internal ChunkState()
			{
			}
		}
	}
}
