/*
 * Holds the H.264 rate control settings: a mode and one quantizer each for I, P and B frames. They
 * default to constant bitrate and 15.
 */
using System.Text;

namespace GarriTor.Encoder
{
    public class H264RateControl
    {
        public H264RateControlType RateControlType = H264RateControlType.ConstantBitrate;

        private int quantizerI = 15;

        private int quantizerP = 15;

        private int quantizerB = 15;

        /// <summary>
        /// Sets the same defaults as the field initializers. The properties store any int without
        /// checking its range.
        /// </summary>
        public H264RateControl()
        {
            quantizerI = 15;
            quantizerP = 15;
            quantizerB = 15;
            RateControlType = H264RateControlType.ConstantBitrate;
        }

        public int QuantizerI
        {
            get { return this.quantizerI; }
            set { this.quantizerI = value; }
        }

        public int QuantizerP
        {
            get { return this.quantizerP; }
            set { this.quantizerP = value; }
        }

        public int QuantizerB
        {
            get { return this.quantizerB; }
            set { this.quantizerB = value; }
        }
    }
}
