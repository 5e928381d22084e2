using System;
using System.Text;
using GarriTor.Common;
using SdpValues;

namespace Sdp
{
    /// <summary>
    /// Modelling an email address of contact person of this session.
    /// "e=" field.
    /// </summary>
    public class SdpSessEMail : ISdp
    {
        // Members are public for simpler access.
        public string ColonField;
        public string Email;

        private readonly byte[] Bytes_Email;

        /// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="line">Sdp line without eol characters.</param>
        public SdpSessEMail(string line)
        {
            // Lines shorter than two characters throw ArgumentOutOfRangeException rather than
            // FormatException.
            ColonField = line.Substring(0, 2);
            if ("e=".Equals(ColonField))
            {
                Email = line.Substring(2);
                Bytes_Email = Encoding.ASCII.GetBytes(Email);
                SdpLines = (line);
            }
            else
                throw new FormatException("SdpSessEMail got invalid line.");
        }

        /// <summary>
        /// Gets the size of this object when converted to an array of bytes.
        /// </summary>
        /// <returns>The size of this object in bytes.</returns>
        public UInt16 GetSize()
        {
            // Two bytes for "e=", the address, and two for the line end, so a 10-character address
            // gives 14.
            return (UInt16)(2 + Bytes_Email.Length + 2);
        }
        //*************************** Interface methods *******************************
        public string Descr()
        {
            return "e=" + Email;
        }

        public string SdpLines
        {
            get;
            set;
        }
    }

}
