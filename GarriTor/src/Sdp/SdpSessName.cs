using System;
using System.Text;
using GarriTor.Common;
using SdpValues;

namespace Sdp
{
    /// <summary>
    /// Sdp message "s=" field represents a textual information about the session as a whole. This represents the
    /// Subject or Session Name.
    /// </summary>
    public class SdpSessName : ISdp
    {
        // Members are public for simpler access.
        /// <summary>
        /// Field name of Session Name "s".
        /// </summary>
        public String ColonField;
        /// <summary>
        /// Session Name.
        /// </summary>
        public String SubjectName;

        private readonly byte[] Bytes_SubjectName;

        /// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="line">Sdp line without eol characters.</param>
        public SdpSessName(String line)
        {
            // Lines shorter than two characters throw ArgumentOutOfRangeException from Substring
            // before the prefix is checked.
            ColonField = line.Substring(0, 2);
            if ("s=".Equals(ColonField))
            {
                SubjectName = line.Substring(2);
                // Characters outside ASCII encode as '?', one byte each, so the byte count equals
                // SubjectName.Length.
                Bytes_SubjectName = Encoding.ASCII.GetBytes(SubjectName);
                SdpLines = line;
            }
            else
                throw new FormatException("SdpSessName got invalid line.");
        }

        //*************************** Interface methods *******************************

        public string Descr()
        {
            return "s=" + SubjectName;
        }

        public override string ToString()
        {
            return Descr();
        }

        /// <summary>
        /// Gets the size of this object when converted to an array of bytes.
        /// </summary>
        /// <returns>The size of this object in bytes.</returns>

        public UInt16 GetSize()
        {
            // Two bytes for "s=", the name, two for the line end: "s=Demo" gives 2+4+2 = 8. The
            // cast wraps modulo 65536 for very long names.
            return (UInt16)(2 + Bytes_SubjectName.Length + 2);
        }
        public string SdpLines
        {
            get;
            set;
        }
    }




}
