/*
 * Creates a BlockGroup element up front and fixes a timing context at construction: the
 * configuration, the timecode scale, and the segment and cluster timecodes. AddBlock creates a
 * Block element and passes the track number, the buffer and that timing context to
 * ElementBlock.AddSample. The new block is returned and is not added to the BlockGroup's children
 * here. The timing fields are readonly, so a group needs a new instance for each cluster timecode
 * it serves.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using GarriTor;
using GarriTor.Container;

namespace GarriTor.Container
{
	internal class MatroskaBlockGroup
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private readonly long clusterTimeCode;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly MatroskaWriterConfiguration configuration;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly long segmentTimeCode;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private readonly long timeCodeScale;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private ElementBase blockGroup;

		public ElementBase BlockGroup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.blockGroup;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.blockGroup = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MatroskaBlockGroup(MatroskaWriterConfiguration configuration, long timecodeScale, long segmentTimeCode, long clusterTimeCode)
		{
			this.configuration = configuration;
			this.timeCodeScale = timecodeScale;
			this.segmentTimeCode = segmentTimeCode;
			this.clusterTimeCode = clusterTimeCode;
			this.BlockGroup = ElementIdMap.Find(ElementType.BlockGroup).Instantiate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ElementBase AddBlock(TrackInfo track, MediaBuffer<byte> buffer)
		{
			// The registry instance is cast with 'as', so the registry has to map Block to an
			// ElementBlock.
			GarriTor.Container.Elements.ElementBlock instantiate = ElementIdMap.Find(ElementType.Block).Instantiate() as GarriTor.Container.Elements.ElementBlock;
            instantiate.AddSample(this.configuration, track.TrackNumber, buffer, this.timeCodeScale, this.segmentTimeCode, this.clusterTimeCode);
			return (ElementBase)instantiate;
		}
	}
}
