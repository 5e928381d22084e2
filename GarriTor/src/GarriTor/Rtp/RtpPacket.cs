/*
 * Holds one RTP packet as header fields plus a payload buffer, parses it from bytes, and writes it
 * back in network byte order. Each parsing constructor wraps its input in an OffsetBuffer, runs
 * DefaultInit and then ParseData. ParseData checks the 12-byte minimum, calls ParseHeader to read
 * the fixed fields, CSRCs and optional extension, then trims RTP padding. Writing goes the other
 * way: ToByteArray or ToOffsetBuffer size a buffer from the virtual HeaderSize plus the payload
 * count, and the virtual ToByteArray(buffer, ref offset) fills it. IsValidPacket starts true and
 * is cleared by any parse failure, and Clone deep-copies through binary serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using GarriTor.Helpers;

namespace GarriTor.Rtp
{
    /// <summary>
    /// Realtime Transport Protocol packet. Based on structure described in RFC 3550.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Sequence Number {SequenceNumber}, Timestamp {Timestamp}")]
    public class RtpPacket : ICloneable
    {
        #region Fields

        /// <summary>
        /// Contributing source identifiers, filled by ParseHeader and written after the SSRC by
        /// ToByteArray; only the low 4 bits of its count go into the first header byte.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private List<uint>						cSrc;
        
        /// <summary>
        /// Set by ParseHeader from bit 5 of the first byte and read afterwards by ParseData to
        /// decide whether the last payload byte is a padding length.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool							isPadded;
        
        /// <summary>
        /// This value is an artificial value for sample fed into MediaDecoder. If not given,
        /// Default value is 0:0:0.
        /// </summary>
        public TimeSpan							RelativePresentationTime;
        
        /// <summary>
        /// ToByteArray and ParseHeader use this field directly, bypassing the virtual Timestamp
        /// property, so an override of that property does not change what is parsed or written.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int								timestamp;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int								version;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool							marker;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int								payloadType;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint							sequenceNumber;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int								ssrc;
        
        /// <summary>
        /// Payload buffer; after the header reads in ParseData it is treated as the remaining data,
        /// and its Array, Offset and Count are what ToByteArray copies out.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private OffsetBuffer<byte>				dataPointer;
        
        /// <summary>
        /// Starts true in DefaultInit and is only ever cleared by a parse failure, a short buffer
        /// or bad padding, so callers must check it after constructing from bytes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool							isValidPacket;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int								startBitOffset;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int								endBitOffset;
        
        /// <summary>
        /// Readonly and set to DateTime.UtcNow in every constructor; Clone does not run a
        /// constructor, so a clone keeps the source's time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly DateTime               creationTime;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private DateTime						presentationTime;
        
        /// <summary>
        /// When non-null, ToByteArray sets the extension flag (bit 4 of byte 0), and HeaderSize
        /// grows by 4 bytes plus 4 per extension word.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RtpHeaderExtension				headerExtension;

        #endregion


        #region Constructors

        /// <summary>
        /// This constructor will initialize class members with default value.
        /// </summary>
        public RtpPacket()
        {
            this.creationTime = DateTime.UtcNow;
            // DefaultInit is virtual, so an override in a derived class runs here, before that
            // class's own constructor body.
            this.DefaultInit();
        }


        /// <summary>
        /// This constructor will copy header values and data of another Rtp packet.
        /// </summary>
        public RtpPacket( RtpPacket packet )
        {
            this.creationTime = DateTime.UtcNow;
            this.DefaultInit();

            this.Version			= packet.Version;					//  bit 1 - 2
            this.Marker				= packet.Marker;					//  bit 9
            this.PayloadType		= packet.PayloadType;				//  bit 9 - 16
            this.SequenceNumber		= packet.SequenceNumber;			//  bit 16
            this.Timestamp			= packet.Timestamp;
            this.Ssrc				= packet.Ssrc;
            // Assigns the same OffsetBuffer instance, so both packets share one payload buffer;
            // CSRCs, HeaderExtension and the presentation times are not copied and keep their
            // DefaultInit values.
            this.DataPointer		= packet.DataPointer;
            this.StartBitOffset     = 0;
            this.EndBitOffset       = 0;
        }


        /// <summary>
        /// This constructor will parse Rtp packet data.
        /// </summary>
        public RtpPacket( byte[] data )
        {
            this.creationTime = DateTime.UtcNow;
            this.DefaultInit();
            // The whole array becomes the buffer; ParseData then validates it and sets
            // IsValidPacket instead of throwing for short input.
            this.DataPointer = new OffsetBuffer<byte>( data );
            this.ParseData();
        }


        /// <summary>
        /// This constructor will parse Rtp packet data.
        /// </summary>
        public RtpPacket( ArraySegment<byte> segmentData )
        {
            this.creationTime = DateTime.UtcNow;
            this.DefaultInit();
            // Only the segment's Offset..Offset+Count range is parsed, so a packet can sit inside
            // a larger receive buffer without copying.
            this.DataPointer = new OffsetBuffer<byte>( segmentData.Array, segmentData.Offset, segmentData.Count );
            this.ParseData();
        }


        /// <summary>
        /// This constructor will parse OffsetBuffer as RtpPacket.
        /// </summary>
        public RtpPacket( OffsetBuffer<byte> segmentData )
        {
            this.creationTime = DateTime.UtcNow;
            this.DefaultInit();
            // The caller's OffsetBuffer is used as is, not copied, so parsing works on that same
            // instance.
            this.DataPointer = segmentData;
            this.ParseData();
        }

        #endregion


        #region Properties

        public virtual int Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }


        public bool Marker
        {
            get
            {
                return this.marker;
            }
            set
            {
                this.marker = value;
            }
        }


        public int PayloadType
        {
            get
            {
                return this.payloadType;
            }
            set
            {
                this.payloadType = value;
            }
        }


        public uint SequenceNumber
        {
            get
            {
                return this.sequenceNumber;
            }
            set
            {
                this.sequenceNumber = value;
            }
        }


        public virtual int Timestamp
        {
            get
            {
                return this.timestamp;
            }
            set
            {
                this.timestamp = value;
            }
        }


        public virtual int Ssrc
        {
            get
            {
                return this.ssrc;
            }
            set
            {
                this.ssrc = value;
            }
        }


        public virtual int DataSize
        {
            get
            {
                // A packet with no payload buffer reports 0 rather than throwing.
                return this.DataPointer?.Count ?? 0;
            }
        }


        public virtual OffsetBuffer<byte> DataPointer
        {
            get
            {
                return this.dataPointer;
            }
            set
            {
                this.dataPointer = value;
            }
        }


        public virtual uint HeaderSize
        {
            get
            {
                // The fixed RTP header is 12 bytes; for example, 2 CSRCs and an extension of 3
                // words give 12 + 8 + (4 + 12) = 36.
                var size = 12U;
                // The extension adds a 4-byte profile/length prefix plus 4 bytes per 32-bit word
                // in Extensions.
                if( this.HeaderExtension != null )
                    size += (uint) ( 4 + ( this.HeaderExtension.Extensions.Length * 4 ) );
                if( this.cSrc != null )
                    size +=(uint)( this.cSrc.Count * 4 );

                return size;
            }
        }


        public bool IsValidPacket
        {
            get
            {
                return this.isValidPacket;
            }
            set
            {
                this.isValidPacket = value;
            }
        }


        /// <summary>
        /// This value is not part of RTP packet. This is shifted payload data offset to
        /// indicate start sample bit from beginning of RTP payload data
        /// </summary>
        public int StartBitOffset
        {
            get
            {
                return this.startBitOffset;
            }
            set
            {
                this.startBitOffset = value;
            }
        }


        /// <summary>
        /// This value is not part of RTP packet. This is how many bit should be use from
        /// ending buffer of the RTP payload data.
        /// </summary>
        public int EndBitOffset
        {
            get
            {
                return this.endBitOffset;
            }
            set
            {
                this.endBitOffset = value;
            }
        }


        public virtual DateTime CreationTime
        {
            get
            {
                return this.creationTime;
            }
        }


        /// <summary>
        /// This value is not part of RTP packet.
        /// </summary>
        public DateTime PresentationTime
        {
            get
            {
                return this.presentationTime;
            }
            set
            {
                this.presentationTime = value;
            }
        }


        /// <summary>
        /// RTP Header extension.
        /// </summary>
        public RtpHeaderExtension HeaderExtension
        {
            get
            {
                return this.headerExtension;
            }
            set
            {
                this.headerExtension = value;
            }
        }

        #endregion


        #region Public methods


        /// <summary>
        /// This method perform deep copy of RtpPacket or its derived class.
        /// </summary>
        /// <returns>Instance of RtpPacket or its derived class</returns>
        public object Clone()
        {
            // BinaryFormatter serializes the whole object graph, so every field type must be
            // serializable or Serialize throws; deserialization rebuilds the fields without
            // calling a constructor.
            using( var stream = new MemoryStream() )
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize( stream, this );
                stream.Position = 0;
                return formatter.Deserialize( stream );
            }
        }


        public override string ToString()
        {
            var buffer = new StringBuilder();
            buffer.AppendLine( $"Version\t: {this.Version}" );
            buffer.AppendLine( $"Marker\t: {this.Marker}" );
            buffer.AppendLine( $"PT\t: {this.PayloadType}" );
            // The cast shows only the 16 bits that go on the wire, for example 0x12345 shows as
            // 0x2345.
            buffer.AppendLine( $"Sequence Number\t: {(ushort) this.SequenceNumber}" );
            buffer.AppendLine( $"Timestamp\t: {this.Timestamp}" );
            buffer.AppendLine( $"SSRC\t: 0x{this.Ssrc:X}" );
            if( this.DataPointer != null )
                buffer.AppendLine( $"DataSize\t: {this.DataSize} bytes" );

            return buffer.ToString();
        }


        /// <summary>
        /// This method will create a byte stream from RTP packet, including 12 byte header
        /// and the data.
        /// </summary>
        public virtual void ToByteArray( byte[] buffer, ref uint offset )
        {
            // The caller must supply a buffer with at least HeaderSize plus DataSize bytes free
            // from offset, which is how the parameterless overloads size theirs.
            var length = this.cSrc.Count;

            //  byte 1
            buffer[ offset++ ] = (byte)( ( ( this.Version ) << 6 ) |
                                         ( ( this.HeaderExtension == null ? 0 : 1 ) << 4 ) | //  place extension flag
                                         ( length & 0x0F ) );

            //  bit 9
            buffer[ offset++ ] = (byte)( ( Convert.ToInt32( this.Marker ) << 7 ) | ( this.PayloadType & 0x7F ) );
            //  bit 16
            buffer[ offset++ ] = (byte)( this.SequenceNumber >> 8 );
            // Only the low 16 bits of the sequence number are written; 0x12345 becomes bytes 0x23,
            // 0x45.
            buffer[ offset++ ] = (byte)( this.SequenceNumber & 0xFF );
            //  bit 32
            buffer[ offset++ ] = (byte)( ( this.timestamp >> 24 ) & 0xFF );
            // Masking each shifted byte writes a negative int as its two's-complement bytes, so -1
            // becomes FF FF FF FF.
            buffer[ offset++ ] = (byte)( ( this.timestamp >> 16 ) & 0xFF );
            buffer[ offset++ ] = (byte)( ( this.timestamp >> 8 ) & 0xFF );
            buffer[ offset++ ] = (byte)( ( this.timestamp ) & 0xFF );
            //  bit 32
            buffer[ offset++ ] = (byte)( ( this.Ssrc >> 24 ) & 0xFF );
            buffer[ offset++ ] = (byte)( ( this.Ssrc >> 16 ) & 0xFF );
            buffer[ offset++ ] = (byte)( ( this.Ssrc >> 8 ) & 0xFF );
            buffer[ offset++ ] = (byte)( ( this.Ssrc ) & 0xFF );

            //  copy cSrc
            if( this.cSrc.Count > 0 )
                foreach( var cSrcValue in this.cSrc )
                {
                    buffer[ offset++ ] = (byte)( ( cSrcValue >> 24 ) & 0xFF );
                    buffer[ offset++ ] = (byte)( ( cSrcValue >> 16 ) & 0xFF );
                    buffer[ offset++ ] = (byte)( ( cSrcValue >> 8 ) & 0xFF );
                    buffer[ offset++ ] = (byte)( ( cSrcValue ) & 0xFF );
                }

            //  place RTP headers extension
            if( this.HeaderExtension != null )
            {
                // Both checks require Extensions to be allocated and non-empty before the
                // extension is written.
                Precondition.Evaluate( this.HeaderExtension.Extensions != null, "RTP Header extension not allocated" );
                Precondition.Evaluate( this.HeaderExtension.Extensions != null && this.HeaderExtension.Extensions.Length != 0,
                                       "RTP Header extension data not allocated" );

                //  place header extension
                buffer[ offset++ ] = (byte)( this.HeaderExtension.DefinedByProfile >> 8 );
                // The profile value comes first, then the length counted in 32-bit words (not
                // bytes), which matches how ParseHeader sizes the Extensions array when reading.
                buffer[ offset++ ] = (byte)this.HeaderExtension.DefinedByProfile;
                buffer[ offset++ ] = (byte)( this.HeaderExtension.Extensions.Length >> 8 );
                buffer[ offset++ ] = (byte)this.HeaderExtension.Extensions.Length;

                // Each extension word is written big-endian through SetUInt, which advances offset
                // by 4.
                for( var i = 0 ; i < this.HeaderExtension.Extensions.Length ; i++ )
                    this.SetUInt( buffer, ref offset, this.HeaderExtension.Extensions[ i ] );
            }

            //  copy data
            if( this.DataPointer != null )
            {
                // The payload follows the CSRCs and extension, as in the RTP layout; offset ends
                // just past the last byte written.
                Array.Copy( this.DataPointer.Array, this.DataPointer.Offset, buffer, (int)offset, this.DataPointer.Count );
                offset += (uint)this.DataPointer.Count;
            }
        }


        /// <summary>
        /// This method will create a byte stream from RTP packet, including 12 offset header
        /// and the data.
        /// </summary>
        public ArraySegment<byte> ToByteArray()
        {
            // HeaderSize is virtual, so a derived packet that writes extra header bytes gets a
            // large enough buffer here.
            var buffer = new byte[ ( this.DataPointer?.Count ?? 0 ) + this.HeaderSize ];
            var offset = 0U;
            this.ToByteArray( buffer, ref offset );
            // The segment length is the number of bytes actually written, taken from offset.
            return new ArraySegment<byte>( buffer, 0, (int)offset );
        }


        public OffsetBuffer<byte> ToOffsetBuffer()
        {
            var buffer = new byte[ ( this.DataPointer?.Count ?? 0 ) + this.HeaderSize ];
            var offset = 0U;
            this.ToByteArray( buffer, ref offset );
            return new OffsetBuffer<byte>( buffer, 0, (int)offset );
        }


        /// <summary>
        /// This method will parse header section of RTP packet into member variables.
        /// </summary>
        public virtual void ParseHeader()
        {
            try
            {
                //  byte 0
                var tmp = this.DataPointer.ReadByte();
                // Byte 0 packs version (bits 7-6), padding (bit 5), extension (bit 4) and CSRC
                // count (bits 3-0); for example, 0x92 gives version 2, no padding, extension
                // present and 2 CSRCs.
                this.Version = tmp >> 6;
                this.isPadded = Convert.ToBoolean( ( tmp >> 5 ) & 0x1 );
                var extension = Convert.ToBoolean( ( tmp >> 4 ) & 0x1 );
                var contributingScrCount = tmp & 0x0F;

                //  byte 1
                tmp = this.DataPointer.ReadByte();
                this.Marker = Convert.ToBoolean( tmp >> 7 );
                this.PayloadType = tmp & 0x7F;

                // header
                this.SequenceNumber = (uint)(ushort)this.DataPointer.ReadShort();
                this.timestamp = this.DataPointer.ReadInt32();
                this.Ssrc = this.DataPointer.ReadInt32();

                // cSrc
                this.cSrc.Clear();
                for( var i = 0 ; i < contributingScrCount ; i++ )
                {
                    var value = this.DataPointer.ReadInt32();
                    this.cSrc.Add( (uint)value );
                }

                // header extension
                if( extension == true )
                {
                    this.HeaderExtension = new RtpHeaderExtension
                                  {
                                      DefinedByProfile = (ushort) this.DataPointer.ReadShort()
                                  };
                    var length = (ushort)this.DataPointer.ReadShort();
                    this.HeaderExtension.Extensions = new uint[ length ];
                    // The loop also stops once fewer than 4 bytes are counted, so a declared
                    // length larger than the data leaves the later entries at zero.
                    for( var i = 0 ; i < length && this.DataPointer.Count >= 4 ; i++ )
                        this.HeaderExtension.Extensions[ i ] = (uint)this.DataPointer.ReadInt32();
                }
            }
            catch( Exception )
            {
                // Any read failure marks the packet invalid without rethrowing; fields parsed
                // before the failure keep their values.
                this.IsValidPacket = false;
            }
        }


        protected virtual void DefaultInit()
        {
            this.Version = 2;
            this.Marker = false;
            this.PayloadType = 0;
            this.SequenceNumber = 0;
            this.timestamp = 0;
            this.Ssrc = 0;
            // A fresh list per packet, so each instance owns its CSRC list.
            this.cSrc = new List<uint>();
            this.DataPointer = null;
            this.IsValidPacket = true;
            this.HeaderExtension = null;
        }


        /// <summary>
        /// Virtual so a derived packet can replace payload parsing; base constructors call it, so
        /// an override runs before the derived constructor body.
        /// </summary>
        protected virtual void ParseData()
        {
            //  header size
            if( this.DataPointer.Count < 12 )
            {
                // Fewer than 12 bytes cannot hold the fixed header, so nothing is parsed and the
                // packet is marked invalid.
                this.IsValidPacket = false;
                return;
            }

            //  parse header
            this.ParseHeader();

            //  remove RTP padding
            if( this.isPadded == true )
            {
                if( this.DataPointer.Count > 0 )
                {
                    // The last byte gives how many bytes to drop from the end, itself included;
                    // with 20 bytes left and a last byte of 4, Count becomes 16.
                    var paddedLength = this.DataPointer[ this.DataPointer.Count - 1 ];
                    // A padding length larger than the data left cannot be valid, so the packet is
                    // marked invalid and Count is left unchanged.
                    if( paddedLength <= this.DataPointer.Count )
                        this.DataPointer.Count -= paddedLength;
                    else
                        this.IsValidPacket = false;
                }
                else
                {
                    // The padding flag with no bytes left means there is no length byte to read.
                    this.IsValidPacket = false;
                }
            }
        }


        protected void SetUInt( byte[] buffer, ref uint offset, uint value )
        {
            // Writes big-endian, most significant byte first; 0x01020304 becomes 01 02 03 04 and
            // offset advances by 4.
            buffer[ offset++ ] = (byte)( ( value >> 24 ) & 0xFF );
            buffer[ offset++ ] = (byte)( ( value >> 16 ) & 0xFF );
            buffer[ offset++ ] = (byte)( ( value >> 8 ) & 0xFF );
            buffer[ offset++ ] = (byte)( ( value ) & 0xFF );
        }

        #endregion
    }
}
