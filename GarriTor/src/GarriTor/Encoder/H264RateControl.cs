using System.Text;
using System.ComponentModel;

namespace GarriTor.Encoder
{
    #region H26XRateControlBase
    /// <summary>
    /// This is the base class for H26X rate control classes.
    /// </summary>
    public abstract class H26XRateControlBase
    {
        #region Constructor
        /// <summary>
        /// Only derived classes can create this type.
        /// </summary>
        protected H26XRateControlBase() { }
        #endregion
        #region Public Property
        /// <summary>
        /// These DefaultValue attributes set no values. The derived constructors assign the same
        /// defaults so instances really start with them.
        /// </summary>
        [DefaultValue(H264RateControlType.ConstantBitrate)]
        public H264RateControlType RateControlType { get; set; }
        [DefaultValue(false)]
        public bool SkipFrames { get; set; }
        [DefaultValue(15)]
        public int QuantizerI { get; set; }
        [DefaultValue(15)]
        public int QuantizerP { get; set; }
        [DefaultValue(15)]
        public int QuantizerB { get; set; }
        #endregion
    }
    #endregion
    #region H264RateControl
    /// <summary>
    /// This class controls bitrate/quality tradeoff for H264.
    /// </summary>
    public class H264RateControl : H26XRateControlBase
    {
        #region Constructor
        /// <summary>
        /// Constructs a new H264RateControl object.
        /// </summary>
        public H264RateControl()
            : base()
        {
            // These must stay equal to the base class DefaultValue attributes, or serializers that
            // skip default values will leave out settings that are not really defaults.
            this.SkipFrames = false;
            this.QuantizerI = 15;
            this.QuantizerP = 15;
            this.QuantizerB = 15;
            this.RateControlType = H264RateControlType.ConstantBitrate;
        }
        #endregion
    }
    #endregion
    #region H265RateControl
    /// <summary>
    /// This class controls bitrate/quality tradeoff for H265.
    /// </summary>
    public class H265RateControl : H26XRateControlBase
    {
        #region Constructor
        /// <summary>
        /// Constructs a new H265RateControl object.
        /// </summary>
        public H265RateControl()
            : base()
        {
            SkipFrames = false;
            QuantizerI = 15;
            QuantizerP = 15;
            QuantizerB = 15;
            // The H264 enum is shared here, so H265 rate control uses the same modes as H264.
            RateControlType = H264RateControlType.ConstantBitrate;
        }
        #endregion
    }
    #endregion
}
