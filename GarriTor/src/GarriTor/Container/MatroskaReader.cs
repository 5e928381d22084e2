/*
 * Reads media frames track by track from a seekable Matroska stream, on top of a
 * MatroskaBaseReader that returns blocks in file order. When a caller asks for one track, blocks
 * found for other tracks are queued per track number in the prefetch queues and handed out on
 * later calls for those tracks. Tracks with no default frame duration get each frame's end time
 * from the next frame's start, so one frame per track is held back in previousFrameDict. Init must
 * be called before any other member, and setting Position empties both the prefetch queues and the
 * held frames.
 */
using System.Diagnostics;
using System.IO;
using GarriTor.Container.Elements;
using GarriTor.Helpers;
using System;
using System.Collections.Generic;

namespace GarriTor.Container
{
    public class MatroskaReader : IReader
    {
        #region Fields

        /// <summary>
        /// Per-track queues keyed by track number, filled with blocks read while searching for
        /// another track's frame; only tracks registered in Init get a queue.
        /// </summary>
        private readonly Dictionary<long, TrackDataPrefetch> prefetchDictionary;

        /// <summary>
        /// At most one held-back frame per track number, waiting for the next frame's start time to
        /// become its end time.
        /// </summary>
        private readonly Dictionary<long, MediaBuffer<byte>> previousFrameDict;
        private EbmlReader ebmlReader;
        private FileStream fstream;

        private bool initializedByFileName;

        private MatroskaBaseReader mkvBaseReader;

        /// <summary>
        /// Current position in seconds, set by seeks and by each video frame returned.
        /// </summary>
        private double position;

        private List<TrackInfo> act;

        #endregion

        #region Constructors

        public MatroskaReader()
        {
            prefetchDictionary = new Dictionary<long, TrackDataPrefetch>();
            previousFrameDict = new Dictionary<long, MediaBuffer<byte>>();
            DelegateInvocation.Invoke();
        }
        #endregion

        #region Properties
        public List<TrackInfo> Tracks { get { return act; } internal set { act = value; } }
        #endregion

        public bool Init(Stream inputStream)
        {
            // The base reader needs seeking, so a non-seekable stream is rejected here.
            Precondition.Evaluate(inputStream.CanSeek, "Stream must be seekable");
            ebmlReader = new EbmlReader(new BinaryReader(inputStream));
            mkvBaseReader = new MatroskaBaseReader(ebmlReader);
            var result = mkvBaseReader.Init();
            // An input with no tracks fails even if the base Init succeeded; otherwise the base
            // result is returned with the tracks already registered.
            if (mkvBaseReader.Tracks.Count == 0)
                return false;
            Tracks = new List<TrackInfo>();
            foreach (var trackDescriptor in mkvBaseReader.Tracks)
            {
                // Dictionary.Add throws if two track descriptors share a track number.
                prefetchDictionary.Add(trackDescriptor.TrackInfo.TrackNumber,
                    new TrackDataPrefetch
                    {
                        TrackInfo = trackDescriptor.TrackInfo
                    });
                Tracks.Add(trackDescriptor.TrackInfo);
            }
            return result;
        }

        public bool Init(string fileName)
        {
            // Marks the stream as owned by this reader so Dispose closes it.
            initializedByFileName = true;
            fstream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            initializedByFileName = true;
            return Init(fstream);
        }

        public MediaBuffer<byte> GetNextFrame(TrackInfo track)
        {
            var frame = GetNextFrameInternal(track);
            // With a default duration, CreateMediaPackage has already set the end time, so no
            // frame is held back.
            if (mkvBaseReader.GetTrackDescriptor(track.TrackNumber).DefaultFrameDurationNano != 0)
                return frame;
            lock (previousFrameDict)
            {
                MediaBuffer<byte> previousFrame;
                // First call for this track: read one frame ahead. For frames starting at 0, 0.04
                // and 0.08 s, this call returns the 0 s frame ending at 0.04 and holds the 0.04 s
                // frame.
                if (!previousFrameDict.ContainsKey(track.TrackNumber))
                {
                    if (frame == null)
                        return null;
                    var extraFrame = GetNextFrameInternal(track);
                    if (extraFrame == null)
                        return frame;
                    previousFrameDict[track.TrackNumber] = extraFrame;
                    frame.EndTime = extraFrame.StartTime;
                    return frame;
                }
                previousFrame = previousFrameDict[track.TrackNumber];
                // At stream end the held frame is released. Its end time stays at its start,
                // because the default duration added in CreateMediaPackage is zero.
                if (frame == null)
                {
                    previousFrameDict.Remove(track.TrackNumber);
                    return previousFrame;
                }
                // Later calls return the held frame ending where the newly read one starts, and
                // hold the new one in its place.
                previousFrame.EndTime = frame.StartTime;
                previousFrameDict[track.TrackNumber] = frame;
                return previousFrame;
            }
        }

        public TrackStatus GetTrackStatus(TrackInfo trackInfo)
        {
            var trackNumber = trackInfo.TrackNumber;
            var readerTrackStatus = mkvBaseReader.GetTrackStatus(trackNumber);
            lock (prefetchDictionary)
            {
                // A frame held back to learn its end time still has to be handed out.
                if (readerTrackStatus == TrackStatus.StreamEnd && prefetchDictionary[trackNumber].Payloads.Count == 0 &&
                    !previousFrameDict.ContainsKey(trackNumber))
                    return readerTrackStatus;
            }
            return TrackStatus.Ok;
        }
        public TimeSpan Position
        {
            get { return position.SecondsToTimeSpanAccurate(); }
            set
            {
                // The base reader returns the position it actually reached, which is stored in
                // place of the requested one.
                position = mkvBaseReader.SeekToPosition(value.TotalSeconds);
                // Held frames and queued blocks come from before the seek, so they are dropped to
                // keep them from being returned after it.
                ClearPreviousFrameDict();
                ClearAllPrefetch();
            }
        }

        public void Dispose()
        {
            if (initializedByFileName)
                fstream.Close();
        }

        #region Private and internal methods

        private MediaBuffer<byte> GetNextFrameInternal(TrackInfo track)
        {
            // Queued blocks for this track are used before anything new is read, so frames keep
            // their file order within the track.
            var block = GetElementFromPrefetch(track) ?? mkvBaseReader.GetNextFrame();
            while (block != null)
            {
                if (block.Id.ElementId == ElementType.SimpleBlock ||
                    block.Id.ElementId == ElementType.Block)
                {
                    // A laced block is split into its pieces, each given the parent's cluster
                    // timecode and queued under its own track. The loop then reads again, taking
                    // this track's first piece from its queue.
                    if (block.LacingType != LacingType.NoLacing && block.DelacedElementBlocks != null &&
                        block.DelacedElementBlocks.Count > 0)
                    {
                        foreach (var elementBlock in block.DelacedElementBlocks)
                        {
                            elementBlock.ClusterTimeCode = block.ClusterTimeCode;
                            AddElementToPrefetch(elementBlock);
                        }
                        block = GetElementFromPrefetch(track) ?? mkvBaseReader.GetNextFrame();
                        continue;
                    }
                    if (block.TrackNumber == track.TrackNumber)
                    {
                        var result = CreateMediaPackage(track, block);
                        if (track.MediaContentType == MediaContentType.Video)
                        {
                            position = result.StartTime.TotalSeconds;
                        }
                        return result;
                    }
                    // A block for another track is queued for a later call, or dropped if that
                    // track has no queue.
                    AddElementToPrefetch(block);
                }
                else
                {
                    // Elements that are neither SimpleBlock nor Block are logged and skipped.
                    Trace.WriteLine("Found non-simple block");
                }
                block = mkvBaseReader.GetNextFrame();
            }
            return null;
        }

        private void ClearPreviousFrameDict()
        {
            lock (previousFrameDict)
                previousFrameDict.Clear();
        }

        private MediaBuffer<byte> CreateMediaPackage(TrackInfo track, ElementBlock block)
        {
            MediaBuffer<byte> result = null;
            // Block time plus cluster time, scaled by the segment timecode value and divided by
            // 1e9. For example (40 + 2000) * 1,000,000 / 1e9 = 2.04 s.
            var startTimeSeconds = ((block.Timecode + block.ClusterTimeCode) * mkvBaseReader.DefaultSegment.SegmentTimeCode) / 1000000000.0;
            var desc = mkvBaseReader.GetTrackDescriptor(track.TrackNumber);
            // Header-stripped tracks need the removed header bytes put back in front of each
            // frame's data.
            if (desc.ContentEncodingType != ContentEncodingType.HeaderStripped)
            {
                result = new MediaBuffer<byte>(block.Data);
            }
            else
            {
                result = new MediaBuffer<byte>(desc.StrippedHeader.Length + block.Data.Length);
                result.Buffer.CopyFrom(desc.StrippedHeader, 0, desc.StrippedHeader.Length);
                // Moving Offset between the copies puts the block data after the header. Offset
                // and Count are then reset so the buffer covers both parts.
                result.Buffer.Offset += desc.StrippedHeader.Length;
                result.Buffer.CopyFrom(block.Data, 0, block.Data.Length);
                result.Buffer.Offset = 0;
                result.Buffer.Count = desc.StrippedHeader.Length + block.Data.Length;
            }
            result.StartTime = TimeSpan.FromTicks(startTimeSeconds.SecondsToTicks());
            // The default duration is in nanoseconds, and dividing by 100 gives 100 ns ticks. For
            // example, 40,000,000 ns adds 400,000 ticks, which is 40 ms.
            result.EndTime = TimeSpan.FromTicks(startTimeSeconds.SecondsToTicks() + desc.DefaultFrameDurationNano / 100);
            if (block.Id.ElementId == ElementType.SimpleBlock)
                result.IsKeyFrame = (block as ElementSimpleBlock).KeyFrame;
            // A Block in a BlockGroup is a key frame unless the group refers to another block.
            else if (block.Parent?.Id.ElementId == ElementType.BlockGroup)
                result.IsKeyFrame = block.Parent.FindFirstChild(ElementType.ReferenceBlock) == null;
            return result;
        }

        private void AddElementToPrefetch(ElementBlock block)
        {
            lock (prefetchDictionary)
            {
                // Track numbers without a queue are ignored, so their blocks are discarded.
                if (prefetchDictionary.ContainsKey(block.TrackNumber))
                {
                    var track = prefetchDictionary[block.TrackNumber];
                    track.Payloads.Enqueue(block);
                    track.IsStale();
                }
            }
        }

        private ElementBlock GetElementFromPrefetch(TrackInfo track)
        {
            lock (prefetchDictionary)
            {
                if (prefetchDictionary.ContainsKey(track.TrackNumber))
                {
                    var trackInfo = prefetchDictionary[track.TrackNumber];
                    if (trackInfo.Payloads.Count > 0)
                    {
                        trackInfo.Touch();
                        return trackInfo.Payloads.Dequeue();
                    }
                }
            }
            return null;
        }

        private void ClearPrefetch(TrackInfo trackInfo)
        {
            lock (prefetchDictionary)
            {
                // Only the first entry whose track number matches is cleared.
                foreach (var keyValuePair in prefetchDictionary)
                {
                    if (keyValuePair.Value.TrackInfo.TrackNumber == trackInfo.TrackNumber)
                    {
                        keyValuePair.Value.Payloads.Clear();
                        return;
                    }
                }
            }
        }

        private void ClearAllPrefetch()
        {
            lock (prefetchDictionary)
            {
                foreach (var keyValuePair in prefetchDictionary)
                    keyValuePair.Value.Payloads.Clear();
            }
        }

        #endregion
    }
}
