/*
 * Strips the ADTS header from each AAC frame and returns the raw payload with its timing.
 * TransformAdts parses the fixed and variable header fields into instance state, then cuts the
 * header and the optional CRC from the copy. On the first frame whose header is handled, it also
 * returns a decoder config built from those parsed fields, plus the sample rate and channel
 * configuration. Later calls on the same instance return only the payload.
 */
using System;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    public class AACTransform
    {
        private AdtsVarData varData;
        private int headerLength;
        /// <summary>
        /// Once set, it is never cleared, so each instance emits the decoder config exactly once.
        /// </summary>
        private bool configSent;
        /// <summary>
        /// Holds the fixed-header fields and the sampling-rate table, shared by the header parser
        /// and BuildDecoderSpecificInfo.
        /// </summary>
        private GarriTor.Sdp.SDPMessage.SessionContext context;

        /// <summary>
        /// Find and remove aac ADTS header from audio frame
        /// </summary>
        public AACTransformPackage TransformAdts(MediaBuffer<byte> mp, bool isFirstFrame)
        {
            // Buffers under 8 bytes are returned unchanged, with no header stripped.
            if (mp.Buffer.Count < 8)
            {
                AACTransformPackage shortPackage = new AACTransformPackage();

                shortPackage.frameData = mp;

                shortPackage.frameData.StartTime = mp.StartTime;

                shortPackage.frameData.EndTime = mp.EndTime;

                return shortPackage;
            }

            // A first byte other than 0xFF cannot begin the 12-bit sync word, so the frame is
            // treated as raw AAC and passed through.
            if ((mp.Buffer[0] & 0xFF) != 0xFF)
            {
                AACTransformPackage transformDataInput = new AACTransformPackage();

                transformDataInput.frameData = mp;

                transformDataInput.frameData.StartTime = mp.StartTime;

                transformDataInput.frameData.EndTime = mp.EndTime;

                return transformDataInput;
            }

            // Starts at the buffer offset, so if the sync check fails nothing is stripped and the
            // whole payload is copied.
            this.headerLength = mp.Buffer.Offset;

            BitStream bitstrm = new BitStream(mp);

            AACTransformPackage transformData = new AACTransformPackage();

            if (this.ReadFixedHeader(bitstrm) && this.ReadVariableHeader(bitstrm))
            {
                // Header bits are rounded up to whole bytes past the buffer offset. The fixed and
                // variable parts are 56 bits, so this gives 7 bytes, or 9 once the 2-byte CRC is added.
                this.headerLength = mp.Buffer.Offset + (bitstrm.GetPosition() + 7) / 8;

                if (this.context.FixedData.protection_absent == 0)
                {
                    this.headerLength += 2;
                }
            }

            // Payload length is the bytes left after the header. With offset 0, count 100 and no
            // CRC, the header is 7 bytes and 93 bytes remain; with a CRC, 91 remain.
            transformData.frameData = new MediaBuffer<byte>(new byte[mp.Buffer.Count + mp.Buffer.Offset - this.headerLength]);

            Array.Copy(mp.Buffer.Array, this.headerLength, transformData.frameData.Buffer.Array, 0, mp.Buffer.Count + mp.Buffer.Offset - this.headerLength);

            transformData.frameData.Buffer.Count = mp.Buffer.Count + mp.Buffer.Offset - this.headerLength;

            transformData.frameData.StartTime = mp.StartTime;

            transformData.frameData.EndTime = mp.EndTime;

            if (this.configSent)
            {
                return transformData;
            }

            transformData.DecSpec = this.BuildDecoderSpecificInfo();

            // The 4-bit index selects the rate from the constructor's table. For example, index 4
            // gives 44100.
            transformData.SampleFrequency = this.context.Offsets[this.context.FixedData.sampling_frequency_index];

            transformData.ChannelConfig = this.context.FixedData.channel_configuration;

            this.configSent = true;

            return transformData;
        }

        /// <summary>
        /// reads the fixed part of the ADTS header
        /// </summary>
        private bool ReadFixedHeader(BitStream a)
        {
            // Together with the next nine fields, this reads 28 bits.
            int c = a.GetBits(12);

            if (c != 0xFFF)
            {
                return false;
            }

            this.context.FixedData.ID = a.GetBits(1);

            this.context.FixedData.Layer = a.GetBits(2);

            this.context.FixedData.protection_absent = a.GetBits(1);

            this.context.FixedData.Profile = a.GetBits(2);

            this.context.FixedData.sampling_frequency_index = a.GetBits(4);

            this.context.FixedData.private_bit = a.GetBits(1);

            this.context.FixedData.channel_configuration = a.GetBits(3);

            this.context.FixedData.original_copy = a.GetBits(1);

            this.context.FixedData.Home = a.GetBits(1);

            return true;
        }

        /// <summary>
        /// reads the variable part of the ADTS header
        /// </summary>
        private bool ReadVariableHeader(BitStream a)
        {
            this.varData.copyright_identification_bit = a.GetBits(1);

            this.varData.copyright_identification_start = a.GetBits(1);

            this.varData.aac_frame_length = a.GetBits(13);

            this.varData.adts_buffer_fullness = a.GetBits(11);

            this.varData.no_raw_data_blocks_in_frame = a.GetBits(2);

            return true;
        }

        /// <summary>
        /// Builds aac decoder specific info
        /// </summary>
        private byte[] BuildDecoderSpecificInfo()
        {
            BitStream a = new BitStream(20);

            // The ADTS profile is the object type minus one. For example, profile 1, index 4 and 2
            // channels write the bits 00010 0100 0010 000, giving the bytes 0x12 0x10.
            int b = this.context.FixedData.Profile + 1;

            a.PutBits(b, 5);

            a.PutBits(this.context.FixedData.sampling_frequency_index, 4);

            // Index 15 is the escape that requires an explicit 24-bit frequency, which is written
            // here as zero.
            if (this.context.FixedData.sampling_frequency_index == 15)
            {
                a.PutBits(0, 24);
            }

            a.PutBits(this.context.FixedData.channel_configuration, 4);

            // For object type 5, the three trailing GASpecificConfig flag bits are not written.
            if (b != 5)
            {
                a.PutBits(0, 3);
            }

            return a.SaveBuffer();
        }

        public AACTransform()
        {
            this.context = new GarriTor.Sdp.SDPMessage.SessionContext();

            // Indexes 13 to 15 map to 0, so those headers report a sample frequency of 0.
            this.context.Offsets = new int[] { 96000, 88200, 64000, 48000, 44100, 32000, 24000, 22050, 16000, 12000, 11025, 8000, 7350, 0, 0, 0 };

            this.context.FixedData = new AdtsFixedData();

            this.varData = new AdtsVarData();
        }
    }
}
