/*
 * Parses a WAV-style header from a seekable stream, then on each read decodes, resamples and
 * re-encodes the audio payload. The constructor checks fixed tags and format fields, skips chunks
 * until it reaches the audio chunk, records that payload's offset and size, and keeps the stream,
 * which the instance owns until Close or Dispose. Every Read overload goes through readData, which
 * seeks back to the stored offset, and then convert. convert splits interleaved channels, decodes
 * A-law or u-law to PCM, resamples to the target codec's rate and encodes the result frame by
 * frame. Because each read seeks first, reads can repeat in any order before Close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace GALVETIX.Audio
{
    public class AudioReader : IDisposable
    {
        #region Constructor

        public AudioReader(Stream stream)
        {
            // The reader is opened with leaveOpen set to true, so ending this using block does not
            // close the stream. On success the stream is kept in m_innerStream; if any check
            // throws, it is never stored and stays with the caller.
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                // Parsing always starts at the beginning of the stream, whatever its current
                // position, so the stream must support seeking.
                stream.Seek(0, SeekOrigin.Begin);

                if (reader.ReadInt32() != 0x46464952)
                    throw new Exception("Invalid file format");

                // This 32-bit field is read only to move past it, and its value is not checked.
                reader.ReadInt32();

                if (reader.ReadInt32() != 0x45564157)
                    throw new Exception("Invalid file format");

                if (reader.ReadInt32() != 0x20746D66)
                    throw new Exception("Invalid file format");

                // formatSize decides below whether an extension block follows the fixed format
                // fields.
                int formatSize = reader.ReadInt32();
                m_format = reader.ReadInt16();
                m_channelCount = reader.ReadInt16();
                m_sampleRate = reader.ReadInt32();

                reader.ReadInt32();
                // This holds the byte count of one frame across all channels: excractChannel
                // divides it by m_channelCount, so 16-bit stereo gives 4 here and 2 per channel.
                m_bytesPerSample = reader.ReadInt16();
                m_bitsPerSample = reader.ReadInt16();

                // Zero or negative values are rejected because later code divides by the channel
                // count, the sample rate and this frame size.
                if (m_channelCount <= 0 || m_sampleRate <= 0 || m_bytesPerSample <= 0)
                    throw new Exception("Invalid file format");

                // With a format block of 18 bytes or more, a 16-bit length is read and that many
                // extension bytes are skipped before the chunk scan.
                if (formatSize >= 18)
                {
                    int uintFormatSize = reader.ReadUInt16();
                    reader.ReadBytes(uintFormatSize);
                }

                int chunkKey = reader.ReadInt32();
                int chunkSize = reader.ReadInt32();

                // Chunks ahead of the audio chunk are skipped using their headers; each header is
                // an 8-byte key and size followed by the body.
                while (chunkKey != 0x61746164)
                {
                    if (chunkSize < 0)
                        throw new Exception("Invalid file format");

                    // Chunk bodies are padded to an even length, so the size is rounded up: a size
                    // of 7 skips 8 bytes and 8 skips 8. The long cast keeps chunkSize + 1 from
                    // overflowing when the size is int.MaxValue.
                    stream.Seek(((long)chunkSize + 1) / 2 * 2, SeekOrigin.Current);
                    // Reaching the end of the stream without finding the audio chunk throws
                    // instead of reading past the end.
                    if (stream.Position >= stream.Length)
                        throw new Exception("Invalid file format");

                    chunkKey = reader.ReadInt32();
                    chunkSize = reader.ReadInt32();
                }

                // A declared size that is negative or larger than what is left is replaced by the
                // remaining byte count, capped at int.MaxValue. For example, a header claiming
                // 5000 bytes with 1000 left gives 1000.
                long remaining = Math.Max(stream.Length - stream.Position, 0L);
                if (chunkSize < 0 || chunkSize > remaining)
                    m_dataSize = (int)Math.Min(remaining, (long)int.MaxValue);
                else
                    m_dataSize = chunkSize;
                m_dataOffset = (int)stream.Position;

                // Only formats 1, 6 and 7 get past this check; convertToPcm handles the same set.
                switch (m_format)
                {
                    case 1:     // PCM
                        break;
                    case 6:     // A-law
                        break;
                    case 7:     // u-law
                        break;
                    default:
                        throw new Exception("Unsupported file format");
                }

                // The default codec is PCM at the file's own sample rate, the same choice the
                // ReadPcm overloads hand back through their out parameter.
                m_codec = AudioCodecInfo.GetBestPcmCodec(m_sampleRate);
                // The payload is divided into frames, then converted to milliseconds at the sample
                // rate, truncating: 16000 bytes at 2 bytes per frame and 8000 Hz give 8000 frames
                // and 1000 ms.
                m_duration = TimeSpan.FromMilliseconds((int)((long)m_dataSize / (long)m_bytesPerSample * 1000L / m_sampleRate));

                m_innerStream = stream;
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Close();
        }

        #endregion

        #region Public Methods

        public int ChannelCount { get { return m_channelCount; } }

        public AudioCodecInfo Codec { get { return m_codec; } }

        public TimeSpan Duration { get { return m_duration; } }

        /// <summary>
        /// Returns only channel 0 in the target codec, so other channels of a multi-channel file
        /// are dropped. convert always returns at least one array, so indexing [0] is valid even
        /// for an empty payload.
        /// </summary>
        public byte[] Read(AudioCodecInfo codec, int skipSeconds, int readSeconds)
        {
            return convert(codec, readData(skipSeconds, readSeconds), 0)[0];
        }

        public byte[] ReadChannel(AudioCodecInfo codec, int channelIndex, int skipSeconds, int readSeconds)
        {
            return convert(codec, readData(skipSeconds, readSeconds), channelIndex)[0];
        }

        /// <summary>
        /// Passing -1 makes convert return one encoded array per channel, in channel order.
        /// </summary>
        public byte[][] ReadAllChannels(AudioCodecInfo codec, int skipSeconds, int readSeconds)
        {
            return convert(codec, readData(skipSeconds, readSeconds), -1);
        }

        public byte[] Read(AudioCodecInfo codec)
        {
            return convert(codec, readData(), 0)[0];
        }

        public byte[] ReadChannel(AudioCodecInfo codec, int channelIndex)
        {
            return convert(codec, readData(), channelIndex)[0];
        }

        public byte[][] ReadAllChannels(AudioCodecInfo codec)
        {
            return convert(codec, readData(), -1);
        }

        /// <summary>
        /// Same as Read, except the target codec is chosen here from the file's sample rate and
        /// handed back to the caller.
        /// </summary>
        public byte[] ReadPcm(out AudioCodecInfo codec, int skipSeconds, int readSeconds)
        {
            codec = AudioCodecInfo.GetBestPcmCodec(m_sampleRate);
            return convert(codec, readData(skipSeconds, readSeconds), 0)[0];
        }

        public byte[] ReadPcmChannel(out AudioCodecInfo codec, int channelIndex, int skipSeconds, int readSeconds)
        {
            codec = AudioCodecInfo.GetBestPcmCodec(m_sampleRate);
            return convert(codec, readData(skipSeconds, readSeconds), channelIndex)[0];
        }

        public byte[][] ReadPcmAllChannels(out AudioCodecInfo codec, int skipSeconds, int readSeconds)
        {
            codec = AudioCodecInfo.GetBestPcmCodec(m_sampleRate);
            return convert(codec, readData(skipSeconds, readSeconds));
        }

        public byte[] ReadPcm(out AudioCodecInfo codec)
        {
            codec = AudioCodecInfo.GetBestPcmCodec(m_sampleRate);
            return convert(codec, readData(), 0)[0];
        }

        /// <summary>
        /// Each channel is converted on its own, and the results go to AudioMixer.MixAudio with the
        /// first channel's length. A mono file returns its single channel unchanged.
        /// </summary>
        public byte[] ReadPcmMono(out AudioCodecInfo codec)
        {
            codec = AudioCodecInfo.GetBestPcmCodec(m_sampleRate);
            byte[][] channels = convert(codec, readData());
            if (channels == null || channels.Length == 0)
                return new byte[0];

            if (channels.Length == 1)
                return channels[0];

            return AudioMixer.MixAudio(channels[0].Length, channels);
        }

        public byte[] ReadPcmChannel(out AudioCodecInfo codec, int channelIndex)
        {
            codec = AudioCodecInfo.GetBestPcmCodec(m_sampleRate);
            return convert(codec, readData(), channelIndex)[0];
        }

        public byte[][] ReadPcmAllChannels(out AudioCodecInfo codec)
        {
            codec = AudioCodecInfo.GetBestPcmCodec(m_sampleRate);
            return convert(codec, readData());
        }

        /// <summary>
        /// Disposes the stream, ignoring errors, and clears the field so that repeated Close or
        /// Dispose calls do nothing. Reads need the stream, so they belong before Close.
        /// </summary>
        public void Close()
        {
            if (m_innerStream != null)
            {
                try { m_innerStream.Dispose(); }
                catch { }
                finally { m_innerStream = null; }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Seeks to the stored offset and reads the whole payload in one Stream.Read call.
        /// </summary>
        private byte[] readData()
        {
            byte[] data = new byte[m_dataSize];
            m_innerStream.Seek(m_dataOffset, SeekOrigin.Begin);
            m_innerStream.Read(data, 0, data.Length);
            return data;
        }

        private byte[] readData(int skipSeconds, int readSeconds)
        {
            // Offsets are whole seconds converted to bytes: at 8000 Hz and 2 bytes per frame,
            // skipSeconds 2 is 32000 bytes.
            int skipBytes = skipSeconds * m_sampleRate * m_bytesPerSample;
            // The length is the requested span, clipped to what follows the skip point and floored
            // at zero. With 48000 payload bytes, skip 2 and read 5 give min(80000, 16000) = 16000
            // bytes, while skip 4 gives an empty array.
            byte[] data = new byte[Math.Max(Math.Min(readSeconds * m_sampleRate * m_bytesPerSample, m_dataSize - skipBytes), 0)];
            m_innerStream.Seek(m_dataOffset + skipBytes, SeekOrigin.Begin);
            m_innerStream.Read(data, 0, data.Length);
            return data;
        }

        private byte[] convertToPcm(byte[] data)
        {
            // Empty input is returned as it is, so an empty read never reaches a decoder.
            if (data == null || data.Length == 0)
                return data;

            AudioDecoder decoder;
            switch (m_format)
            {
                case 1:     // PCM
                    return data;
                case 6:     // A-law
                    // A-law data goes through the decoder of codec 8 and u-law data through the
                    // decoder of codec 0.
                    decoder = AudioCodecInfo.GetCodec(8).GetDecoder();
                    break;
                case 7:     // u-law
                    decoder = AudioCodecInfo.GetCodec(0).GetDecoder();
                    break;
                default:
                    throw new Exception("Unsupported file format");
            }

            byte[] pcmData = decoder.Decode(data);
            // An empty decode result disposes the decoder and throws. On success the decoder is
            // let go with Release instead, the same pairing convert uses for its encoder.
            if (pcmData == null || pcmData.Length == 0)
            {
                decoder.Dispose();
                throw new Exception("Decode error");
            }

            decoder.Release();
            return pcmData;
        }

        private byte[][] convert(AudioCodecInfo codec, byte[] data, int channelIndex = -1)
        {
            // A negative channelIndex means all channels, while a non-negative index past the last
            // channel throws before any work is done.
            if (channelIndex >= 0 && channelIndex >= m_channelCount)
                throw new IndexOutOfRangeException();

            List<byte[]> result = new List<byte[]>();

            if (data != null && data.Length > 0)
            {
                for (int i = 0; i < m_channelCount; i++)
                {
                    // When one channel is selected, the others are skipped, so the result holds a
                    // single array.
                    if (channelIndex >= 0 && i != channelIndex)
                        continue;

                    byte[] channelData;
                    // Multi-channel data is split first, so decoding, resampling and encoding each
                    // work on one channel; that is why Resample is given a channel count of 1.
                    if (m_channelCount > 1)
                        channelData = excractChannel(i, data);
                    else
                        channelData = data;

                    channelData = convertToPcm(channelData);

                    // Resampling happens only when the file's rate differs from the target codec's
                    // rate.
                    if (m_sampleRate != codec.SampleRate)
                    {
                        using (AudioConverter converter = new AudioConverter())
                        {
                            channelData = converter.Resample(m_sampleRate, codec.SampleRate, 1, channelData);
                        }
                    }

                    using (MemoryStream ms = new MemoryStream())
                    {
                        AudioEncoder encoder = codec.GetEncoder();
                        try
                        {
                            // The channel is fed to the encoder in frames of the codec's PCM frame
                            // size. With a 320-byte frame, 1000 bytes make four frames, the last
                            // holding 40 data bytes and 280 zeros.
                            byte[] tempData = new byte[codec.GetPcmFrameSize()];
                            int index = 0;
                            while (index < channelData.Length)
                            {
                                // The buffer is zeroed on each pass, so a short last frame is
                                // padded with silence rather than the previous frame's tail.
                                for (int j = 0; j < tempData.Length; j++)
                                    tempData[j] = 0;

                                Buffer.BlockCopy(channelData, index, tempData, 0, Math.Min(tempData.Length, channelData.Length - index));
                                byte[] destData = encoder.Encode(tempData);
                                // An empty encode result disposes the encoder and stops this
                                // channel, keeping the frames already written. Setting the encoder
                                // to null then stops the finally block from also releasing it.
                                if (destData != null && destData.Length > 0)
                                    ms.Write(destData, 0, destData.Length);
                                else
                                {
                                    encoder.Dispose();
                                    encoder = null;
                                    break;
                                }

                                index += tempData.Length;
                            }
                        }
                        finally
                        {
                            if (encoder != null)
                                encoder.Release();
                        }

                        channelData = ms.ToArray();
                    }

                    result.Add(channelData);
                }
            }

            // When the input was empty, placeholder empty arrays keep the shape callers expect:
            // one per channel for -1, or a single one for a selected channel.
            if (result.Count == 0)
            {
                if (channelIndex < 0)
                {
                    for (int i = 0; i < m_channelCount; i++)
                        result.Add(new byte[0]);
                }
                else
                    result.Add(new byte[0]);
            }

            return result.ToArray();
        }

        private byte[] excractChannel(int channelIndex, byte[] data)
        {
            // sampleSize is one channel's share of a frame. For 16-bit stereo it is 4 / 2 = 2, so
            // channel 1 takes bytes 2 and 3 of every 4-byte frame.
            int sampleSize = m_bytesPerSample / m_channelCount;
            byte[] result = new byte[data.Length / m_channelCount];
            int sourceIndex = 0;
            int destIndex = 0;
            // The loop stops at the first incomplete frame; any bytes left over in the result stay
            // zero, for example one trailing zero when 10 bytes of 16-bit stereo give a 5-byte
            // result.
            while (destIndex + sampleSize <= result.Length && sourceIndex + m_bytesPerSample <= data.Length)
            {
                for (int i = 0; i < sampleSize; i++)
                    result[destIndex + i] = data[sourceIndex + channelIndex * sampleSize + i];

                sourceIndex += m_bytesPerSample;
                destIndex += sampleSize;
            }

            return result;
        }

        #endregion

        #region Private Data

        private Stream m_innerStream;
        private int m_channelCount;
        private int m_sampleRate;
        private int m_bytesPerSample;
        private int m_bitsPerSample;
        /// <summary>
        /// These are the byte position and length of the audio payload, fixed by the constructor;
        /// every read seeks relative to m_dataOffset.
        /// </summary>
        private int m_dataOffset;
        private int m_dataSize;
        /// <summary>
        /// The format tag from the header, which selects the decode path in convertToPcm.
        /// </summary>
        private int m_format;
        private AudioCodecInfo m_codec;
        private TimeSpan m_duration;

        #endregion
    }
}
