/*
 * Holds the RTSP CSeq header's sequence number, writes it as a "CSeq: n" line and reads it back
 * from header text. Equals, GetHashCode and the operators all compare only the number, so two
 * instances with the same number are equal and hash alike.
 */
using System;

namespace GarriTor.Rtsp
{
    public sealed class CSeq : BaseHeader
    {
        public CSeq()
        {
            HeaderType = HeaderType.Cseq;
        }

        public int SequenceNumber
        {
            get { return seqNum; }
            set { seqNum = value; }
        }

        public override string ToString()
        {
            return string.Format("CSeq: {0}{1}", SequenceNumber, ParserHelper.CarriageReturnLineFeed);
        }

        public override bool Equals(object obj)
        {
            // Like the typed overload and the == operator, compare only the number.
            return this.Equals(obj as CSeq);
        }

        public override int GetHashCode()
        {
            return this.SequenceNumber.GetHashCode();
        }

        public bool Equals(CSeq seq)
        {
            if (seq == null)
                return false;

            return this.SequenceNumber == seq.SequenceNumber;
        }

        public static bool operator ==(CSeq a, CSeq b)
        {
            // Two nulls, or the same instance, count as equal before the null test below.
            if (ReferenceEquals(a, b))
                return true;

            // The casts to object keep this null test from calling this operator again.
            if (((object)a == null) || ((object)b == null))
                return false;

            return a.SequenceNumber == b.SequenceNumber;
        }

        public static bool operator !=(CSeq a, CSeq b)
        {
            return !(a == b);
        }

        public override bool Parse(string line)
        {
            int pos = 0;
            var cSeqString = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            // TryParse writes straight into the field, and Parse still returns true when it fails,
            // so text such as "abc" gives number 0 rather than a parse failure.
            if (!int.TryParse(cSeqString, out this.seqNum))
            {
                SequenceNumber = 0;
            }
            return true;
        }
        private int seqNum = 0;
    }
}
