/*
 * Strips ADTS headers from AAC audio and builds the matching decoder configuration bytes. Each
 * path reads the 7-byte header bit by bit into the shared fixedData and varData fields, so every
 * parse overwrites what the previous one stored and the configuration always reflects the most
 * recent header. TransformAdts handles one frame per call and attaches the configuration only to
 * the first frame it converts. TransformAdtsToRaw and TransformAdtsToRaw2 first check the sync
 * word at the start of the buffer, then walk all back-to-back frames through TransformAdts2.
 */
using System;
using System.Collections.Generic;
using GarriTor.Helpers;

namespace GarriTor.Container.MP4
{
    public class AacTransform
    {
        private readonly AdtsFixedData fixedData;
        /// <summary>
        /// Indexed by the 4-bit sampling frequency index, so any parsed value 0 to 15 is in range;
        /// indexes 13 to 15 yield 0.
        /// </summary>
        private readonly int[] SampleFrequencyTable;
        private readonly AdtsVarData varData;

        /// <summary>
        /// Set after the first successful TransformAdts conversion, so later calls on this instance
        /// return payload only, without configuration.
        /// </summary>
        private bool ConfigDataWritten;
        private int currentOffset;

        public AacTransform()
        {
            fixedData = new AdtsFixedData();
            SampleFrequencyTable = new[]
                                   {
                                       96000, 88200, 64000, 48000, 44100, 32000, 24000, 22050,
                                       16000, 12000, 11025, 8000, 7350, 0, 0, 0
                                   };
            varData = new AdtsVarData();
        }

        public AacTransformPackage TransformAdts(MediaBuffer<byte> mp, bool isFirstFrame)
        {
            // Buffers under 8 bytes, or whose first byte is not 0xFF, come back unchanged with no
            // configuration.
            if (mp.Buffer.Count < 8)
            {
                var fail = new AacTransformPackage();
                fail.FrameData = mp;
                fail.FrameData.CopyMetaDataFrom(mp);

                return fail;
            }

            if ((mp.Buffer[0] & 0xff) != 0xff)
            {
                var fail = new AacTransformPackage();
                fail.FrameData = mp;
                fail.FrameData.CopyMetaDataFrom(mp);

                return fail;
            }

            // If the header fails to parse, currentOffset stays at the buffer start and the whole
            // input is copied. Example: Offset 100, Count 200, no CRC gives currentOffset 107 and
            // a 193-byte payload.
            currentOffset = mp.Buffer.Offset;
            var bstr = new BitBuffer(mp);

            var result = new AacTransformPackage();
            // ParseVariable runs only after the sync word matches; the two parts together read 56
            // bits, the 7-byte header.
            if (ParseFixed(bstr) && ParseVariable(bstr))
            {
                currentOffset += 7;
                // ProtectionAbsent 0 means a 2-byte CRC follows the header, so it is skipped as
                // well.
                if (fixedData.ProtectionAbsent == 0)
                    currentOffset += 2;
            }

            result.FrameData = new MediaBuffer<byte>(
                new byte[mp.Buffer.Count + mp.Buffer.Offset - currentOffset]);
            Array.Copy(mp.Buffer.Array, currentOffset, result.FrameData.Buffer.Array, 0,
                mp.Buffer.Count + mp.Buffer.Offset - currentOffset);
            result.FrameData.Buffer.Count = mp.Buffer.Count + mp.Buffer.Offset - currentOffset;
            result.FrameData.CopyMetaDataFrom(mp);

            if (ConfigDataWritten)
            {
                return result;
            }

            result.DecSpec = CreateConfiguration();
            result.SampleFrequency = SampleFrequencyTable[fixedData.SamplingFrequencyIndex];
            result.ChannelConfig = fixedData.ChannelConfiguration;

            ConfigDataWritten = true;

            return result;
        }

        private List<AacTransformPackage> TransformAdts2(OffsetBuffer<byte> inputBuffer)
        {
            inputBuffer.Push();
            var packages = new List<AacTransformPackage>();
            var currentOffset2 = inputBuffer.Offset;

            var z = inputBuffer.Offset;
            var y = inputBuffer.Count;

            // Each pass reads one header at the current position and then advances by the full
            // frame length, which includes the header.
            while (inputBuffer.Count > 8)
            {
                var bstr = new BitBuffer(inputBuffer);

                var result = new AacTransformPackage();
                var headerParsed = ParseFixed(bstr) && ParseVariable(bstr);
                if (headerParsed)
                {
                    currentOffset2 = 7;
                    if (fixedData.ProtectionAbsent == 0)
                        currentOffset2 += 2;
                }

                // A frame length shorter than its own header would not advance correctly, so
                // scanning stops there.
                if (!headerParsed || varData.AacFrameLength < currentOffset2)
                    break;

                OffsetBuffer<byte> frame = null;

                // A frame cut off at the end of the buffer yields no payload and is not added.
                // Example: length 371 with a 7-byte header extracts 364 bytes starting at Offset +
                // 7.
                if (inputBuffer.Count >= varData.AacFrameLength)
                    frame =
                        new OffsetBuffer<byte>(inputBuffer.ExtractArray(
                            inputBuffer.Offset + currentOffset2,
                            varData.AacFrameLength - currentOffset2));

                inputBuffer.Offset += varData.AacFrameLength;
                inputBuffer.Count -= varData.AacFrameLength;

                result.DecSpec = CreateConfiguration();
                result.SampleFrequency = SampleFrequencyTable[fixedData.SamplingFrequencyIndex];
                result.ChannelConfig = fixedData.ChannelConfiguration;
                result.FrameData = new MediaBuffer<byte>(frame);

                if (frame != null)
                    packages.Add(result);
            }

            // The caller's Offset and Count are restored, so the input buffer looks untouched
            // afterwards.
            inputBuffer.Offset = z;
            inputBuffer.Count = y;
            inputBuffer.Pop();
            return packages;
        }

        public List<OffsetBuffer<byte>> TransformAdtsToRaw(OffsetBuffer<byte> adtsFrames)
        {
            var bstr = new BitBuffer(adtsFrames);
            // Only the first header's sync word is checked here; frames after it are checked one
            // by one inside TransformAdts2.
            if (!ParseFixed(bstr))
            {
                Precondition.Evaluate(false, StringObfuscator.Decrypt(50840));
                return null;
            }

            var aacFrames = new List<OffsetBuffer<byte>>();
            foreach (AacTransformPackage frame in TransformAdts2(adtsFrames))
            {
                aacFrames.Add(frame.FrameData.Buffer);
            }

            return aacFrames;
        }

        public List<AacTransformPackage> TransformAdtsToRaw2(
            OffsetBuffer<byte> adtsFrames)
        {
            var bstr = new BitBuffer(adtsFrames);
            if (!ParseFixed(bstr))
            {
                Precondition.Evaluate(false, StringObfuscator.Decrypt(50840));
                return null;
            }

            return TransformAdts2(adtsFrames);
        }

        public static bool IsAdtsFrame(OffsetBuffer<byte> buffer)
        {
            // The first 12 bits of an ADTS header are the sync word, all ones.
            if (new BitBuffer(buffer).GetBits(12) != 0xFFF)
            {
                return false;
            }

            return true;
        }

        private bool ParseFixed(BitBuffer bstr)
        {
            if (bstr.GetBits(12) != 0xFFF)
            {
                return false;
            }

            fixedData.Id = bstr.GetBits(1);
            fixedData.Layer = bstr.GetBits(2);
            fixedData.ProtectionAbsent = bstr.GetBits(1);
            fixedData.Profile = bstr.GetBits(2);
            fixedData.SamplingFrequencyIndex = bstr.GetBits(4);
            fixedData.PrivateBit = bstr.GetBits(1);
            fixedData.ChannelConfiguration = bstr.GetBits(3);
            fixedData.OriginalCopy = bstr.GetBits(1);
            fixedData.Home = bstr.GetBits(1);

            return true;
        }

        private bool ParseVariable(BitBuffer bstr)
        {
            varData.CopyrightIdentificationBit = bstr.GetBits(1);
            varData.CopyrightIdentificationStart = bstr.GetBits(1);
            varData.AacFrameLength = bstr.GetBits(13);
            varData.AdtsBufferFullness = bstr.GetBits(11);
            varData.NoRawDataBlocksInFrame = bstr.GetBits(2);

            return true;
        }

        /// <summary>
        /// Writes the MPEG-4 AudioSpecificConfig: a 5-bit object type, a 4-bit frequency index, a
        /// 4-bit channel configuration and, unless the object type is 5, 3 zero flag bits. Example:
        /// ADTS profile 1, index 4 (44100) and 2 channels give bits 00010 0100 0010 000, which are
        /// bytes 0x12 0x10.
        /// </summary>
        private byte[] CreateConfiguration()
        {
            var cfg = new BitBuffer(20);
            // ADTS stores the object type minus one, so it is added back here.
            var profile = fixedData.Profile + 1;
            cfg.PutBits(profile, 5); // profile

            cfg.PutBits(fixedData.SamplingFrequencyIndex, 4);
            if (fixedData.SamplingFrequencyIndex == 15)
            {
                // Index 15 signals that an explicit 24-bit frequency follows; zero is written in
                // its place.
                cfg.PutBits(0, 24);
            }

            cfg.PutBits(fixedData.ChannelConfiguration, 4); // channel
            if (profile != 5)
            {
                cfg.PutBits(0, 3); // fillCnt
            }

            return cfg.SaveBuffer();
        }
    }

    /// <summary>
    /// Holds one frame's payload together with the decoder configuration, sample rate and channel
    /// configuration taken from its header.
    /// </summary>
    public class AACTransformPackage
    {
        public int ChannelConfig;
        public byte[] DecSpec;
        public MediaBuffer<byte> frameData;
        public int SampleFrequency;
    }
}
