/*
 * Mp3 encoder configuration with the codec fixed to Mp3. It adds the MPEG layer, a bitrate mode, a
 * stereo mode and three boolean encoding switches to the common audio settings. Layer is the only
 * validated property. Its setter throws ArgumentException unless IsInRange(1, 3) accepts the
 * value, and the constructor sets it to 3 through that setter.
 */
using GarriTor.Helpers;
using System;
using System.ComponentModel;
using System.Diagnostics;
using GarriTor.Adaptive.Common;

namespace GarriTor.Encoder
{
    public class Mp3AudioEncoderConfiguration : AudioEncoderConfiguration
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int layer;
        public int Layer
        {
            get { return layer; }
            set
            {
                if (!value.IsInRange(1, 3))
                    throw new ArgumentException("Layer must be be between [1,3] interval");

                layer = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        BitrateMode bitrateMode;
        /// <summary>
        /// DefaultValue is metadata for designers and serializers and does not assign the field,
        /// which starts at the enum's zero member.
        /// </summary>
        [DefaultValue(BitrateMode.Constant)]
        public BitrateMode BitrateMode
        {
            get { return bitrateMode; }
            set { bitrateMode = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        StereoMode stereoMode;
        /// <summary>
        /// Like BitrateMode, this default is declarative only; the constructor leaves the field at
        /// the enum's zero member.
        /// </summary>
        [DefaultValue(StereoMode.Mono)]
        public StereoMode StereoMode
        {
            get { return stereoMode; }
            set { stereoMode = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool mpeg1Upsample;
        /// <summary>
        /// The field starts false, which matches the declared default.
        /// </summary>
        [DefaultValue(false)]
        public bool Mpeg1Upsample
        {
            get { return mpeg1Upsample; }
            set { mpeg1Upsample = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool lowPassFilter;
        [DefaultValue(false)]
        public bool LowPassFilter
        {
            get { return lowPassFilter; }
            set { lowPassFilter = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool advancedNoiseShaping;
        [DefaultValue(false)]
        public bool AdvancedNoiseShaping
        {
            get { return advancedNoiseShaping; }
            set { advancedNoiseShaping = value; }
        }


        public Mp3AudioEncoderConfiguration()
            : base(Codec.Mp3)
        {
            // Assigned through the property so the range check runs; without this the field would
            // start at 0, which the setter would refuse.
            Layer = 3;
        }
    }
}
