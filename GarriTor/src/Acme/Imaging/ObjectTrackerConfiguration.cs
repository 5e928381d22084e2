/*
 * Holds the object tracker's settings, filled with defaults by the constructor. Each property only
 * reads or writes its field, with no range check, so zero, negative or any other value is stored
 * as given.
 */
namespace Acme.Imaging
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    public class ObjectTrackerConfiguration
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int filterSize;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int numScaleLevels;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int scaleWindowSize;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double regularizerSpace;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double nuSpace;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double regularizerScale;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double nuScale;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double scalePyramidAlpha;

        public int FilterSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.filterSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.filterSize = value;
            }
        }

        public int NumScaleLevels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.numScaleLevels;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.numScaleLevels = value;
            }
        }

        public int ScaleWindowSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.scaleWindowSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.scaleWindowSize = value;
            }
        }

        public double RegularizerSpace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.regularizerSpace;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.regularizerSpace = value;
            }
        }

        public double NuSpace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.nuSpace;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.nuSpace = value;
            }
        }

        public double RegularizerScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.regularizerScale;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.regularizerScale = value;
            }
        }

        public double NuScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.nuScale;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.nuScale = value;
            }
        }

        public double ScalePyramidAlpha
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.scalePyramidAlpha;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.scalePyramidAlpha = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectTrackerConfiguration()
        {
            // A new instance carries these defaults; callers change only the settings they need
            // afterwards.
            this.filterSize = 6;
            this.numScaleLevels = 5;
            this.scaleWindowSize = 23;
            this.regularizerSpace = 0.001;
            this.nuSpace = 0.025;
            this.regularizerScale = 0.001;
            this.nuScale = 0.025;
            this.scalePyramidAlpha = 1.02;
        }
    }
}
