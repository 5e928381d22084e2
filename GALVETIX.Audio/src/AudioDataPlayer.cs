/*
 * Plays an in-memory PCM clip as a paced stream of frame-sized Data events on a background task.
 * Each constructor loads the whole clip, from an AudioDataInfo, a stream or a file, and starts the
 * task at once. The task first raises Start until a handler allows or cancels, then idles until
 * Open or OpenRepeat is called. Once open it raises Data with one frame per
 * AudioConfig.FrameSizeMs, measured on a stopwatch, each event stamped with sequence number,
 * timestamp and SSRC. Done follows when the clip runs out and OpenRepeat was not used. Pause,
 * Resume, Close and Position are called from other threads and act only through fields that the
 * loop polls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace GALVETIX.Audio
{
    public class AudioDataPlayer
    {
        #region variables

        /// <summary>
        /// Whole clip in memory, mono or two-channel; the background task reads it for every frame.
        /// </summary>
        private AudioDataInfo m_data;
        /// <summary>
        /// Bytes per frame, taken from the codec; the Position setter rounds to it and the loop
        /// sends exactly this many bytes per Data event.
        /// </summary>
        private int m_blockSize;

        /// <summary>
        /// Handle of the background task started by initializeInternal; it runs recordData once for
        /// the player's lifetime.
        /// </summary>
        private Task m_recorderTask;

        /// <summary>
        /// Set by Open or OpenRepeat; until then the loop only sleeps. It also decides at the end
        /// whether Done is raised.
        /// </summary>
        private bool m_open;
        private bool m_repeat;
        /// <summary>
        /// Set by Close; every wait and loop in recordData checks it and exits, and it keeps Done
        /// from being raised.
        /// </summary>
        private bool m_close;

        private uint m_ssrc;

        /// <summary>
        /// Starts at 0 and is incremented before each frame, so the first frame carries 1. After
        /// 65535 it goes back to 1, and Open does not reset it.
        /// </summary>
        private ushort m_seqNumber;
        /// <summary>
        /// Open seeds it from the clock, and it advances by one frame's worth of codec timestamp
        /// units before each frame; uint arithmetic wraps on overflow.
        /// </summary>
        private uint m_timestamp;

        private bool m_pause;

        /// <summary>
        /// Byte offset of the next frame, applied to each channel alike; shared between Position
        /// and the playback loop.
        /// </summary>
        private int m_offset;

        #endregion

        #region events

        private EventHandler<AudioStartEventArgs> e_start;
        private EventHandler<AudioDataEventArgs> e_data;
        private EventHandler e_done;

        #endregion

        #region constructors

        public AudioDataPlayer(AudioDataInfo data)
        {
            initializeInternal(data);
        }

        public AudioDataPlayer(Stream stream)
        {
            initializeInternal(stream);
        }

        /// <summary>
        /// The file is read to its end and closed before the constructor returns; only the decoded
        /// PCM is kept.
        /// </summary>
        public AudioDataPlayer(string fileName)
        {
            using(FileStream fs = File.OpenRead(fileName))
                initializeInternal(fs);
        }

        #endregion

        #region properties

        public uint SSRC
        {
            get { return m_ssrc; }
            set { m_ssrc = value; }
        }

        /// <summary>
        /// Clip length in bytes as held by AudioDataInfo; LengthTime and PositionTime convert byte
        /// counts to time through the codec.
        /// </summary>
        public int Length { get { return m_data.Length; } }
        public TimeSpan LengthTime { get { return m_data.Codec.GetFrameTime(Length); } }

        public int Position
        {
            get { return m_offset; }
            set
            {
                // Rounds down to a whole frame so playback never starts mid-frame; with a 320-byte
                // frame, 1000 becomes 960.
                value = value / m_blockSize * m_blockSize;
                // Clamped after rounding: negative values become 0, and values past the end become
                // Length, which ends the current pass at the next frame slot.
                if (value < 0) m_offset = 0;
                else if (value > Length) m_offset = Length;
                else m_offset = value;
            }
        }
        public TimeSpan PositionTime { get { return m_data.Codec.GetFrameTime(Position); } }

        public AudioCodecInfo Codec { get { return m_data.Codec; } }

        public bool IsPaused { get { return m_pause; } }

        #endregion

        #region events

        public event EventHandler<AudioStartEventArgs> Start
        {
            add { e_start += value; }
            remove { e_start -= value; }
        }

        protected virtual void OnStart(AudioStartEventArgs e)
        {
            try
            {
                // Copied to a local so the null check and the call see the same delegate; handler
                // exceptions are swallowed here and in OnData and OnDone, so the playback task
                // keeps running.
                EventHandler<AudioStartEventArgs> handler = e_start;
                if (handler != null) handler(this, e);
            }
            catch { }
        }

        public event EventHandler<AudioDataEventArgs> Data
        {
            add { e_data += value; }
            remove { e_data -= value; }
        }

        protected virtual void OnData(AudioDataEventArgs e)
        {
            try
            {
                EventHandler<AudioDataEventArgs> handler = e_data;
                if (handler != null) handler(this, e);
            }
            catch { }
        }

        public event EventHandler Done
        {
            add { e_done += value; }
            remove { e_done -= value; }
        }

        protected virtual void OnDone(EventArgs e)
        {
            try
            {
                EventHandler handler = e_done;
                if (handler != null) handler(this, e);
            }
            catch { }
        }

        #endregion

        #region public methods

        public void Open()
        {
            m_blockSize = m_data.Codec.GetFrameSize();
            // Only the low 16 bits of the tick count seed the timestamp, so it starts between 0
            // and 65535. The frame size is read again from the codec.
            m_timestamp = (uint)((DateTime.Now.Ticks & 0x0000FFFF));
            m_repeat = false;
            m_open = true;
        }

        public void OpenRepeat()
        {
            m_blockSize = m_data.Codec.GetFrameSize();
            m_timestamp = (uint)((DateTime.Now.Ticks & 0x0000FFFF));
            // Same as Open, but when the clip ends the loop rewinds to 0 and plays again until
            // Close.
            m_repeat = true;
            m_open = true;
        }

        public void Close()
        {
            // Close does not stop the task directly; waitStart and recordData poll this flag and
            // then return without raising Done.
            m_close = true;
            // unpause if paused
            Resume();
        }

        public void Pause()
        {
            m_pause = true;
        }

        public void Resume()
        {
            m_pause = false;
        }

        #endregion

        #region private methods

        private void initializeInternal(Stream stream)
        {
            AudioReader reader = new AudioReader(stream);
            AudioCodecInfo codec;
            AudioDataInfo data;
            // Sources with more than one channel keep only the first two, as left and right; mono
            // uses a single buffer.
            if (reader.ChannelCount > 1)
            {
                byte[][] d = reader.ReadPcmAllChannels(out codec);
                data = new AudioDataInfo(codec, d[0], d[1]);
            }
            else
            {
                byte[] d = reader.ReadPcm(out codec);
                data = new AudioDataInfo(codec, d);
            }
            initializeInternal(data);
        }

        private void initializeInternal(AudioDataInfo data)
        {
            m_data = data;
            m_blockSize = data.Codec.GetFrameSize();
            // The task starts here, before Open, so Start handlers may run as soon as the player
            // is constructed.
            m_recorderTask = Utils.ThreadManager.StartTask("Audio Data Player", recordData);
        }

        bool waitStart()
        {
            AudioStartEventArgs e = new AudioStartEventArgs();
            while (true)
            {
                // Defaults are reset each round. With no handlers playback starts at once; a
                // handler that clears AllowStart makes this retry every 10 ms, and Cancel or Close
                // ends the task before any frame.
                e.Cancel = false;
                e.AllowStart = true;
                OnStart(e);
                if (m_close) return false;
                if (e.Cancel) return false;
                else if (e.AllowStart) return true;
                Utils.ThreadManager.Sleep(10);
            }
        }

        void recordData()
        {
            try
            {
                if (!waitStart()) return;
                // sent counts the milliseconds of audio already released, and a frame goes out
                // once the stopwatch reaches it. With a 20 ms interval, frames leave at 0, 20, 40
                // ms and so on.
                long sent = 0;
                long interval = AudioConfig.FrameSizeMs;
                Stopwatch sw = new Stopwatch();

                while (!m_close)
                {
                    while (!m_close)
                    {
                        // proceed pause
                        if (m_pause)
                        {
                            // Stopping the stopwatch keeps paused time out of the pacing, so no
                            // burst of frames follows Resume.
                            sw.Stop();
                            while (m_pause)
                                Utils.ThreadManager.Sleep(10);
                            sw.Start();
                            if (m_close) break;
                        }

                        if (m_open)
                        {
                            // The stopwatch first starts on an open pass, so pacing counts from
                            // Open, not from construction.
                            if (!sw.IsRunning)
                            {
                                sw.Start();
                                sent = 0;
                            }
                            if (sw.ElapsedMilliseconds >= sent)
                            {
                                if (m_offset >= m_data.Length) break;
                                // cnt is below a frame only for a trailing partial frame; that
                                // remainder is skipped without an event, and the offset moves to
                                // the end.
                                int cnt = Math.Min(m_blockSize, m_data.Length - m_offset);
                                if (cnt == m_blockSize)
                                {
                                    // Wraps here so that the increment below yields 1.
                                    if (m_seqNumber == 65535) m_seqNumber = 0;
                                    m_seqNumber++;
                                    m_timestamp += m_data.Codec.GetTimestamp(AudioConfig.FrameSizeMs);
                                    byte[] d = null;
                                    byte[] d2 = null;
                                    // A channel gets a buffer only if it holds a full frame at
                                    // this offset; otherwise its slot in the event stays null.
                                    if (m_data.Stereo)
                                    {
                                        if (m_data.DataLeft != null)
                                        {
                                            int dc = Math.Min(cnt, m_data.DataLeft.Length - m_offset);
                                            if (dc == cnt)
                                            {
                                                d = new byte[dc];
                                                Buffer.BlockCopy(m_data.DataLeft, m_offset, d, 0, dc);
                                            }
                                        }
                                        if (m_data.DataRight != null)
                                        {
                                            int dc = Math.Min(cnt, m_data.DataRight.Length - m_offset);
                                            if (dc == cnt)
                                            {
                                                d2 = new byte[dc];
                                                Buffer.BlockCopy(m_data.DataRight, m_offset, d2, 0, dc);
                                            }
                                        }
                                    }
                                    else
                                        if (m_data.Data != null)
                                    {
                                        int dc = Math.Min(cnt, m_data.Data.Length - m_offset);
                                        if (dc == cnt)
                                        {
                                            d = new byte[dc];
                                            Buffer.BlockCopy(m_data.Data, m_offset, d, 0, dc);
                                        }
                                    }
                                    AudioDataEventArgs e;
                                    if (m_data.Stereo)
                                    {
                                        e = new AudioDataEventArgs(m_data.Codec, d, d2, m_seqNumber, m_timestamp);
                                    }
                                    else
                                        e = new AudioDataEventArgs(m_data.Codec, d, m_seqNumber, m_timestamp);
                                    e.SSRC = m_ssrc;
                                    OnData(e);
                                    // The pacing clock advances even when the handler did not
                                    // process the frame.
                                    sent += interval;
                                    // A handler that clears Processed rewinds the offset, so the
                                    // addition below leaves it unchanged. The same bytes go out at
                                    // the next slot with a new sequence number and timestamp.
                                    if (!e.Processed) m_offset -= cnt;
                                }
                                m_offset += cnt;
                                if (m_offset >= m_data.Length) break;
                            }
                            // Polls the stopwatch every 2 ms between frames.
                            Utils.ThreadManager.Sleep(2);
                        }
                        else
                        {
                            Utils.ThreadManager.Sleep(10);
                        }
                    }
                    // The first pass plays from Position; each repeat starts its pacing and the clip
                    // again from zero. Playing again needs m_repeat, which only OpenRepeat sets.
                    sw.Reset();
                    sent = 0;
                    if (!m_repeat) break;
                    m_offset = 0;
                }
            }
            catch { }
            // Done is raised after a non-repeating clip ends or an exception ends the loop. It is
            // not raised after Close, when the player never opened, or when waitStart refused.
            if (m_open && !m_close)
            {
                try
                {
                    OnDone(EventArgs.Empty);
                }
                catch { }
            }
        }

        #endregion
    }
}
