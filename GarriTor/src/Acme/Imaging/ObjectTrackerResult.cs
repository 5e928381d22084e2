/*
 * Outcome of a tracking step: a location and a confidence. Only code in this assembly can create
 * one or set Confidence, while Location is a public field that stays null until assigned.
 */
namespace Acme.Imaging
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    public class ObjectTrackerResult
    {
        public Rectangle Location;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double confidence;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ObjectTrackerResult()
        {
        }

        public double Confidence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.confidence;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.confidence = value;
            }
        }
    }
}
