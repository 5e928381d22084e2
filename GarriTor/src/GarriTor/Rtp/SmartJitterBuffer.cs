/*
 * Groups incoming RTP packets into frames by timestamp, holds them in arrival order, and releases
 * them to a blocking output queue once they are complete and have waited long enough. Each
 * AddPacket call, or an explicit ProcessFrameCompletion, runs a pass that first moves ready frames
 * off the head of the list and then drops frames older than the maximum duration. AddPacket,
 * ProcessFrameCompletion and Clear take the same lock object, and the private helpers take it
 * again reentrantly. An optional playout buffer stamps a presentation time on each new frame, and
 * the output pass uses it to set the end time of the frame before it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GarriTor.Rtp
{
    /// <summary>
    /// T is the frame type the non-generic AddPacket creates for each new timestamp.
    /// </summary>
    public class SmartJitterBuffer<T> where T : RtpFrame, new()
    {
        /// <summary>
        /// Expiry lifetime given to every new frame; it is separate from the jitter minimum and
        /// maximum.
        /// </summary>
        readonly TimeSpan averageFrameAge = TimeSpan.FromMilliseconds(3000);
        /// <summary>
        /// Frames not yet output, in the order their first packet arrived; the head is what the
        /// output pass examines and the last entry is the newest.
        /// </summary>
        readonly List<RtpFrame> frames = new List<RtpFrame>();
        readonly SmartJitterStrategy jitterStrategy;
        readonly object lockObject = new object();
        double averageFrameCompletionMilliseconds;
        /// <summary>
        /// Frame that received the latest packet; it lets consecutive packets with one timestamp
        /// skip the list search, and it marks the frame still being filled when timestamp-change
        /// completion is on.
        /// </summary>
        RtpFrame currentCachedFrame;
        bool lastPacketInformationSet;
        uint lastPacketSequenceNumber;
        int lastPacketTimestamp;
        PlayoutBuffer playoutBuffer;

        public event EventHandler<SmartJitterDroppedFrameEventArgs> FrameDropped;

        public SmartJitterBuffer(SmartJitterStrategy jitterStrategy, TimeSpan globalMinimumDuration,
            TimeSpan globalMaximumDuration)
        {
            // Equal minimum and maximum are accepted; only an inverted range throws.
            if (globalMinimumDuration > globalMaximumDuration)
            {
                throw new ArgumentException("Minimum duration must be less than maximum duration.");
            }

            AdaptiveMaximum = false;
            CheckMarkersForCompletion = true;
            CheckSequenceGaps = true;
            SkipLateOrIncompleteFrames = true;
            CheckTimestampChangeForCompletion = false;
            JitterMinimumDuration = globalMinimumDuration;
            JitterMaximumDuration = globalMaximumDuration;
            // Seeds the completion-time average with the minimum so early readings start there
            // rather than at zero.
            averageFrameCompletionMilliseconds = JitterMinimumDuration.TotalMilliseconds;
            this.jitterStrategy = jitterStrategy;
            OutputQueue = new BlockingCollection<RtpFrame>();
        }

        public SmartJitterBuffer(SmartJitterStrategy jitterStrategy,
            TimeSpan globalMinimumDuration,
            TimeSpan globalMaximumDuration,
            PlayoutBuffer playoutBufferToUse) : this(jitterStrategy, globalMinimumDuration, globalMaximumDuration)
        {
            SetPlayoutBuffer(playoutBufferToUse);
        }

        public TimeSpan JitterMinimumDuration { get; protected internal set; }
        public TimeSpan JitterMaximumDuration { get; protected internal set; }
        public TimeSpan CurrentAgeDuration => GetJitterAgeDuration();
        public TimeSpan CurrentPresentationDuration => GetJitterDuration();
        public bool CheckMarkersForCompletion { get; set; }

        [DefaultValue(false)]
        public bool AdaptiveMaximum { get; set; }

        public bool CheckTimestampChangeForCompletion { get; set; }
        public bool CheckSequenceGaps { get; set; }
        public bool ProcessFrameCompletionOnAddFrame { get; set; } = true;
        public bool SkipLateOrIncompleteFrames { get; set; }
        public BlockingCollection<RtpFrame> OutputQueue { get; private set; }
        public string Name { get; set; }
        public int CurrentIncompleteCount => frames.Count;
        public TimeSpan CurrentAverageCompletionTime => TimeSpan.FromMilliseconds(averageFrameCompletionMilliseconds);
        public long TotalCompleteCount { get; private set; }
        public long TotalDroppedFramesCount { get; private set; }

        public void SetPlayoutBuffer(PlayoutBuffer playoutBufferToUse)
        {
            playoutBuffer = playoutBufferToUse;
        }

        public void AddPacket(RtpPacket packet)
        {
            AddPacket<T>(packet);
        }

        public void AddPacket<T1>(RtpPacket packet) where T1 : RtpFrame, new()
        {
            lock (lockObject)
            {
                // A null packet only runs a completion and drop pass, so a caller can flush
                // without new data.
                if (packet == null)
                {
                    ProcessJitterContent();
                    return;
                }

                // A packet with the cached frame's timestamp is appended directly; otherwise the
                // list is searched, because packets of an older frame can still arrive after a
                // newer one has started.
                if (currentCachedFrame == null || currentCachedFrame.Timestamp != packet.Timestamp)
                {
                    if (!frames.Any(f => f.Timestamp == packet.Timestamp))
                    {
                        currentCachedFrame = new T1();
                        currentCachedFrame.SetExpiry(averageFrameAge, TimeSpan.Zero);
                        currentCachedFrame.AddPacket(packet);
                        frames.Add(currentCachedFrame);
                        // Presentation time is assigned only once, when the frame is created.
                        if (playoutBuffer != null) playoutBuffer.SetPresentationTime(currentCachedFrame);
                    }
                    else
                    {
                        currentCachedFrame = frames.FirstOrDefault(f => f.Timestamp == packet.Timestamp);
                        currentCachedFrame.AddPacket(packet);
                    }
                }
                else
                    currentCachedFrame.AddPacket(packet);

                // The very first packet only records last-packet state; no completion pass runs
                // for it.
                if (!lastPacketInformationSet)
                {
                    SetLastPacketInformation(packet);
                    return;
                }

                if (ProcessFrameCompletionOnAddFrame) ProcessJitterContent();
                SetLastPacketInformation(packet);
            }
        }

        public BlockingCollection<RtpFrame> ProcessFrameCompletion()
        {
            lock (lockObject)
            {
                ProcessJitterContent();
                return OutputQueue;
            }
        }

        void ProcessJitterContent()
        {
            ProcessFramesToOutput();
            // Drops are considered only when the presentation span or the head's age exceeds the
            // maximum, and even then only frames that are individually older than the maximum are
            // removed.
            if (GetJitterDuration() > JitterMaximumDuration || GetJitterAgeDuration() > JitterMaximumDuration)
            {
                if (FrameDropped == null)
                {
                    var removed = frames.RemoveAll(f => f.Age > JitterMaximumDuration);
                    // Adaptive growth happens once per pass, not once per dropped frame.
                    if (removed > 0) AdjustAdaptiveMaximum();
                    TotalDroppedFramesCount += removed;
                }
                else
                {
                    var droppedFrames = frames.Where(f => f.Age > JitterMaximumDuration).ToList();
                    if (droppedFrames.Count > 0) AdjustAdaptiveMaximum();
                    foreach (var lateFrame in droppedFrames)
                    {
                        // Handlers receive each frame before it leaves the list.
                        OnFrameDropped(new SmartJitterDroppedFrameEventArgs(lateFrame));
                        frames.Remove(lateFrame);
                    }

                    TotalDroppedFramesCount += droppedFrames.Count;
                }
            }
        }

        /// <summary>
        /// With AdaptiveMaximum on, each pass that drops frames widens the maximum by 50 ms, so 500
        /// ms becomes 550 ms; nothing here ever shrinks it.
        /// </summary>
        private void AdjustAdaptiveMaximum()
        {
            if (AdaptiveMaximum)
                JitterMaximumDuration += TimeSpan.FromMilliseconds(50);
        }

        bool ProcessFramesToOutput()
        {
            var totalFramesOutput = 0;
            lock (lockObject)
            {
                var continueProcessing = false;
                // Repeats so several ready frames at the head can be released in one call,
                // stopping at the first head frame that is not ready.
                do
                {
                    continueProcessing = false;
                    if (AreStrategyTimesInBounds())
                    {
                        var curFrame = frames.FirstOrDefault();
                        // A second frame must exist because its presentation time becomes the
                        // head's end time, so the newest frame stays in the list until a later one
                        // arrives.
                        if (curFrame != null && IsFrameInternallyComplete(curFrame) &&
                            curFrame.Age >= JitterMinimumDuration && frames.Count > 1)
                        {
                            AddFrameToOutput(curFrame, frames[1].RelativePresentationTime);
                            continueProcessing = true;
                            totalFramesOutput++;
                        }
                    }
                } while (continueProcessing);
            }

            return totalFramesOutput > 0;
        }

        /// <summary>
        /// Gate for the whole output pass: PresentationTime uses the span between the first and
        /// last frame, FrameAge uses the head's age, Both accepts either one, and Ignore never
        /// blocks.
        /// </summary>
        bool AreStrategyTimesInBounds()
        {
            switch (jitterStrategy)
            {
                case SmartJitterStrategy.PresentationTime:
                    if (GetJitterDuration() >= JitterMinimumDuration) return true;
                    break;
                case SmartJitterStrategy.FrameAge:
                    if (GetJitterAgeDuration() >= JitterMinimumDuration) return true;
                    break;
                case SmartJitterStrategy.Both:
                    if ((GetJitterDuration() >= JitterMinimumDuration) ||
                        (GetJitterAgeDuration() >= JitterMinimumDuration)) return true;
                    break;
                case SmartJitterStrategy.Ignore:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return false;
        }

        public void Clear()
        {
            // Runs under the lock. Consumers holding the old OutputQueue keep that instance and
            // will not see frames added later.
            lock (lockObject)
            {
                frames.Clear();
                OutputQueue = new BlockingCollection<RtpFrame>();
            }
        }

        /// <summary>
        /// Combines three optional checks, and each disabled check passes. For example, with
        /// timestamp-change checking on, a frame that has its marker and no gaps is still
        /// incomplete while it is the cached frame, and it becomes complete once a packet with
        /// another timestamp arrives.
        /// </summary>
        bool IsFrameInternallyComplete(RtpFrame frame)
        {
            var nextFrameDetection = false;
            if (CheckTimestampChangeForCompletion && currentCachedFrame != null)
            {
                lock (lockObject)
                {
                    if (currentCachedFrame != null && frame.Timestamp != currentCachedFrame.Timestamp)
                    {
                        nextFrameDetection = true;
                    }
                }
            }

            if (!frame.HasSequenceGaps || !CheckSequenceGaps)
                if (frame.HasMarker || !CheckMarkersForCompletion)
                    return nextFrameDetection || !CheckTimestampChangeForCompletion;

            return false;
        }

        void SetLastPacketInformation(RtpPacket packet)
        {
            lastPacketTimestamp = packet.Timestamp;
            lastPacketSequenceNumber = packet.SequenceNumber;
            lastPacketInformationSet = true;
        }

        /// <summary>
        /// The span follows list order, not sorted times: a first frame at 100 ms and a last frame
        /// at 180 ms give 80 ms. An empty list gives zero.
        /// </summary>
        TimeSpan GetJitterDuration()
        {
            lock (lockObject)
            {
                if (frames.Count == 0) return TimeSpan.Zero;
                return frames.Last().RelativePresentationTime - frames.First().RelativePresentationTime;
            }
        }

        TimeSpan GetJitterAgeDuration()
        {
            lock (lockObject)
            {
                if (frames.Count == 0) return TimeSpan.Zero;
                // Age of the oldest frame still held.
                return frames.First().Age;
            }
        }

        RtpFrame FindFrame(int timestamp)
        {
            return frames.FirstOrDefault(f => f.Timestamp == timestamp);
        }

        void AddFrameToOutput(RtpFrame frameToAdd, TimeSpan nextFrameStartTime)
        {
            // The frame is removed by timestamp, and its age at release feeds the completion
            // average.
            var existingFrame = frames.FirstOrDefault(f => f.Timestamp == frameToAdd.Timestamp);
            if (existingFrame != null)
            {
                frames.Remove(existingFrame);
                UpdateAverage(existingFrame.Age);
            }

            // The end time is the next frame's presentation start.
            frameToAdd.SetEndTime(nextFrameStartTime);
            OutputQueue.Add(frameToAdd);
            TotalCompleteCount++;
        }

        protected void OnFrameDropped(SmartJitterDroppedFrameEventArgs e)
        {
            FrameDropped?.Invoke(this, e);
        }

        /// <summary>
        /// Moves the average one sixteenth of the way toward each sample: an average of 40 ms and a
        /// sample of 200 ms give 40 + 160/16 = 50 ms.
        /// </summary>
        void UpdateAverage(TimeSpan value)
        {
            var tempValue = value.TotalMilliseconds;
            averageFrameCompletionMilliseconds +=
                (tempValue - averageFrameCompletionMilliseconds) * (double)1 / 16; //EWMA
        }
    }
}
