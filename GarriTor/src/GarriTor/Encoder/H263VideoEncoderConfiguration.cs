using System;
using System.Text;

namespace GarriTor.Encoder
{
    /// <summary>
    /// Represents configuration for H263 encoders.
    /// </summary>
    public class H263VideoEncoderConfiguration : VideoEncoderConfiguration
    {
        #region Constructor
        /// <summary>
        /// Constructs a new H263VideoEncoderConfiguration object.
        /// </summary>
        public H263VideoEncoderConfiguration()
            : base(Codec.H263)
        {
            // Advanced prediction modes are off by default, which matches keeping baseline output
            // on.
            MaintainBaseline = true;
            AdvancedIntraPrediction = false;
            AdvancedPrediction = false;
            // Start codes are left out by default.
            RemoveStartCodes = true;
        }
        #endregion
        #region Public Property
        /// <summary>
        /// 指示帧内预测是否只在第一个i帧之后开始
        /// </summary>
        public Boolean AdvancedIntraPrediction { get; set; }
        /// <summary>
        /// 指示预测是否超出帧边界
        /// </summary>
        public Boolean AdvancedPrediction { get; set; }
        /// <summary>
        /// 不写入开始码，开始码为0,0,0,1的指示符
        /// </summary>
        public Boolean RemoveStartCodes { get; set; }
        /// <summary>
        /// Gets or sets a value that indicates whether to maintain baseline profile 
        /// compatible output.
        /// </summary>
        public Boolean MaintainBaseline { get; set; }
        /// <summary>
        /// Gets or sets the rate control type to use.
        /// </summary>
        public H263RateControlType RateControlType { get; set; }
        /// <summary>
        /// Gets or sets the initial quantizer to use for I frames.
        /// </summary>
        public int QuantizerI { get; set; }
        /// <summary>
        /// Gets or sets the initial quantizer to use for P frames.
        /// </summary>
        public int QuantizerP { get; set; }
        #endregion
    }
}
