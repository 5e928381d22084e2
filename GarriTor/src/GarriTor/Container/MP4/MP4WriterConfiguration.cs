using GarriTor.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Configuration parameters for an <code>MP4Writer</code>.
    /// </summary>
    public class MP4WriterConfiguration
    {
        /// <summary>
        /// The configuration for fragmented ISO base media creation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Mp4FragmentRunningConfiguration runningConfiguration;

        /// <summary>
        /// The number of samples between two boxes of an optional Media Data Box.
        /// </summary>
        /// <remarks><p>0 means that no Media Data Boxes are added each containing a single video/audio frame.</p>
        /// <p>Minimum: 0</p></remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int samplesPerChunk;

        /// <summary>
        /// Specifies whether the streaming mode creates fragments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool useFragments;

        /// <summary>
        /// Specifies the type of the ISO base media file created.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IsoStreamingMode isoStreamingMode;

        /// <summary>
        /// The default track number starting with 1.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int initialTrackNumber;
        /// <summary>
        /// Initializes a new instance of the MP4WriterConfiguration class.
        /// </summary>
        /// <param name="streamingMode">the mode of the ISO base media file created.</param>
        public MP4WriterConfiguration(IsoStreamingMode streamingMode)
        {
            // ISO mode defaults: major brand "iso2", compatible with "isom" and "iso2"; Dash mode
            // replaces both below.
            CompatibleBrands = new List<string>() { "isom", "iso2" };
            MajorBrand = "iso2";

            // Created for every mode so fragment settings can be read even when UseFragments is
            // false.
            runningConfiguration = new Mp4FragmentRunningConfiguration();
            // Default of 100 samples per chunk, matching the documented default of
            // SamplesPerChunk.
            samplesPerChunk = 100;

            isoStreamingMode = streamingMode;
            // Set through the property so any later logic in the setter also applies to the
            // default.
            InitialTrackNumber = 1;

            // Dash output declares "dash" as major brand with "iso6" and needs a tfdt box in each
            // fragment for decode times.
            if (streamingMode == IsoStreamingMode.Dash)
            {
                MajorBrand = "dash";
                // Clear before adding so the ISO brands set above do not remain in the Dash brand
                // list.
                CompatibleBrands.Clear();
                CompatibleBrands.Add("dash");
                CompatibleBrands.Add("iso6");

                runningConfiguration.UseTfdtBox = true;
            }
        }

        /// <summary>
        /// Initializes a new instance of the MP4WriterConfiguration class using the ISO defaults.
        /// </summary>
        public MP4WriterConfiguration()
            : this(IsoStreamingMode.Iso)
        {
        }

        /// <summary>
        /// The number of samples between two boxes of an optional Media Data Box.
        /// </summary>
        /// <remarks><p>0 means that no Media Data Boxes are added each containing a single video/audio frame.</p>
        /// <p>Minimum: 0</p>
        /// <p>Default: 100</p></remarks>
        public int SamplesPerChunk
        {
            get
            {
                return samplesPerChunk;
            }
            // No range check here: the documented minimum of 0 is not enforced, so callers must
            // not pass negatives.
            set
            {
                samplesPerChunk = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the streaming mode creates fragments.
        /// </summary>
        public bool UseFragments
        {
            get
            {
                return useFragments;
            }
            set
            {
                useFragments = value;
            }
        }

        /// <summary>
        /// Gets the type of the ISO base media file created.
        /// </summary>
        public IsoStreamingMode StreamingMode
        {
            get
            {
                return isoStreamingMode;
            }
        }

        /// <summary>
        /// Gets or sets the default track number starting with 1.
        /// </summary>
        [DefaultValue(1)]
        public int InitialTrackNumber
        {
            get
            {
                return initialTrackNumber;
            }
            set
            {
                initialTrackNumber = value;
            }
        }

        /// <summary>
        /// Public mutable list; callers may add or remove brands after construction, including in
        /// Dash mode.
        /// </summary>
        public List<string> CompatibleBrands;

        public string MajorBrand;
    }
}
