/*
 * Mixes 16-bit PCM frames, and in AudioMixerProcessor runs a mixer over input channels keyed by
 * SSRC. WriteChannel decodes each packet to PCM8k, resamples it if needed, and queues it in that
 * channel's timestamped stream at the elapsed time rounded down to 20 ms. It then calls
 * processData, which emits at most one frame of AudioConfig.FrameSizeMs per call. Each frame goes
 * to every channel's own handler as a mix of all other channels, and to the Data event as a mix of
 * all channels. Start must run before writes have any effect. m_channels guards the dictionary,
 * each ChannelInfo guards its codec objects, and m_processLock serializes frame emission.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace GALVETIX.Audio
{
    /// <summary>
    /// Audio mixer
    /// </summary>
    public static class AudioMixer
    {
        /// <summary>
        /// Mix audio
        /// </summary>
        public static byte[] MixAudio(int frameSize, params byte[][] channels)
        {
            // The buffer starts zero-filled, so with no channels the result is silence. A channel
            // longer than frameSize is cut to frameSize, and a shorter one only affects the
            // leading bytes.
            byte[] result = new byte[frameSize];
            foreach (var channel in channels)
            {
                MixAudio(result, channel);
            }
            return result;
        }
        /// <summary>
        /// Mix audio
        /// </summary>
        public static void MixAudio(byte[] origin, byte[] addition)
        {
            // Samples are read as 16-bit pairs. Only the overlapping length of the two buffers is
            // mixed, and origin beyond it is left unchanged.
            int size = Math.Min(origin.Length, addition.Length);

            double additionsMean = 0;
            for (int index = 0; index < size; index += 2)
            {
                short additionSample = BitConverter.ToInt16(addition, index);
                additionsMean += additionSample;
            }

            // The mean of addition is subtracted only when its magnitude is at least 2^14 - 1 =
            // 16383; smaller offsets are left in the signal.
            additionsMean /= (size / 2);

            if (Math.Abs(additionsMean) < Math.Pow(2, 14) - 1)
                additionsMean = 0;

            for (int index = 0; index < size; index += 2)
            {
                double additionSample = BitConverter.ToInt16(addition, index) - additionsMean;
                double originSample = BitConverter.ToInt16(origin, index);

                // Mixes with (a + b) / (1 + a*b / 2^30). Small signals add almost linearly: 1000
                // and 2000 give about 2994. Large same-sign signals are pulled down: 16384 and
                // 16384 give 32768 / 1.25 = 26214. The cast truncates toward zero.
                short mixedSample = (short)((additionSample + originSample) / (1 + additionSample * originSample / (Math.Pow(2, 30))));

                origin[index + 1] = (byte)((mixedSample >> 8) & 0xFF);
                origin[index] = (byte)(mixedSample & 0xFF);
            }
        }
    }
    /// <summary>
    /// Audio mixer processor
    /// </summary>
    public class AudioMixerProcessor : IDisposable
    {
        /// <summary>
        /// Is open
        /// </summary>
        bool m_open;
        /// <summary>
        /// Audio processor is disposed
        /// </summary>
        bool m_disposed;
        /// <summary>
        /// Source identifier
        /// </summary>
        uint m_ssrc;
        /// <summary>
        /// Sequence number
        /// </summary>
        ushort m_seqNumber;
        /// <summary>
        /// Timestamp
        /// </summary>
        uint m_timestamp;
        /// <summary>
        /// Channels
        /// </summary>
        Dictionary<uint, ChannelInfo> m_channels = new Dictionary<uint, ChannelInfo>();
        /// <summary>
        /// Timer
        /// </summary>
        System.Diagnostics.Stopwatch m_timer = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Last packet duration
        /// </summary>
        TimeSpan m_lastDuration = TimeSpan.Zero;
        /// <summary>
        /// Frame processing lock
        /// </summary>
        readonly object m_processLock = new object();
        /// <summary>
        /// Create a new instance of the AudioMixerProcessor class
        /// </summary>
        public AudioMixerProcessor()
        {
        }
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // The flags are cleared first, so later WriteChannel and processData calls return
            // early. Each channel is disposed under its own lock, so a decode in progress finishes
            // first, and any exception is swallowed.
            try
            {
                m_open = false;
                m_disposed = true;
                lock (m_channels)
                {
                    foreach (ChannelInfo c in m_channels.Values)
                    {
                        lock (c)
                            c.Dispose();
                    }
                    m_channels.Clear();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Incoming audio data event
        /// </summary>
        public event EventHandler<AudioDataEventArgs> Data;
        /// <summary>
        /// Raise the Data event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected virtual void OnData(AudioDataEventArgs e)
        {
            try
            {
                // Subscriber exceptions are swallowed. A throwing subscriber stops the rest of the
                // invocation list, but the exception does not reach processData.
                if (Data != null) Data(this, e);
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Is source is open
        /// </summary>
        public bool IsOpen
        {
            get { return m_open; }
        }
        /// <summary>
        /// Source identifier
        /// </summary>
        public uint SSRC
        {
            get { return m_ssrc; }
            // Stamped on every AudioDataEventArgs that processData produces. It identifies the
            // mixer output, not any input channel.
            set { m_ssrc = value; }
        }

        /////////////channels///////////

        /// <summary>
        /// Open channel
        /// </summary>
        /// <param name="ssrc">Channel ssrc</param>
        /// <param name="dataHandler">Data handler</param>
        public void OpenChannel(uint ssrc, EventHandler<AudioDataEventArgs> dataHandler)
        {
            lock (m_channels)
            {
                // Dictionary.Add throws ArgumentException if the ssrc is already open. Each
                // channel gets its own timestamped queue, and its handler, which may be null,
                // receives the mix of the other channels.
                m_channels.Add(ssrc, new ChannelInfo(ssrc, new Utils.QueuedStreamTimestamp(), dataHandler));
            }
        }
        /// <summary>
        /// Close channel
        /// </summary>
        /// <param name="ssrc">Channel ssrc</param>
        public void CloseChannel(uint ssrc)
        {
            lock (m_channels)
            {
                ChannelInfo channel;
                // An unknown ssrc is ignored. The entry is removed before disposal, so processData
                // no longer reads it, and disposal waits on the channel lock for any decode in
                // WriteChannel to finish.
                if (m_channels.TryGetValue(ssrc, out channel))
                {
                    m_channels.Remove(ssrc);
                    lock (channel)
                        channel.Dispose();
                }
            }
        }
        /// <summary>
        /// Get channels
        /// </summary>
        /// <returns>Channel ssrc list</returns>
        public List<uint> GetChannels()
        {
            List<uint> res = new List<uint>();
            lock (m_channels)
            {
                res.AddRange(m_channels.Keys);
            }
            return res;
        }
        /// <summary>
        /// Channel exists
        /// </summary>
        /// <param name="ssrc">Channel ssrc</param>
        /// <returns>TRUE, if channel exists</returns>
        public bool ChannelExists(uint ssrc)
        {
            lock (m_channels)
            {
                return m_channels.ContainsKey(ssrc);
            }
        }

        /////////////////////////////////////

        /// <summary>
        /// Start
        /// </summary>
        public void Start()
        {
            // The timestamp base comes from the low 16 bits of the current tick count. Elapsed
            // time restarts at zero, so queue positions and m_lastDuration share the same origin.
            m_timestamp = (uint)(DateTime.Now.Ticks & 0xffff);
            m_timer.Restart();
            m_lastDuration = TimeSpan.Zero;
            lock (m_channels)
            {
                foreach (var it in m_channels)
                {
                    // Data queued before Start would sit at stale positions, so every queue is
                    // emptied.
                    it.Value.Stream.Clear();
                }
            }
            m_open = true;
        }
        /// <summary>
        /// Stop
        /// </summary>
        public void Stop()
        {
            // Only decoders are released, each under its channel's lock; resamplers are kept.
            // WriteChannel creates a new decoder for the first non-PCM8k packet after Start.
            m_open = false;
            m_timer.Stop();
            lock (m_channels)
            {
                foreach (var it in m_channels)
                {
                    it.Value.Stream.Clear();
                    lock (it.Value)
                    if (it.Value.Decoder != null)
                    {
                        it.Value.Decoder.Release();
                        it.Value.Decoder = null;
                    }
                }
            }
        }
        /// <summary>
        /// Write audio packet
        /// </summary>
        /// <param name="ssrc">Channel ssrc</param>
        /// <param name="codec">Audio codec</param>
        /// <param name="data">Audio data</param>
        public void WriteChannel(uint ssrc, AudioCodecInfo codec, byte[] data)
        {
            if (!m_open) return;

            var t = m_timer.Elapsed;
            // Position in the channel's queue: elapsed milliseconds truncated, then rounded down
            // to a multiple of 20, so 47.9 ms gives 47 and then 40 ms.
            TimeSpan duration = TimeSpan.FromMilliseconds((int)t.TotalMilliseconds / 20 * 20);

            ChannelInfo channel;
            lock (m_channels)
            {
                if (!m_channels.TryGetValue(ssrc, out channel)) return;
            }

            // PCM8k packets skip decoding and resampling and are queued as received.
            if (codec.Id != AudioCodecInfo.PCM8k.Id)
            lock (channel)
            {
                // A decoder is reused while the codec id stays the same, and replaced when a
                // packet arrives with a different codec id.
                if (channel.Decoder == null || channel.Decoder.Codec.Id != codec.Id)
                {
                    if (channel.Decoder != null) channel.Decoder.Release();
                    channel.Decoder = codec.GetDecoder();
                }
                byte[] pcm = channel.Decoder.Decode(data);
                // An empty decode drops the packet and discards the decoder, so the next packet
                // starts with a fresh one.
                if (pcm == null || pcm.Length == 0)
                {
                    channel.Decoder.Dispose();
                    channel.Decoder = null;
                    return;
                }
                data = pcm;
                if (codec.SampleRate != AudioCodecInfo.PCM8k.SampleRate)
                {
                    if (channel.Resampler == null)
                    {
                        channel.Resampler = new AudioConverter();
                    }
                    // Converts to the PCM8k sample rate. A failed conversion drops the packet and
                    // discards the resampler in the same way.
                    byte[] pcm8k = channel.Resampler.Resample(codec.SampleRate, AudioCodecInfo.PCM8k.SampleRate, 1, data);
                    if (pcm8k == null || pcm8k.Length == 0)
                    {
                        channel.Resampler.Dispose();
                        channel.Resampler = null;
                        return;
                    }
                    data = pcm8k;
                }
            }

            // The channel is looked up again because CloseChannel may have removed it while no
            // lock was held; a closed channel's packet is then dropped.
            lock (m_channels)
            {
                if (!m_channels.TryGetValue(ssrc, out channel)) return;
                channel.Stream.Write(duration, data);
            }

            // Frame emission is driven by incoming writes; without writes, no frames are produced.
            processData(duration);
        }
        /// <summary>
        /// Process audio data
        /// </summary>
        private void processData(TimeSpan duration)
        {
            lock (m_processLock)
            try
            {
                if (!m_open || m_disposed) return;
                // Waits until at least one frame length has passed since the last emitted frame.
                if ((duration - m_lastDuration).TotalMilliseconds < AudioConfig.FrameSizeMs) return;
                // When output falls more than two frames behind, whole frames are skipped. With
                // FrameSizeMs 20, m_lastDuration 0 and duration 100, it advances to 60, emits the
                // frame at 60 and ends at 80.
                while ((duration - m_lastDuration).TotalMilliseconds > AudioConfig.FrameSizeMs * 2)
                {
                    m_lastDuration += TimeSpan.FromMilliseconds(AudioConfig.FrameSizeMs);
                }
                // The increment follows the reset on the same line, so sequence numbers run from 1
                // to 65535 and then wrap back to 1.
                if (m_seqNumber == ushort.MaxValue) m_seqNumber = 0; m_seqNumber++;
                // Eight timestamp units per millisecond, an 8 kHz sample clock. The uint sum wraps
                // on overflow in an unchecked context.
                uint timestamp = m_timestamp + (uint)m_lastDuration.TotalMilliseconds * 8;
                // Bytes per frame: 8 samples per ms times 2 bytes, so 20 ms gives 320 bytes.
                int signalBufferSize = AudioConfig.FrameSizeMs * 16;
                List<ChannelData> srcData = new List<ChannelData>();
                // Each channel's data for this frame is read under m_channels into ChannelData
                // snapshots, so the handlers below run without holding that lock.
                lock (m_channels)
                {
                    foreach (var it in m_channels)
                    {
                        srcData.Add(new ChannelData(it.Value.SSRC, it.Value.Stream.Read(m_lastDuration, signalBufferSize), it.Value.DataHandler));
                    }
                }
                foreach (ChannelData channel in srcData)
                {
                    if (channel.DataHandler != null)
                    {
                        try
                        {
                            // Each channel handler gets the mix of every other channel; with a
                            // single channel, it gets a zero-filled frame. A failing handler does
                            // not affect the others.
                            channel.DataHandler(this, new AudioDataEventArgs(AudioCodecInfo.PCM8k, mixData(signalBufferSize, srcData, channel), m_seqNumber, timestamp) { SSRC = m_ssrc });
                        }
                        catch
                        {
                        }
                    }
                }
                try
                {
                    OnData(new AudioDataEventArgs(AudioCodecInfo.PCM8k, mixData(signalBufferSize, srcData, null), m_seqNumber, timestamp) { SSRC = m_ssrc });
                }
                catch
                {
                }
                // Advances by one frame only after both outputs. An exception earlier leaves
                // m_lastDuration unchanged, so the next call retries from the same position.
                m_lastDuration += TimeSpan.FromMilliseconds(AudioConfig.FrameSizeMs);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Mix data
        /// </summary>
        private byte[] mixData(int frameSize, List<ChannelData> channels, ChannelData excludeChannel)
        {
            // Exclusion compares ChannelData references, which are unique per snapshot, so
            // channels with equal data are still told apart.
            byte[][] tmp = new byte[channels.Count - (excludeChannel == null ? 0 : 1)][];
            int index = 0;
            foreach (ChannelData d in channels)
            {
                if (d != excludeChannel)
                {
                    tmp[index] = d.Data;
                    index++;
                }
            }
            return AudioMixer.MixAudio(frameSize, tmp);
        }
        /// <summary>
        /// Channel data
        /// </summary>
        private class ChannelData
        {
            /// <summary>
            /// Per-frame snapshot of one channel: its ssrc, the bytes read from its queue, and its
            /// handler.
            /// </summary>
            public uint SSRC;
            public byte[] Data;
            public EventHandler<AudioDataEventArgs> DataHandler;
            public ChannelData(uint ssrc, byte[] data, EventHandler<AudioDataEventArgs> dataHandler)
            {
                SSRC = ssrc;
                Data = data;
                DataHandler = dataHandler;
            }
        }
        /// <summary>
        /// Channel info
        /// </summary>
        private class ChannelInfo
        {
            /// <summary>
            /// The decoder and resampler are created lazily by WriteChannel and guarded by locking
            /// this ChannelInfo instance.
            /// </summary>
            uint m_ssrc;
            AudioDecoder m_decoder;
            AudioConverter m_resampler;
            EventHandler<AudioDataEventArgs> m_dataHandler;
            Utils.QueuedStreamTimestamp m_stream;
            public ChannelInfo(uint ssrc, Utils.QueuedStreamTimestamp stream, EventHandler<AudioDataEventArgs> dataHandler)
            {
                m_ssrc = ssrc;
                m_stream = stream;
                m_dataHandler = dataHandler;
            }
            public uint SSRC
            {
                get { return m_ssrc; }
            }
            public AudioDecoder Decoder
            {
                get { return m_decoder; }
                set { m_decoder = value; }
            }
            public AudioConverter Resampler
            {
                get { return m_resampler; }
                set { m_resampler = value; }
            }
            public EventHandler<AudioDataEventArgs> DataHandler
            {
                get { return m_dataHandler; }
            }
            public Utils.QueuedStreamTimestamp Stream
            {
                get { return m_stream; }
            }
            /// <summary>
            /// Releases the decoder and disposes the resampler, setting both to null so that a
            /// repeated call does nothing. The queue is not cleared here.
            /// </summary>
            public void Dispose()
            {
                if (m_decoder != null)
                {
                    m_decoder.Release();
                    m_decoder = null;
                }
                if (m_resampler != null)
                {
                    m_resampler.Dispose();
                    m_resampler = null;
                }
            }
        }
    }
}
