/*
 * Holds the MPEG-4 rate control settings: a mode and one quantizer each for I, P and B frames,
 * each read and written through a plain property.
 */
using System.Text;

namespace GarriTor.Encoder
{
    /// <summary>
    /// Specifies MPEG4 rate control settingss.
    /// </summary>
    public class MPEG4RateControl
    {
        /// <summary>
        /// There is no constructor, so every field starts at zero and the mode starts as its enum's
        /// zero value.
        /// </summary>
        private MPEG4RateControlType rateControlType;

        private int quantizerI;

        private int quantizerP;

        private int quantizerB;

        public MPEG4RateControlType RateControlType
        {
            get { return this.rateControlType; } 
            set { this.rateControlType = value; }
        }

        /// <summary>
        /// The quantizer setters accept any int without checking its range.
        /// </summary>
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
