/*
 * Mixes audio from several sources, each keyed by a uint id, into fixed-length frames on a
 * background loop. WriteChannel decodes and resamples each packet to PCM8k and queues it in that
 * channel's QueuedStream. Once per frame interval the loop reads one frame from every queue, gives
 * each channel's handler the mix of all the other channels, and raises Data with the mix of all of
 * them. Start enables writes and frames, Stop pauses them, and Dispose ends the loop. The table is
 * locked on itself, and each ChannelInfo is locked while its decoder or resampler is used.
 */
using GALVETIX.Audio.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;

namespace GALVETIX.Audio
{
    public class AudioMixerPlayer : IDisposable
    {
        private Task m_recorderTask;
        /// <summary>
        /// Set by Start and cleared by Stop and Dispose; while it is false, WriteChannel drops
        /// packets and the loop produces no frames.
        /// </summary>
        private bool m_open;
        private bool m_disposed;
        private uint m_ssrc;
        private ushort m_seqNumber;
        private uint m_timestamp;

        /// <summary>
        /// Channels by source id; the dictionary object is also the lock taken for adding, removing
        /// and reading the queues.
        /// </summary>
        private Dictionary<uint, ChannelInfo> m_channels = new Dictionary<uint, ChannelInfo>();

        public AudioMixerPlayer()
        {
            m_recorderTask = ThreadManager.StartTask("Audio Mixer", processData);
        }

        public void Dispose()
        {
            try
            {
                m_open = false;
                m_disposed = true;

                if (m_recorderTask != null)
                {
                    try
                    {
                        // Waits at most 20 ms for the loop to notice m_disposed, which it checks
                        // between passes; a failed wait is ignored.
                        m_recorderTask.Wait(20);
                    }
                    catch { }
                    finally
                    {
                        m_recorderTask = null;
                    }
                }

                lock (m_channels)
                {
                    foreach (ChannelInfo info in m_channels.Values)
                    {
                        // Each channel's own lock is taken so disposal cannot overlap a decode
                        // that WriteChannel is running on that channel.
                        lock (info)
                            info.Dispose();
                    }

                    m_channels.Clear();
                }
            }
            catch { }
        }

        public event EventHandler<AudioDataEventArgs> Data;

        protected virtual void OnData(AudioDataEventArgs e)
        {
            try
            {
                if (Data != null)
                {
                    Data(this, e);
                }
            }
            catch { }
        }

        public uint SSRC
        {
            get { return m_ssrc; }
            set { m_ssrc = value; }
        }

        public void OpenChannel(uint ssrc, EventHandler<AudioDataEventArgs> dataHandler)
        {
            lock (m_channels)
            {
                // Dictionary.Add throws ArgumentException if this ssrc is already open. Each
                // channel starts with an empty queue; a null handler means the channel only feeds
                // the mixes and receives none.
                m_channels.Add(ssrc, new ChannelInfo(ssrc, new QueuedStream(), dataHandler));
            }
        }

        public void CloseChannel(uint ssrc)
        {
            lock (m_channels)
            {
                ChannelInfo info;

                // Closing an unknown ssrc does nothing. The entry is removed under the table lock,
                // then its decoder and resampler are released under the channel's lock.
                if (m_channels.TryGetValue(ssrc, out info))
                {
                    m_channels.Remove(ssrc);
                    lock (info)
                        info.Dispose();
                }
            }
        }

        public List<uint> GetChannels()
        {
            List<uint> value = new List<uint>();

            lock (m_channels)
            {
                value.AddRange(m_channels.Keys);
            }

            return value;
        }
        public bool ChannelExists(uint ssrc)
        {
            lock (m_channels)
            {
                return m_channels.ContainsKey(ssrc);
            }
        }

        public void Start()
        {
            lock (m_channels)
            {
                foreach (KeyValuePair<uint, ChannelInfo> pair in m_channels)
                {
                    // Discards audio queued while stopped, so the first frames after Start hold
                    // only new data.
                    pair.Value.Stream.Clear();
                }
            }

            // The starting timestamp is the low 16 bits of the current tick count, a value from 0
            // to 65535.
            m_timestamp = 0xffff & (uint)DateTime.Now.Ticks;

            m_open = true;
        }

        public void Stop()
        {
            m_open = false;

            lock (m_channels)
            {
                foreach (KeyValuePair<uint, ChannelInfo> pair in m_channels)
                {
                    pair.Value.Stream.Clear();

                    lock (pair.Value)
                    if (pair.Value.Decoder != null)
                    {
                        // Decoders are released so the next packets after a later Start create
                        // fresh ones; resamplers and the channels themselves are kept.
                        pair.Value.Decoder.Release();
                        pair.Value.Decoder = null;
                    }
                }
            }
        }

        public void WriteChannel(uint ssrc, AudioCodecInfo codec, byte[] data)
        {
            if (!m_open)
            {
                return;
            }

            ChannelInfo info;

            lock (m_channels)
            {
                if (!m_channels.TryGetValue(ssrc, out info))
                {
                    return;
                }
            }

            // Decoding and resampling hold only this channel's lock, not the table's, so a slow
            // codec does not block the mixing loop, and Stop or CloseChannel cannot release the
            // decoder in use.
            if (codec.Id != AudioCodecInfo.PCM8k.Id)
            lock (info)
            {
                /* Перекодирование если надо */

                if (info.Decoder == null || info.Decoder.Codec.Id != codec.Id)
                {
                    // The decoder is replaced whenever the codec changes between packets, so each
                    // channel keeps a decoder only for the last codec it saw.
                    if (info.Decoder != null)
                    {
                        info.Decoder.Release();
                    }

                    info.Decoder = codec.GetDecoder();
                }

                byte[] bytes = info.Decoder.Decode(data);

                // On a decode failure the decoder is discarded and the packet dropped; the next
                // packet for this channel creates a new decoder.
                if(bytes == null || bytes.Length == 0)
                {
                    info.Decoder.Dispose();
                    info.Decoder = null;
                    return;
                }

                data = bytes;

                // Decoded audio at any rate other than PCM8k's is resampled as one channel to that
                // rate. The resampler is created on first use and kept for the channel.
                if(codec.SampleRate != AudioCodecInfo.PCM8k.SampleRate)
                {
                    if(info.Resampler == null)
                    {
                        info.Resampler = new AudioConverter();
                    }

                    byte[] bytes2 = info.Resampler.Resample(codec.SampleRate, AudioCodecInfo.PCM8k.SampleRate, 1, data);

                    // A failed resample drops the packet and discards the resampler, so the next
                    // packet starts with a new one.
                    if (bytes2 == null || bytes2.Length == 0)
                    {
                        info.Resampler.Dispose();
                        info.Resampler = null;
                        return;
                    }

                    data = bytes2;
                }
            }

            lock (m_channels)
            {
                // The channel is looked up again because it may have been closed while decoding
                // ran outside the table lock; in that case the data is dropped. PCM8k packets
                // reach this point undecoded and are queued as given.
                if (!m_channels.TryGetValue(ssrc, out info))
                {
                    return;
                }

                info.Stream.Write(data);
            }
        }

        /// <summary>
        /// Snapshot of one channel for one tick, holding its frame of queued audio and its handler,
        /// so mixing and handler calls can run after the table lock is released.
        /// </summary>
        private class ChannelData
        {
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
        /// State for one channel: a queue of PCM8k audio, the handler that receives the mix of the
        /// other channels, and a decoder and resampler that are used only while this object is
        /// locked.
        /// </summary>
        private class ChannelInfo
        {
            private uint m_ssrc;
            private AudioDecoder m_decoder;
            private AudioConverter m_resampler;
            private EventHandler<AudioDataEventArgs> m_dataHandler;
            private QueuedStream m_stream;

            public ChannelInfo(uint ssrc, QueuedStream stream, EventHandler<AudioDataEventArgs> dataHandler)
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
            public QueuedStream Stream
            {
                get { return m_stream; }
            }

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

        private void processData()
        {
            // Milliseconds after the stopwatch start at which the next frame is due. Because it
            // advances by a fixed step instead of the loop sleeping a fixed time, a delay is
            // followed by several frames in a row until the schedule catches up.
            long nextTick = 0;
            int frameSizeMs = AudioConfig.FrameSizeMs;
            // Bytes read from each channel per frame. With a FrameSizeMs of 20 this is 320 bytes,
            // and the timestamp below advances by 160 for each frame.
            int frameSize = frameSizeMs * 16;

            Stopwatch sw = new Stopwatch();

            while (!m_disposed)
            {
                if (m_open)
                {
                    if (!sw.IsRunning)
                    {
                        sw.Restart();
                        nextTick = 0;
                    }

                    if (sw.ElapsedMilliseconds >= nextTick)
                    {
                        // The counter wraps from 0xffff to 0 and is then incremented, so the
                        // sequence runs from 1 to 65535 and never emits 0.
                        if (m_seqNumber == 0xffff)
                        {
                            m_seqNumber = 0;
                        }

                        m_seqNumber++;
                        m_timestamp += (uint)(AudioConfig.FrameSizeMs * 8);

                        List<ChannelData> channelData = new List<ChannelData>();

                        // Every queue is read in one pass under the table lock, so all mixes of
                        // this tick use the same frame of each channel.
                        lock (m_channels)
                        {
                            foreach (KeyValuePair<uint, ChannelInfo> pair in m_channels)
                            {
                                channelData.Add(new ChannelData(
                                    pair.Value.SSRC,
                                    pair.Value.Stream.Read(frameSize),
                                    pair.Value.DataHandler));
                            }
                        }

                        foreach (ChannelData channel in channelData)
                        {
                            if (channel.DataHandler != null)
                            {
                                try
                                {
                                    // Each channel's handler gets the mix of every channel except
                                    // its own. For example, with channels A, B and C, A's handler
                                    // receives B+C.
                                    channel.DataHandler(
                                        this,
                                        new AudioDataEventArgs(
                                            AudioCodecInfo.PCM8k,
                                            mixData(frameSize, channelData, channel),
                                            m_seqNumber,
                                            m_timestamp) { SSRC = m_ssrc });
                                }
                                catch
                                {
                                }
                            }
                        }

                        try
                        {
                            OnData(
                                new AudioDataEventArgs(
                                    AudioCodecInfo.PCM8k,
                                    mixData(frameSize, channelData, null),
                                    m_seqNumber,
                                    m_timestamp) { SSRC = m_ssrc });
                        }
                        catch
                        {
                        }

                        nextTick += frameSizeMs;
                    }
                    else
                    {
                        ThreadManager.Sleep(2);
                    }
                }
                else
                {
                    // The stopwatch is reset rather than only stopped. Restarting from zero at the
                    // next Start prevents the loop from catching up on the frames of the closed
                    // period.
                    sw.Reset();
                    ThreadManager.Sleep(10);
                }
            }
        }

        private byte[] mixData(int frameSize, List<ChannelData> channels, ChannelData excludeChannel)
        {
            // There is one slot per channel, minus one when a channel is excluded; the excluded
            // channel is matched by reference.
            byte[][] buffers = new byte[channels.Count - (excludeChannel == null ? 0 : 1)][];

            int i = 0;

            foreach (ChannelData channel in channels)
            {
                if (channel != excludeChannel)
                {
                    buffers[i] = channel.Data;
                    i++;
                }
            }

            return AudioMixer.MixAudio(frameSize, buffers);
        }
    }
}
