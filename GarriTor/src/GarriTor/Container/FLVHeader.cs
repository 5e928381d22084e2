/*
 * Builds the fixed 13-byte FLV file header, written big-endian through BigEndianWriter: the
 * signature, the version, the stream-type flags, the header size and a zero-length first
 * previous-tag field.
 */
using System;
using GarriTor.MP4Toolkit;
using Support;

namespace GarriTor.Container
{
    public class FLVHeader
    {
        public
        String
              id
              ;

        public
        Boolean
              hasAudio
            , hasVideo
            ;

        public
        Byte
              Version
            ;

        public
        Int32
              DataOffset
            , PreviousTag
            ;

        /// <summary>
        /// The defaults give version 1, a nine-byte header size and a zero first previous-tag size.
        /// </summary>
        public FLVHeader() { Version = 0x01; DataOffset = 9; PreviousTag = 0; id = new String(new Char[] { 'F', 'L', 'V' }); }

        public Byte[] CompileBuffer()
        {
            // Thirteen bytes hold three signature bytes, the version, the flags and two four-byte
            // integers, so id must stay three characters long to fit.
            Object buffer = (new Byte[13]);
            UInt32 position = (0);
            Byte flags = (0);
            // Audio sets 0x04 and video sets 0x01, so a header with both gets 0x05.
            if ((hasAudio)) { flags |= (0x04); }
            if ((hasVideo)) { flags |= (0x01); }
            Support.BigEndianWriter.WriteString((Byte[])buffer, ref position, id);
            Support.BigEndianWriter.WriteByte((Byte[])buffer, ref position, Version);
            Support.BigEndianWriter.WriteByte((Byte[])buffer, ref position, flags);
            Support.BigEndianWriter.WriteInteger((Byte[])buffer, ref position, DataOffset);
            Support.BigEndianWriter.WriteInteger((Byte[])buffer, ref position, PreviousTag);
            return (Byte[])buffer;
        }
    }
}
