using System;
using System.ComponentModel;
using System.Diagnostics;
using GarriTor.Helpers;

namespace GarriTor.Rtp
{
    /// <summary>
    /// A tone event packet whose 4-byte event block is treated as part of the header after the base
    /// header.
    /// </summary>
    public class RtpPacketToneEvent : RtpPacket
    {
        #region Fields

        [EditorBrowsable( EditorBrowsableState.Never )]
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private bool					endOfEvent;
        
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private int						toneEvent;
        
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private int						duration;
        
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        private int						volume;

        #endregion


        #region Constructors

        /// <summary>
        /// This will initialize member variables with default value.
        /// </summary>
        public RtpPacketToneEvent()
        {
            this.EndOfEvent = false;
            this.Event = 0;
            this.Duration = 0;
            this.Volume = 0;
        }


        /// <summary>
        /// This will RTP Tone event packet.
        /// </summary>
        public RtpPacketToneEvent( RtpPacket packet )
            : base( packet )
        {
            // Reads the event block from the shared payload buffer, advancing it past those 4
            // bytes; the base payload parse is not repeated.
            this.ParseData();
        }

        #endregion


        #region Properties


        /// <summary>
        /// Indicates if event packet is end of RTP tone event.
        /// </summary>
        public bool EndOfEvent
        {
            get
            {
                return this.endOfEvent;
            }
            set
            {
                this.endOfEvent = value;
            }
        }


        /// <summary>
        /// tone event character as integer.
        /// </summary>
        public int Event
        {
            get
            {
                return this.toneEvent;
            }
            set
            {
                this.toneEvent = value;
            }
        }


        /// <summary>
        /// RTP tone event time span in millisecond.
        /// </summary>
        public int Duration
        {
            get
            {
                return this.duration;
            }
            set
            {
                this.duration = value;
            }
        }


        /// <summary>
        /// Tone event trasnmission sound volume in db
        /// </summary>
        public int Volume
        {
            get
            {
                return this.volume;
            }
            set
            {
                this.volume = value;
            }
        }


        /// <summary>
        /// Adds the 4-byte event block so that buffer sizing in the base class leaves room for it.
        /// </summary>
        public override uint HeaderSize
        {
            get
            {
                return base.HeaderSize + 4;
            }
        }

        #endregion


        #region Protected methods


        /// <summary>
        /// Parse RTP Tone event packet paylaod.
        /// </summary>
        protected override void ParseData()
        {
            this.Event = this.DataPointer.ReadByte();
            var tmp = this.DataPointer.ReadByte();
            this.EndOfEvent = ( ( ( tmp >> 7 ) & 0x1 ) == 1 );
            // Only the low 6 bits hold the volume; bit 6 is dropped.
            this.Volume = tmp & 0x3F;
            this.Duration = this.DataPointer.ReadShort();
        }


        public override void ToByteArray( byte[] buffer, ref uint offset )
        {
            var start = offset;
            base.ToByteArray( buffer, ref offset );
            // Must use the base size, not this class's HeaderSize, which already includes the 4
            // event bytes; it is counted from where this packet starts in the buffer.
            var fixHeaderOffset = start + base.HeaderSize;

            // Moves everything written after the base header 4 bytes later to open a gap for the
            // event block; Array.Copy handles the overlapping ranges.
            Array.Copy( buffer, (int)fixHeaderOffset, buffer, (int)fixHeaderOffset + 4, (int)( offset - fixHeaderOffset ) );

            buffer[ fixHeaderOffset++ ] = (byte)this.Event;
            // End flag in the top bit, volume in the low 6 bits; for example end with volume 10
            // gives 0x8A.
            buffer[ fixHeaderOffset++ ] = (byte)( ( this.EndOfEvent == true ? 0x80 : 0 ) + ( this.Volume & 0x3F ) );
            buffer[ fixHeaderOffset++ ] = (byte)( ( this.Duration >> 8 ) & 0xFF );
            buffer[ fixHeaderOffset++ ] = (byte)( this.Duration & 0xFF );

            // Accounts for the 4 bytes inserted, so offset again points past the last payload
            // byte.
            offset += 4;
        }


        public override string ToString()
        {
            return $"RTP Encoded-Tone, Event={this.Event}, " + $"EndOfEven={this.EndOfEvent}, " + $"Volume={this.Volume}, " + $"Duration={this.Duration}";
        }

        #endregion


    }
}
