/*
 * Plays audio packets on one output device, chosen by name or, with an empty name, the system
 * default, through a background loop. Open and Close only record a request. The loop applies it
 * through openEx and closeEx at most once every 200 ms, and openEx re-creates the device when the
 * device list was refreshed or the default device changed. WriteMono and WriteStereo queue packets
 * only while the device is open. The loop takes one packet per pass, decodes each side with its
 * own decoder set and applies gain control, noise reduction and volume. It then interleaves the
 * sides into a stereo buffer and plays it.
 */
using GALVETIX.Audio.Filters;
using GALVETIX.Audio.WaveOut;
using GALVETIX.Lock;
using GALVETIX.Audio.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GALVETIX.Audio
{
    public class AudioPlayer : IDisposable
    {
        private string m_deviceName;
        /// <summary>
        /// m_openRequest is what Open and Close ask for, and m_open is the state the loop last
        /// applied; the loop acts whenever the two differ.
        /// </summary>
        private bool m_open;
        private bool m_openRequest;

        private IWaveOut m_player;
        private Task m_playerTask;

        private bool m_disposed;
        /// <summary>
        /// Set after a failed open; while it is set, openEx returns at once. Open, Close and
        /// closeEx clear it.
        /// </summary>
        private bool m_openError;
        private short m_volume;

        /// <summary>
        /// Filter levels; zero disables a filter. Filters are created on first use, index 1 for the
        /// left or mono side and 2 for the right, so each side keeps its own filter state.
        /// </summary>
        private short m_agcLevel;
        private AudioAutoGainControl m_agc1;
        private AudioAutoGainControl m_agc2;
        private short m_nrdLevel;
        private AudioNoiceReduction m_nrd1;
        private AudioNoiceReduction m_nrd2;

        /// <summary>
        /// Decoders by codec id, m_coders1 for the left or mono side and m_coders2 for the right,
        /// so the decoder state of the two streams stays separate.
        /// </summary>
        private Dictionary<int, AudioDecoder> m_coders1 = new Dictionary<int, AudioDecoder>();
        private Dictionary<int, AudioDecoder> m_coders2 = new Dictionary<int, AudioDecoder>();
        /// <summary>
        /// Queue between the writing threads and the play loop; Open, Close and both device
        /// transitions empty it.
        /// </summary>
        private SyncQueue<AudioDataInfo> m_playerData = new SyncQueue<AudioDataInfo>();
        /// <summary>
        /// Set by Open and Close so that the first packet played afterwards is delayed by
        /// AudioConfig.JitterMs.
        /// </summary>
        private bool m_firstPacket = true;
        /// <summary>
        /// Creation time of the current device; a device list refresh after this time makes openEx
        /// re-create the device.
        /// </summary>
        private DateTime m_createTime = DateTime.Now;
        /// <summary>
        /// Name of the default device at the time the player was created with an empty name; openEx
        /// compares it on each open to detect a changed default.
        /// </summary>
        private string m_defaultPlayerName = string.Empty;

        private AudioChannel m_channel = AudioChannel.Stereo;

        public AudioPlayer(string deviceName)
        {
            AudioHelper.Unlock();

            m_deviceName = deviceName;
            m_playerTask = ThreadManager.StartTask("Player: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName), playData);
        }

        public void Dispose()
        {
            try
            {
                m_disposed = true;

                m_openRequest = false;
                m_open = false;

                if (m_playerTask != null)
                {
                    // The play loop checks m_disposed on each pass, so waiting for it lets the
                    // current packet finish before decoders, filters and device are released.
                    m_playerTask.Wait();
                    m_playerTask = null;
                }

                // The loop, the only user of decoders and filters, has ended by this point, so the
                // device and then the decoders and filters can be torn down.
                uninitializePlayer();

                using (LockManager.Lock(m_coders1, TimeSpan.FromSeconds(1), "AudioPlayer.Decoders"))
                {
                    foreach (AudioDecoder coder in m_coders1.Values)
                    {
                        coder.Release();
                    }

                    m_coders1.Clear();

                }

                using (LockManager.Lock(m_coders2, TimeSpan.FromSeconds(1), "AudioPlayer.Decoders"))
                {
                    foreach (AudioDecoder coder in m_coders2.Values)
                    {
                        coder.Release();
                    }

                    m_coders2.Clear();
                }

                if (m_agc1 != null)
                {
                    try { m_agc1.Dispose(); }
                    catch { }
                    m_agc1 = null;
                }
                if (m_agc2 != null)
                {
                    try { m_agc2.Dispose(); }
                    catch { }
                    m_agc2 = null;
                }
                if (m_nrd1 != null)
                {
                    try { m_nrd1.Dispose(); }
                    catch { }
                    m_nrd1 = null;
                }
                if (m_nrd2 != null)
                {
                    try { m_nrd2.Dispose(); }
                    catch { }
                    m_nrd2 = null;
                }
            }
            catch { }
        }

        public void Open()
        {
            // This only records the request; the loop opens the device later, and writes are
            // dropped until it has done so.
            m_firstPacket = true;
            m_openRequest = true;
            m_openError = false;
            m_playerData.Clear();
        }

        public void Close()
        {
            // The queue is emptied at once, but the loop closes the device itself later.
            m_openRequest = false;
            m_openError = false;
            m_firstPacket = true;
            m_playerData.Clear();
        }

        public bool IsOpen
        {
            // True only when the loop has applied an open and a device exists. After a failed open
            // or a playback error, m_open can be true with no device.
            get { return m_open && m_player != null; }
        }

        public AudioChannel Channel
        {
            get { return m_channel; }
            set { m_channel = value; }
        }

        public short Volume
        {
            get { return m_volume; }
            set { m_volume = value; }
        }

        public short GainControl
        {
            get { return m_agcLevel; }
            set
            {
                // Existing filters are reinitialized only when the level changes; setting zero
                // stops filtering without disposing them.
                if (m_agcLevel != value)
                {
                    m_agcLevel = value;

                    if (m_agc1 != null)
                    {
                        m_agc1.Initialize(m_agcLevel);
                    }

                    if (m_agc2 != null)
                    {
                        m_agc2.Initialize(m_agcLevel);
                    }
                }
            }
        }

        public short NoiceReduction
        {
            get { return m_nrdLevel; }
            set
            {
                if (m_nrdLevel != value)
                {
                    m_nrdLevel = value;

                    if (m_nrd1 != null)
                    {
                        m_nrd1.Initialize(m_nrdLevel);
                    }

                    if (m_nrd2 != null)
                    {
                        m_nrd2.Initialize(m_nrdLevel);
                    }
                }
            }
        }

        public string DeviceName
        {
            get { return m_deviceName; }
        }

        public void Write(AudioDataEventArgs args)
        {
            // Dispatches on the packet's Stereo flag; Data2 is read only for stereo packets.
            if (args.Stereo)
            {
                WriteStereo(args.Codec, args.Data, args.Data2);
            }
            else
            {
                WriteMono(args.Codec, args.Data);
            }
        }

        [Obsolete("This method is obsolete. Please use WriteMono instead")]
        public void Write(AudioCodecInfo codec, byte[] data)
        {
            WriteMono(codec, data);
        }

        public void WriteMono(AudioCodecInfo codec, byte[] data)
        {
            // Packets arriving before the loop has opened the device, or after a playback error
            // removed it, are dropped rather than queued.
            if (!m_open || m_player == null)
            {
                return;
            }

            if(data == null || data.Length == 0)
            {
                return;
            }

            m_playerData.Enqueue(new AudioDataInfo(codec, data));
        }

        public void WriteStereo(AudioCodecInfo codec, byte[] dataLeft, byte[] dataRight)
        {
            if (!m_open || m_player == null)
            {
                return;
            }

            // A stereo packet is kept if at least one side has data; a missing side is not decoded
            // and plays as silence.
            if((dataLeft == null || dataLeft.Length == 0) && (dataRight == null || dataRight.Length == 0))
            {
                return;
            }

            m_playerData.Enqueue(new AudioDataInfo(codec, dataLeft, dataRight));
        }

        private void playData()
        {
            // MinValue lets the first transition run without the 200 ms delay.
            DateTime lastTime = DateTime.MinValue;
            TimeSpan reopendelay = new TimeSpan(0, 0, 0, 0, 200);

            while (!m_disposed)
            {
                try
                {
                    // The request is read once, so this pass acts on a single value even if Open
                    // or Close run meanwhile.
                    bool open = m_openRequest;

                    if (open != m_open)
                    {
                        // Transitions are spaced at least 200 ms apart, and a request made sooner
                        // is applied on a later pass. Quick Open/Close toggles that end where they
                        // started cause no transition at all.
                        if ((DateTime.Now - lastTime) > reopendelay)
                        {
                            if (open)
                            {
                                openEx();
                            }
                            else
                            {
                                closeEx();
                            }

                            lastTime = DateTime.Now;
                        }
                    }

                    int sleepMs = 10;

                    // While playing, the loop polls every 2 ms and plays at most one packet per
                    // pass; otherwise it sleeps 10 ms.
                    if (m_player != null && m_open)
                    {
                        sleepMs = 2;

                        if (m_playerData.Count > 0)
                        {
                            AudioDataInfo info = m_playerData.Dequeue();

                            byte[] left = null;
                            byte[] right = null;
                            bool error = false;

                            // A side is decoded only if Channel wants it and it has data. The
                            // right side is skipped once the left side has failed.
                            if (info.Stereo)
                            {
                                if (!error && testChannelNeed(AudioChannel.Left, info.DataLeft))
                                {
                                    AudioDecoder decoder = findCoder1(info.Codec);

                                    left = decoder.Decode(info.DataLeft);

                                    // An empty decode result drops the whole packet and disposes
                                    // this decoder; the next packet with this codec creates a new
                                    // one.
                                    if (left == null || left.Length == 0)
                                    {
                                        AudioLogger.WriteLog(AudioLogSeverity.Error, "Player '" + m_deviceName + "' decoder error");
                                        removeCoder1(decoder);
                                        error = true;
                                    }
                                }

                                if (!error && testChannelNeed(AudioChannel.Right, info.DataRight))
                                {
                                    AudioDecoder decoder = findCoder2(info.Codec);

                                    right = decoder.Decode(info.DataRight);

                                    if (right == null || right.Length == 0)
                                    {
                                        AudioLogger.WriteLog(AudioLogSeverity.Error, "Player '" + m_deviceName + "' decoder error");
                                        removeCoder2(decoder);
                                        error = true;
                                    }
                                }
                            }
                            else
                            {
                                // Mono packets use the left decoder set and end up in left;
                                // prepareToPlayer later copies them to both sides.
                                if (!error && testChannelNeed(AudioChannel.Mono, info.Data))
                                {
                                    AudioDecoder decoder = findCoder1(info.Codec);

                                    left = decoder.Decode(info.Data);

                                    if (left == null || left.Length == 0)
                                    {
                                        AudioLogger.WriteLog(AudioLogSeverity.Error, "Player '" + m_deviceName + "' decoder error");
                                        removeCoder1(decoder);
                                        error = true;
                                    }
                                }
                            }

                            if (!error)
                            {
                                if(left != null)
                                {
                                    // Gain control runs before noise reduction, and volume is
                                    // applied last. Each side uses its own filter objects so their
                                    // states never mix.
                                    if (m_agcLevel != 0)
                                    {
                                        if (m_agc1 == null)
                                        {
                                            m_agc1 = new AudioAutoGainControl();
                                            m_agc1.Initialize(m_agcLevel);
                                        }

                                        m_agc1.Filter(info.Codec.SampleRate, left);
                                    }

                                    if(m_nrdLevel != 0)
                                    {
                                        if (m_nrd1 == null)
                                        {
                                            m_nrd1 = new AudioNoiceReduction();
                                            m_nrd1.Initialize(m_nrdLevel);
                                        }

                                        m_nrd1.Filter(info.Codec.SampleRate, left);
                                    }

                                    AudioHelper.ChangeVolume(left, m_volume);
                                }

                                if(right != null)
                                {
                                    if (m_agcLevel != 0)
                                    {
                                        if (m_agc2 == null)
                                        {
                                            m_agc2 = new AudioAutoGainControl();
                                            m_agc2.Initialize(m_agcLevel);
                                        }

                                        m_agc2.Filter(info.Codec.SampleRate, right);
                                    }

                                    if (m_nrdLevel != 0)
                                    {
                                        if (m_nrd2 == null)
                                        {
                                            m_nrd2 = new AudioNoiceReduction();
                                            m_nrd2.Initialize(m_nrdLevel);
                                        }

                                        m_nrd2.Filter(info.Codec.SampleRate, right);
                                    }

                                    AudioHelper.ChangeVolume(right, m_volume);
                                }

                                try
                                {
                                    // This runs once after each Open or Close. Sleeping for
                                    // JitterMs here lets packets build up in the queue before
                                    // playback starts.
                                    if (m_firstPacket)
                                    {
                                        m_firstPacket = false;

                                        if(AudioConfig.JitterMs > 0)
                                        {
                                            ThreadManager.Sleep(AudioConfig.JitterMs);
                                        }
                                    }

                                    byte[] buffer = prepareToPlayer(info.Stereo, left, right);

                                    // An empty buffer, as produced when Channel is None, is not
                                    // sent to the device.
                                    if(buffer != null && buffer.Length > 0)
                                        m_player.PlaySamples(info.Codec.SampleRate, buffer);
                                }
                                catch (Exception ex)
                                {
                                    AudioLogger.WriteLog(ex, "Player '" + m_deviceName + "' write data error");

                                    // A playback error disposes the device but m_open stays set.
                                    // Writes are then dropped until a Close and an Open make the
                                    // loop open the device again.
                                    uninitializePlayer();
                                }
                            }
                        }
                    }

                    ThreadManager.Sleep(sleepMs);
                }
                catch (Exception ex)
                {
                    // Any other error is logged, and the loop starts its next pass at once without
                    // the sleep.
                    AudioLogger.WriteLog(ex, "Player '" + m_deviceName + "' exit by error");
                }
            }
        }

        private AudioDecoder findCoder1(AudioCodecInfo codec)
        {
            AudioDecoder decoder;

            using (LockManager.Lock(m_coders1, TimeSpan.FromSeconds(1), "AudioPlayer.Decoders"))
            {
                // Decoders are created lazily, one per codec id, and reused for every later packet
                // with that codec.
                if (!m_coders1.TryGetValue((int)codec.Id, out decoder))
                {
                    decoder = codec.GetDecoder();

                    m_coders1.Add((int)codec.Id, decoder);
                }
            }

            return decoder;
        }

        private AudioDecoder findCoder2(AudioCodecInfo codec)
        {
            AudioDecoder decoder;

            using (LockManager.Lock(m_coders2, TimeSpan.FromSeconds(1), "AudioPlayer.Decoders"))
            {
                if (!m_coders2.TryGetValue((int)codec.Id, out decoder))
                {
                    decoder = codec.GetDecoder();

                    m_coders2.Add((int)codec.Id, decoder);
                }
            }

            return decoder;
        }

        private void removeCoder1(AudioDecoder coder)
        {
            using (LockManager.Lock(m_coders1, TimeSpan.FromSeconds(1), "AudioPlayer.Decoders"))
            {
                // The decoder is removed from the table under the lock and disposed after the lock
                // is released.
                m_coders1.Remove((int)coder.Codec.Id);
            }

            coder.Dispose();
        }

        private void removeCoder2(AudioDecoder coder)
        {
            using (LockManager.Lock(m_coders2, TimeSpan.FromSeconds(1), "AudioPlayer.Decoders"))
            {
                m_coders2.Remove((int)coder.Codec.Id);
            }

            coder.Dispose();
        }

        private void openEx()
        {
            using (LockManager.LockItem lockAudio = LockManager.LockAudio())
            {
                /* Если уже произошла ошибка открытия, то не пытаемся открыть еще раз */

                if (m_openError)
                {
                    // Returns without setting m_open, so the loop keeps calling openEx every 200
                    // ms until Open or Close clears the flag.
                    return;
                }

                try
                {
                    // A new device is created on the first open. An existing device, kept by an
                    // earlier closeEx, is first checked for being stale.
                    if (m_player == null)
                    {
                        initializePlayer();
                    }
                    else
                    {
                        /* Если нужно создается и активируется устройство по умолчанию, проверяем что оно одинаковое */

                        if (m_createTime < AudioDeviceInfo.RefreshLastTime)
                        {
                            // The device list was refreshed after this device was created, so the
                            // device is re-created.
                            uninitializePlayer();
                            initializePlayer();
                        }
                        else if (m_deviceName == string.Empty)
                        {
                            // With an empty device name, the current default is compared with the
                            // one recorded at creation, and a change re-creates the device.
                            string name = (AudioDeviceInfo.DefaultPlayer == null) ? string.Empty : AudioDeviceInfo.DefaultPlayer.Name;

                            if (m_defaultPlayerName != name)
                            {
                                AudioLogger.WriteLog(AudioLogSeverity.Information, "Player defaut changed: " + m_defaultPlayerName + " -> " + name);

                                uninitializePlayer();
                                initializePlayer();
                            }
                        }
                        else if (AudioDeviceInfo.FindPlayer(m_deviceName) == null)
                        {
                            // A named device that has gone missing is not tried again until
                            // m_openError is cleared.
                            AudioLogger.WriteLog(AudioLogSeverity.Warning, "Player not found: " + m_deviceName);

                            m_openError = true;

                            uninitializePlayer();
                        }
                    }

                    // Packets queued before the open are discarded.
                    m_playerData.Clear();

                    if (m_player != null)
                    {
                        m_player.Open();
                    }
                }
                catch (Exception ex)
                {
                    AudioLogger.WriteLog(ex, "Player '" + m_deviceName + "' open error");

                    m_openError = true;

                    uninitializePlayer();
                }

                // m_open is set even after a failure, so the loop stops retrying; IsOpen still
                // reports false because no device exists.
                m_open = true;
            }
        }

        private void closeEx()
        {
            using (LockManager.LockItem lockAudio = LockManager.LockAudio())
            {
                // Cleared before the device is closed, so WriteMono and WriteStereo stop queueing
                // first.
                m_open = false;
                m_openError = false;

                try
                {
                    m_playerData.Clear();

                    if (m_player != null)
                    {
                        m_player.Close();

                        // If the device reports IsDataPlayed false after Close, it is disposed and
                        // the next open builds a new one; otherwise it is kept for reuse.
                        if (!m_player.IsDataPlayed)
                        {
                            uninitializePlayer();
                        }
                    }
                }
                catch
                {
                    // Any failure while closing also disposes the device.
                    uninitializePlayer();
                }
            }
        }

        private void initializePlayer()
        {
            using (LockManager.LockItem lockAudio = LockManager.LockAudio())
            {
                // A missing device triggers one refresh of the device list before the method gives
                // up with an exception, which openEx catches and logs.
                if (AudioDeviceInfo.FindPlayer(m_deviceName) == null)
                {
                    AudioDeviceInfo.RefreshPlayers();

                    if (AudioDeviceInfo.FindPlayer(m_deviceName) == null)
                    {
                        throw new Exception("Cannot find Player: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName));
                    }
                }

                IWaveOut player = AudioDeviceInfo.CreatePlayer();

                if (player == null)
                {
                    throw new Exception("Cannot create Player: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName));
                }

                try
                {
                    // If Init fails, the new device is disposed and the exception rethrown,
                    // leaving m_player unchanged.
                    player.Init(AudioConfig.PlaybackSampleRate, m_deviceName);

                    if (string.IsNullOrEmpty(m_deviceName))
                    {
                        // Recorded for openEx, which re-creates the device when the default's name
                        // later differs.
                        m_defaultPlayerName = (AudioDeviceInfo.DefaultPlayer == null) ? string.Empty : AudioDeviceInfo.DefaultPlayer.Name;
                    }

                    m_player = player;
                }
                catch
                {
                    try { player.Dispose(); }
                    catch { }

                    throw;
                }

                // Set only after a successful init; openEx compares it with
                // AudioDeviceInfo.RefreshLastTime.
                m_createTime = DateTime.Now;

                AudioLogger.WriteLog(AudioLogSeverity.Information, "Initialize player: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName));
            }
        }

        private void uninitializePlayer()
        {
            try
            {
                using (LockManager.LockItem lockAudio = LockManager.LockAudio())
                {
                    // The field is cleared before disposing, so code that checks m_player sees
                    // null rather than a disposed device.
                    IWaveOut player = m_player;
                    m_player = null;

                    if (player != null)
                    {
                        try { player.Dispose(); }
                        catch { }
                    }
                }
            }
            catch
            {
            }

            // This is logged even when no device existed.
            AudioLogger.WriteLog(AudioLogSeverity.Information, "Uninitialize player: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName));
        }

        private bool testChannelNeed(AudioChannel channel, byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return false;
            }

            // Mono or Left plays mono and left data, Right plays mono and right data, Stereo plays
            // everything, and None or any other value plays nothing. For example, with Right only
            // the right side of a stereo packet is decoded.
            switch (m_channel)
            {
                case AudioChannel.Mono:
                    return (channel == AudioChannel.Mono || channel == AudioChannel.Left);
                case AudioChannel.Left:
                    return (channel == AudioChannel.Mono || channel == AudioChannel.Left);
                case AudioChannel.Right:
                    return (channel == AudioChannel.Mono || channel == AudioChannel.Right);
                case AudioChannel.Stereo:
                    return true;
            }

            return false;
        }

        private byte[] prepareToPlayer(bool stereo, byte[] data1, byte[] data2)
        {
            byte[] left = data1;
            // A mono packet is copied to both sides; for a stereo packet the right side may be
            // null.
            byte[] right = stereo ? data2 : data1;

            int leftLength = left == null ? 0 : left.Length;
            int rightLength = right == null ? 0 : right.Length;
            // Length is taken before Channel masks a side, so a masked side becomes silence of the
            // same length instead of shortening the frame.
            int length = Math.Max(leftLength, rightLength);

            if (m_channel == AudioChannel.None)
            {
                left = null;
                right = null;

                leftLength = 0;
                rightLength = 0;
            }
            else if (m_channel == AudioChannel.Left)
            {
                // With Left, a mono packet plays only on the left speaker, and the right half of
                // each frame stays zero.
                right = null;
                rightLength = 0;
            }
            else if (m_channel == AudioChannel.Right)
            {
                left = null;
                leftLength = 0;
            }

            // The output is twice as long as the longer side; for example, two 320-byte sides give
            // 640 bytes.
            byte[] outData = new byte[length * 2];   /* Данные всегда сгенерируются стерео */

            /* Перепаковка отдельных потоков в один стерео поток */

            for (int i = 0; i < length; i += 2)
            {
                // Samples are 2 bytes, written left then right. For example, left a0 a1 a2 a3 and
                // right b0 b1 b2 b3 give a0 a1 b0 b1 a2 a3 b2 b3, and a shorter, missing or masked
                // side leaves zeros.
                if (i < leftLength)
                {
                    outData[i * 2] = left[i];
                    outData[i * 2 + 1] = left[i + 1];
                }

                if (i < rightLength)
                {
                    outData[i * 2 + 2] = right[i];
                    outData[i * 2 + 3] = right[i + 1];
                }
            }
            return outData;
        }
    }
}
