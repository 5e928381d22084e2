using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Linq;
using GarriTor.Helpers;

namespace GarriTor.Adaptive.SmoothStreaming
{
    /// <summary>The class StreamFragment is a data structure for smooth streaming stream index fragment tag.</summary>
    public class StreamFragment
    {
        /// <summary>Reference to parent fragment container.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly StreamIndex parent;

        /// <summary>Defines the previous fragment in list.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly StreamFragment previousFragment;

        /// <summary>A running number indicating how many fragments are between this and the first.</summary>
        public ulong RunningNumber;

        /// <summary>Id of this particular fragment.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint number;

        /// <summary>The duration of one fragment in time units defined by the <see cref="StreamIndex.TimeScale">time scale</see>.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ulong duration;

        /// <summary>The fragment absolute start time in time scale units.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ulong time;

        /// <summary>The index of this fragment in the streaming format.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint index;

        /// <summary>Instantiate a new object of StreamFragment from an XML element including a reference to the previous fragment in the Fragment list.
        /// Running number is incremented by one from the previous one.
        /// Missing time and duration are derived from the previous fragment.
        /// </summary>
        /// <param name="element">Element defining the fragment instance.</param>
        /// <param name="parent">Parent descriptors defining the video.</param>
        /// <param name="previousFragment">The fragment that precedes this fragment in the collection.</param>
        public StreamFragment(XElement element, StreamIndex parent, StreamFragment previousFragment)
        {
            this.parent = parent;
            this.previousFragment = previousFragment;

            if (previousFragment != null)
            {
                // The first fragment keeps RunningNumber 0; each later one is one above its
                // predecessor.
                this.RunningNumber = previousFragment.RunningNumber + 1;
            }

            this.Number = element.Attribute("Number").GetNullableUInt().GetValueOrDefault(0);
            this.Duration = element.Attribute("Duration").GetNullableULong().GetValueOrDefault(0);
            this.Time = element.Attribute("Time").GetNullableULong().GetValueOrDefault(0);

            // Time defaults to where the previous fragment ends, e.g. previous Time 100 and
            // Duration 20 give 120.
            if (!element.AttributeExists("Time") && previousFragment != null)
            {
                this.Time = previousFragment.Time + previousFragment.Duration;
            }

            // This runs after Time is set, so a missing Duration uses the gap from the previous
            // fragment's start rather than this fragment's length, e.g. 120 − 100 = 20.
            if (!element.AttributeExists("Duration") && previousFragment != null)
            {
                // If this Time is below the previous Time, the unsigned subtraction wraps instead
                // of turning negative.
                this.Duration = this.Time - previousFragment.Time;
            }
        }

        /// <summary>Instantiate a new object of StreamFragment including a reference to the previous fragment in the Fragment list.
        /// Number is assigned by running number incrementing by one from the previous one.
        /// </summary>
        /// <param name="parent">Parent descriptors defining the video.</param>
        /// <param name="previousFragment">The fragment that precedes this fragment in the collection.</param>
        /// <param name="chunkTime">Base time for the chunk in timestamp (as opposed to frame number).</param>
        /// <param name="chunkDuration">Chunk duration in timestamp (as opposed to frame number).</param>
        public StreamFragment(StreamIndex parent, StreamFragment previousFragment, ulong chunkTime, ulong chunkDuration)
        {
            this.parent = parent;
            this.previousFragment = previousFragment;

            if (previousFragment != null)
            {
                this.RunningNumber = previousFragment.RunningNumber + 1;
            }

            this.Time = chunkTime;
            this.Duration = chunkDuration;
            // Number follows RunningNumber, so it counts from 0; values above uint range are
            // truncated.
            this.Number = (uint)this.RunningNumber;
        }

        /// <summary>Id of this particular fragment.</summary>
        public uint Number { get => this.number; set => this.number = value; }

        /// <summary>The duration of one fragment in time units defined by the <see cref="StreamIndex.TimeScale">time scale</see>.</summary>
        public ulong Duration { get => this.duration; set => this.duration = value; }

        /// <summary>The fragment absolute start time in time scale units.</summary>
        public ulong Time { get => this.time; set => this.time = value; }

        /// <summary>The index of this fragment in the streaming format.</summary>
        public uint Index { get => this.index; set => this.index = value; }

        /// <summary>Composite key of number, duration, time and index.</summary>
        public string Hash => $"{this.Number}-{this.Duration}-{this.Time}-{this.Index}";

        /// <summary>Serializes this fragment to a chunk element.</summary>
        /// <returns>Instance of XElement class that is bound to this StreamFragment class.</returns>
        public XElement ToXml()
        {
            // Only the first chunk writes Time; later ones write just Duration and carry Time as
            // an XML comment, since readers derive it from the previous chunk.
            return new XElement(
                "c",
                new XAttribute("Duration", this.Duration),
                this.previousFragment == null ? new XAttribute("Time", this.Time) : null,
                this.previousFragment != null ? new XComment($" Time={this.Time} ") : null);
        }

        /// <summary>Convert the value using current fragment and hosting media time scale.</summary>
        /// <param name="value">Ticks value to be converted to HH:mm.ss.fff format.</param>
        /// <returns>Timescale format converted TimeSpan instance.</returns>
        public TimeSpan ConvertToTimeSpan(ulong value)
        {
            // Dividing by the time scale gives seconds, e.g. 20,000,000 at scale 10,000,000 is 2
            // s; a time scale of 0 gives infinity or NaN.
            return NumberExtensions.SecondsToTimeSpanAccurate((double)value / (double)this.parent.TimeScale);
        }

        /// <summary>Convert the value using current fragment and hosting media time scale.</summary>
        /// <param name="value">The value in timespan format to be converted to a number.</param>
        /// <returns>The tick value count of the timespan converted to a number describing it properly.</returns>
        public ulong ConverToTimeScaleTime(TimeSpan value)
        {
            // The cast truncates any fractional time-scale unit, e.g. 1.99999 units becomes 1.
            return (ulong)(value.TotalSeconds * this.parent.TimeScale);
        }
    }
}
