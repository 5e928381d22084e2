/*
 * Mutable settings for a face detector: whether a feature predictor is used, its model file path,
 * a pyramid upscale count and a confidence bias. The DefaultValue attributes only describe
 * defaults to designers and serializers and don't set any field, so each starting value comes from
 * the constructor or the field's default.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace GarriTor.Imaging
{
    public class FaceDetectorConfiguration
    {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool featurePredictor;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int pyramidUpscale;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string featurePredictorFilePath;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private double confidenceBias;

        /// <summary>
        /// The constructor does not assign this field, so a new instance starts with false.
        /// </summary>
        [DefaultValue(true)]
        public bool FeaturePredictor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return featurePredictor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                featurePredictor = value;
            }
        }


        /// <summary>
        /// Set to 1 in the constructor, which makes the actual starting value match this attribute.
        /// </summary>
        [DefaultValue(1)]
        public int PyramidUpscale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pyramidUpscale;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pyramidUpscale = value;
            }
        }

        /// <summary>
        /// Has no default attribute and starts as null until assigned.
        /// </summary>
        public string FeaturePredictorFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return featurePredictorFilePath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                featurePredictorFilePath = value;
            }
        }

        /// <summary>
        /// The field starts at 0.0, which matches this attribute without any constructor code.
        /// </summary>
        [DefaultValue(0)]
        public double ConfidenceBias
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return confidenceBias;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                confidenceBias = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FaceDetectorConfiguration()
        {
            // This is the only field given a non-default starting value here.
            pyramidUpscale = 1;
        }
    }
}
