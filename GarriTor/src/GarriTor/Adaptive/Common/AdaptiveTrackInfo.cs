/*
 * An AdaptiveSample holds one coded buffer with the track it belongs to and the time span taken
 * from that buffer. Encode optionally resizes a picture buffer, runs it through the track's codec
 * and takes one output buffer. Decode runs the stored buffer back through the same codec.
 * AdaptiveTrackInfo is the abstract base for tracks that offer several bitrates; subclasses list
 * the bitrates, select one, report an average and hand out samples in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriTor;
using GarriTor.Helpers;
using GarriTor.Network;

namespace GarriTor.Adaptive.Common
{
	public class AdaptiveSample
	{
		public TimeSpan FragmentStart { get; internal set; }
		public TimeSpan FragmenEnd { get; internal set; }
		public ExtendedTrackInfo Track { get; internal set; } 
		public MediaBuffer<byte> Sample { get; internal set; }
		public bool ContainsNewBitrate { get; internal set; }

		public MediaBuffer<byte> Decode()
		{
			// Gives null when the codec's Transform does not report Success; otherwise one buffer
			// is taken from the codec's output queue.
			if(this.Track.CodecObject.Transform(this.Sample) != CodecOperationStatus.Success)
				return null;
			return this.Track.CodecObject.OutputQueue.Take();
		}

		public static AdaptiveSample Encode(ExtendedTrackInfo track, MediaBuffer<byte> inputBuffer, TransformDelegate transformation)
		{
			// The codec object is needed for the Transform call below.
			Precondition.Evaluate(track.CodecObject != null, "GstMT7");
			var prototype = new AdaptiveSample();
			var buffer = inputBuffer;
			// Only picture buffers are resized, so the track's Media must be a
			// VideoTrackDescriptor here for Width and Height.
			if(transformation != null && (inputBuffer is PictureMediaBuffer))
			{
				buffer = transformation(inputBuffer as PictureMediaBuffer, (track.Media as VideoTrackDescriptor).Width, (track.Media as VideoTrackDescriptor).Height);
			}
			// A failed transform leaves newBuffer null, in which case null is returned rather
			// than a sample.
			var newBuffer = track.CodecObject.Transform(buffer) == CodecOperationStatus.Success ? track.CodecObject.OutputQueue.Take() : null;
			if(newBuffer == null)
				return null;
			prototype.Track = track;
			prototype.Sample = newBuffer;
			// The start and end times come from the codec's output buffer, not from the input
			// buffer.
			prototype.FragmentStart = newBuffer.StartTime;
			prototype.FragmenEnd = newBuffer.EndTime;

			return prototype;
		}
	}

	public abstract class AdaptiveTrackInfo : ExtendedTrackInfo, IAdjustableBitrate
	{
		public List<TrackInfo> Adaptations;
		public abstract IEnumerable<uint> GetBitrates();

		public abstract void SelectBitrate(uint bitrate);

		public abstract long AverageBitrate
		{
			get;
		}

		public abstract AdaptiveSample GetNextSample();

		public abstract void ClearSamples();
		
		protected AdaptiveTrackInfo()
		{
			this.Adaptations = new List<TrackInfo>();
		}

	}
	
}
