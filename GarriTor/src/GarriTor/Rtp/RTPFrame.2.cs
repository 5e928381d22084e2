using System;
using System.Collections;
using System.Collections.Generic;

namespace GarriTor.Rtp
{
    /// <summary>
    /// A class to model an RTP Frame
    /// </summary>
    public partial class RTPFrame: IComparer<RTPFrame>
    {
        

        #region Fields

        public RTPMap Definition;

        /// <summary>
        /// How many packets to disregard from start.
        /// </summary>
        public int Ignore;
        #endregion

        #region IComparer<RTPFrame> Members

        /// <summary>
        /// Orders frames by SequenceNumber alone, so two frames with the same number compare equal;
        /// the comparison is plain numeric and does not account for sequence numbers wrapping
        /// around.
        /// </summary>
        public int Compare(RTPFrame x, RTPFrame y)
        {
            return x.SequenceNumber.CompareTo(y.SequenceNumber);
        }

        #endregion
    }
}
