/*
 * Captures audio from a named input device on a background task, with an empty name meaning the
 * system default. Each buffer is filtered, encoded and published through the Data event with a
 * sequence number and a timestamp. Open and Close only record a requested state; the recordData
 * loop compares it with the actual state and calls openEx or closeEx, at most once every 200 ms.
 * All device work runs under LockManager.LockAudio. When DTMF decoding is on, raw PCM copies are
 * queued for a second task, which raises one DTMF event per digit. Setting m_disposed ends both
 * loops, and the end of the recorder loop releases the encoder, filters and device.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GALVETIX.Audio.Filters;
using GALVETIX.Audio.Utils;
using GALVETIX.Audio.WaveIn;
using GALVETIX.Lock;

namespace GALVETIX.Audio
{
    public class AudioRecorder : IDisposable
    {
        #region Constructor

        public AudioRecorder(AudioCodecInfo codec, string deviceName, bool decodeDtmf = false)
        {
            AudioHelper.Unlock();

            m_deviceName = deviceName;
            m_codec = codec;
            // The encoder exists from construction on, so recordData can encode as soon as the
            // device opens.
            m_coder = m_codec.GetEncoder();
            // The recorder task starts at once and idles with 10 ms sleeps until Open requests the
            // device.
            m_recorderTask = ThreadManager.StartTask("Recorder: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName), recordData);

            if (decodeDtmf)
            {
                // The detector works on PCM at the codec's rate because it receives copies taken
                // before encoding, muting or filtering.
                m_dtmfDetector = new DTMFDecoder(DTMFDecoder.DecoderModes.PCM);
                m_dtmfDetector.Init(m_codec.SampleRate);
                // A non-null queue is what turns DTMF on elsewhere: recordData copies buffers into
                // it, and detectDtmf runs, only when it exists.
                m_dtmfQueue = new Queue<byte[]>();
                m_dtmfTask = ThreadManager.StartTask("DTMF Detector: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName), processDtmf);
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                // Setting m_disposed ends the loops in recordData and processDtmf, and clearing
                // the open flags stops any further open attempt.
                m_disposed = true;
                m_openRequest = false;
                m_open = false;
                if (m_recorderTask != null)
                {
                    try
                    {
                        // The recorder task gets 20 ms to finish. If it has finished, or if Wait
                        // throws, the reference is dropped and cleanup continues here.
                        if (m_recorderTask.Wait(20))
                            m_recorderTask = null;
                    }
                    catch
                    {
                        m_recorderTask = null;
                    }
                }
                // A recorder task still running releases its own resources when its loop ends.
                if (m_recorderTask != null)
                    return;
                // The detector is disposed here only when its task has ended; otherwise the
                // finally block in processDtmf disposes it once the task sees m_disposed.
                if (m_dtmfDetector != null && (m_dtmfTask == null || m_dtmfTask.IsCompleted))
                {
                    try { m_dtmfDetector.Dispose(); }
                    catch { }
                    m_dtmfDetector = null;
                }
                releaseRecording();
            }
            catch { }
        }

        private void releaseRecording()
        {
            // Each resource is released in its own try, so one failure does not skip the rest.
            // Each is then nulled, so a second call only repeats uninitializeRecorder.
            if (m_coder != null)
            {
                try { m_coder.Release(); }
                catch { }
                m_coder = null;
            }
            if (m_agc != null)
            {
                try { m_agc.Dispose(); }
                catch { }
                m_agc = null;
            }
            if (m_nrd != null)
            {
                try { m_nrd.Dispose(); }
                catch { }
                m_nrd = null;
            }

            uninitializeRecorder();
        }

        #endregion

        #region Public Events

        public event EventHandler<AudioDataEventArgs> Data
        {
            add { e_data += value; }
            remove { e_data -= value; }
        }

        protected virtual void OnData(AudioDataEventArgs e)
        {
            // Handler exceptions are swallowed so a subscriber cannot break the recorder loop;
            // handlers run on the recorder task's thread.
            try
            {
                if (e_data != null)
                    e_data(this, e);
            }
            catch { }
        }

        public event EventHandler<DTMFEventArgs> DTMF
        {
            add { e_dtmf += value; }
            remove { e_dtmf -= value; }
        }

        protected virtual void OnDTMF(DTMFEventArgs e)
        {
            // Runs on the DTMF task's thread, or on the thread that calls Close when Close flushes
            // the detector; handler exceptions are swallowed.
            try
            {
                if (e_dtmf != null)
                    e_dtmf(this, e);
            }
            catch { }
        }

        #endregion

        #region Public Methods

        public void Open()
        {
            // Only the request is recorded here; the loop opens the device later, so IsOpen turns
            // true after a delay.
            m_openRequest = true;
            m_openError = false;
        }

        public void Close()
        {
            // On the calling thread, pending digits are flushed and the DTMF queue is cleared
            // before the close request is recorded.
            detectDtmf(true);

            m_openRequest = false;
            m_openError = false;
        }

        /// <summary>
        /// This is the state the loop last reached, not the latest request. It also stays true
        /// after a failed open.
        /// </summary>
        public bool IsOpen { get { return m_open; } }

        /// <summary>
        /// The volume is applied to each unmuted buffer through AudioHelper.ChangeVolume.
        /// </summary>
        public short Volume
        {
            get { return m_volume; }
            set { m_volume = value; }
        }

        /// <summary>
        /// Zero turns gain control off. The filter is created on the first buffer recorded with a
        /// non-zero level, and later changes re-initialize that instance. Going back to zero keeps
        /// the instance but stops applying it.
        /// </summary>
        public short GainControl
        {
            get { return m_agcLevel; }
            set
            {
                if (m_agcLevel != value)
                {
                    m_agcLevel = value;
                    if (m_agc != null)
                        m_agc.Initialize(m_agcLevel);
                }
            }
        }

        /// <summary>
        /// Follows the same rules as GainControl, for the noise reduction filter.
        /// </summary>
        public short NoiceReduction
        {
            get { return m_nrdLevel; }
            set
            {
                if (m_nrdLevel != value)
                {
                    m_nrdLevel = value;
                    if (m_nrd != null)
                        m_nrd.Initialize(m_nrdLevel);
                }
            }
        }

        public string DeviceName { get { return m_deviceName; } }

        public AudioCodecInfo Codec { get { return m_codec; } }

        /// <summary>
        /// A new filter goes to the current device at once and to every device that
        /// initializeRecorder creates later; openEx resets it on each open.
        /// </summary>
        public IAudioFilter Filter
        {
            get { return m_filter; }
            set
            {
                m_filter = value;
                if (m_recorder != null)
                    m_recorder.Filter = m_filter;
            }
        }

        #endregion

        #region Private Methods

        private void openEx()
        {
            using (LockManager.LockItem l = LockManager.LockAudio())
            {
                // When a failure is flagged, this returns without opening and leaves m_open
                // unchanged.
                if (m_openError)
                    return;

                try
                {
                    if (m_recorder == null)
                        initializeRecorder();
                    else
                    {
                        // Check for Device Change
                        if (m_createTime < AudioDeviceInfo.RefreshLastTime)
                        {
                            // A device-list refresh newer than this device's creation forces a new
                            // device.
                            uninitializeRecorder();
                            initializeRecorder();
                        }
                        else if (m_deviceName == string.Empty)
                        {
                            // For the default device, a change in the name of the system default
                            // since creation also forces a new device.
                            string newDefaultRecorderName = AudioDeviceInfo.DefaultRecorder == null ? string.Empty : AudioDeviceInfo.DefaultRecorder.Name;
                            if (m_defaultRecorderName != newDefaultRecorderName)
                            {
                                AudioLogger.WriteLog(AudioLogSeverity.Information, "Recorder defaut changed: " + m_defaultRecorderName + " -> " + newDefaultRecorderName);
                                uninitializeRecorder();
                                initializeRecorder();
                            }
                        }
                        else if (AudioDeviceInfo.FindRecorder(m_deviceName) == null)
                        {
                            // A named device that has gone marks the open as failed. m_open still
                            // becomes true below, so the loop makes no new attempt and no data
                            // flows until Close and then Open run.
                            AudioLogger.WriteLog(AudioLogSeverity.Error, string.Format("Recorder '{0}' not found", m_deviceName));
                            m_openError = true;
                            uninitializeRecorder();
                        }
                    }

                    m_dataRecorded = false;
                    // Each open restarts the timestamp from the low 16 bits of the current ticks,
                    // and m_dataRecorded starts tracking whether this session sees any non-zero
                    // byte.
                    m_timestamp = (uint)(DateTime.Now.Ticks & 0xffff);

                    if (m_filter != null)
                        m_filter.Reset();

                    if (m_recorder != null)
                        m_recorder.Open();
                }
                catch (Exception e)
                {
                    // Any failure leaves no device but still sets m_open, so only a Close followed
                    // by an Open leads to a new attempt.
                    AudioLogger.WriteLog(e, "Recorder '" + m_deviceName + "' open error");
                    m_openError = true;
                    uninitializeRecorder();
                }

                m_open = true;
            }
        }

        private void closeEx()
        {
            // Queued DTMF buffers are dropped before the device closes.
            if (m_dtmfQueue != null)
            {
                lock (m_dtmfQueue)
                {
                    m_dtmfQueue.Clear();
                }
            }

            using (LockManager.LockItem l = LockManager.LockAudio())
            {
                m_open = false;
                m_openError = false;
                try
                {
                    if (m_recorder != null)
                        m_recorder.Close();

                    // A session that produced only zero bytes also gives up the device, so the
                    // next open creates a new one; a close error gives it up too.
                    if (!m_dataRecorded)
                        uninitializeRecorder();
                }
                catch
                {
                    uninitializeRecorder();
                }
            }
        }

        private void initializeRecorder()
        {
            using (LockManager.LockItem lockItem = LockManager.LockAudio())
            {
                // An unknown name triggers one refresh of the device list before the method gives
                // up with an exception.
                if (AudioDeviceInfo.FindRecorder(m_deviceName) == null)
                {
                    AudioDeviceInfo.RefreshRecorders();
                    if (AudioDeviceInfo.FindRecorder(m_deviceName) == null)
                        throw new Exception("Cannot find Recorder: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName));
                }

                // The device object is created without a name; Init then applies the name and the
                // codec's sample rate.
                IWaveIn newRecorder = AudioDeviceInfo.CreateRecorder();
                if (newRecorder == null)
                    throw new Exception("Cannot create Recorder: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName));

                // m_recorder is set only after Init succeeds. On failure the new device is
                // disposed and the error rethrown, leaving the field unchanged.
                try
                {
                    newRecorder.Init(m_codec.SampleRate, m_deviceName);
                    newRecorder.Filter = m_filter;

                    // For the default device, the current default's name is remembered so openEx
                    // can detect a change.
                    if (string.IsNullOrEmpty(m_deviceName))
                        m_defaultRecorderName = (AudioDeviceInfo.DefaultRecorder == null ? string.Empty : AudioDeviceInfo.DefaultRecorder.Name);
                        
                    m_recorder = newRecorder;
                }
                catch
                {
                    try { newRecorder.Dispose(); }
                    catch { }
                    throw;
                }

                // openEx compares m_createTime with AudioDeviceInfo.RefreshLastTime.
                m_createTime = DateTime.Now;
                AudioLogger.WriteLog(AudioLogSeverity.Information, "Initialize recorder: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName));
            }
        }

        private void uninitializeRecorder()
        {
            try
            {
                using (LockManager.LockItem l = LockManager.LockAudio())
                {
                    // The field is cleared before Dispose, so other code sees no device even if
                    // Dispose throws. The log line is written even when there was no device.
                    IWaveIn recorder = m_recorder;
                    m_recorder = null;

                    if (recorder != null)
                    {
                        try { recorder.Dispose(); }
                        catch { }
                    }
                }
            }
            catch
            {
            }

            AudioLogger.WriteLog(AudioLogSeverity.Information, "Uninitialize recorder: " + (m_deviceName == string.Empty ? "(Default)" : m_deviceName));
        }

        /// <summary>
        /// When set, each buffer is clamped to -1..1 and filtering and volume are skipped, while
        /// encoding and events continue. The DTMF queue still gets the unclamped copy.
        /// </summary>
        public bool Muted { get; set; }

        private void recordData()
        {
            // MinValue lets the first open or close happen at once; after that, transitions are at
            // least 200 ms apart.
            DateTime lastTick = DateTime.MinValue;
            TimeSpan reopenDelay = new TimeSpan(0, 0, 0, 0, 200);

            while (!m_disposed)
            {
                try
                {
                    // The request is read once, so the comparison and the chosen branch both see
                    // the same value.
                    bool currentOpenRequest = m_openRequest;
                    if (currentOpenRequest != m_open && DateTime.Now - lastTick > reopenDelay)
                    {
                        if (currentOpenRequest)
                            openEx();
                        else
                            closeEx();

                        lastTick = DateTime.Now;
                    }

                    int sleepTime = 10;
                    if (m_recorder != null && m_open)
                    {
                        // While the device is open the loop polls every 1 ms, otherwise every 10
                        // ms.
                        sleepTime = 1;
                        byte[] data = null;
                        try
                        {
                            if (m_recorder.SamplesAvailable)
                                data = m_recorder.GetSamples();
                        }
                        catch (Exception e)
                        {
                            // A read failure drops the device and skips the sleep. m_open stays
                            // true with no device, so nothing more is read until a Close and Open
                            // cycle.
                            AudioLogger.WriteLog(e);
                            uninitializeRecorder();
                            continue;
                        }

                        if (data != null && data.Length > 0)
                        {
                            // A single non-zero byte marks the session as having recorded data,
                            // which closeEx uses to decide whether to keep the device.
                            foreach (byte sample in data)
                                if (sample != 0)
                                {
                                    m_dataRecorded = true;
                                    break;
                                }

                            if (m_dtmfQueue != null)
                            {
                                lock (m_dtmfQueue)
                                {
                                    // A copy is queued because data is changed in place below.
                                    byte[] dataCopy = new byte[data.Length];
                                    Buffer.BlockCopy(data, 0, dataCopy, 0, dataCopy.Length);
                                    m_dtmfQueue.Enqueue(dataCopy);
                                }
                            }

                            if (Muted)
                            {
                                // Each 16-bit sample is clamped to -1..1 and written back low byte
                                // first, so 1200 becomes 1 and -500 becomes -1.
                                for (int i = 0; i < data.Length; i += 2)
                                {
                                    short sample = BitConverter.ToInt16(data, i);
                                    if (sample > 1)
                                        sample = 1;
                                    else if (sample < -1)
                                        sample = -1;

                                    data[i] = (byte)(sample & 0xFF);
                                    data[i + 1] = (byte)((sample >> 8) & 0xFF);
                                }
                            }
                            else
                            {
                                // Noise reduction runs before gain control, and volume comes last,
                                // all in place on data.
                                if (m_nrdLevel != 0)
                                {
                                    if (m_nrd == null)
                                    {
                                        m_nrd = new AudioNoiceReduction();
                                        m_nrd.Initialize(m_nrdLevel);
                                    }
                                    m_nrd.Filter(m_codec.SampleRate, data);
                                }

                                if (m_agcLevel != 0)
                                {
                                    if (m_agc == null)
                                    {
                                        m_agc = new AudioAutoGainControl();
                                        m_agc.Initialize(m_agcLevel);
                                    }
                                    m_agc.Filter(m_codec.SampleRate, data);
                                }

                                AudioHelper.ChangeVolume(data, m_volume);
                            }

                            // The sample count is taken before encoding replaces data: 320 bytes
                            // are 160 samples.
                            int samples = data.Length / 2;
                            data = m_coder.Encode(data);
                            if (data != null && data.Length > 0)
                            {
                                // The sequence number wraps from 0xffff to 0 before the increment,
                                // so frames are numbered 1 to 65535 and 0 is never sent.
                                if (m_seqNumber == 0xffff)
                                    m_seqNumber = 0;
                                m_seqNumber++;

                                // The timestamp advances by the samples the frame carries, at the
                                // codec's clock (48 kHz for Opus), and the uint wraps on overflow.
                                m_timestamp += (uint)(samples * m_codec.GetTimestamp(1000) / m_codec.SampleRate);

                                try
                                {
                                    // OnData already swallows handler errors; this catch also
                                    // covers building the event arguments.
                                    OnData(new AudioDataEventArgs(m_codec, data, m_seqNumber, m_timestamp));
                                }
                                catch (Exception e)
                                {
                                    AudioLogger.WriteLog(e, "Recorder '" + m_deviceName + "' write data error");
                                }
                            }
                            else
                            {
                                // A failed encode drops this buffer without advancing the sequence
                                // number or timestamp, and replaces the encoder with a new one.
                                AudioLogger.WriteLog(AudioLogSeverity.Error, "Recorder '" + m_deviceName + "' encode error");
                                m_coder.Dispose();
                                m_coder = m_codec.GetEncoder();
                            }
                        }
                    }

                    ThreadManager.Sleep(sleepTime);
                }
                catch (Exception e)
                {
                    // Errors are logged and the loop continues until m_disposed is set.
                    AudioLogger.WriteLog(e, "Recorder '" + m_deviceName + "' exit by error");
                }
            }

            // The end of the loop does the final cleanup in the case where Dispose did not see the
            // task finish.
            releaseRecording();
        }

        private void processDtmf()
        {
            try
            {
                while (!m_disposed)
                {
                    // While the device is closed, reset mode flushes the detector and clears the
                    // queue on every pass, so buffers are decoded only while the device is open.
                    detectDtmf(!m_open);
                    ThreadManager.Sleep(10);
                }
            }
            catch (Exception e)
            {
                AudioLogger.WriteLog(e, "Recorder '" + m_deviceName + "' DTMF detection error");
            }
            finally
            {
                if (m_dtmfDetector != null)
                {
                    try { m_dtmfDetector.Dispose(); }
                    catch { }
                    m_dtmfDetector = null;
                }
            }
        }

        private void detectDtmf(bool reset)
        {
            // A null queue means DTMF detection was not turned on in the constructor.
            if (m_dtmfQueue == null)
                return;

            if (reset)
            {
                // DecodeAndReset raises any digits still pending in the detector before the queue
                // is dropped.
                raiseDtmf(m_dtmfDetector.DecodeAndReset());

                lock (m_dtmfQueue)
                {
                    m_dtmfQueue.Clear();
                }
            }
            else
            {
                while (true)
                {
                    byte[] data = null;
                    // Buffers are taken one at a time under the lock and decoded outside it, so
                    // the recorder thread is blocked only for the dequeue.
                    lock (m_dtmfQueue)
                    {
                        if (m_dtmfQueue.Count > 0)
                            data = m_dtmfQueue.Dequeue();
                    }

                    if (data == null)
                        break;

                    try
                    {
                        // A decode error is logged for that buffer only, and draining continues
                        // with the next one.
                        raiseDtmf(m_dtmfDetector.DecodeAndCache(data));
                    }
                    catch (Exception e)
                    {
                        AudioLogger.WriteLog(e, "Recorder 'Ambe' DTMF write error");
                    }
                }
            }
        }

        private void raiseDtmf(string dtmf)
        {
            // Each character of the decoded string becomes its own DTMF event, in order; a null or
            // empty string raises nothing.
            if (!string.IsNullOrEmpty(dtmf))
            {
                AudioLogger.WriteLog(AudioLogSeverity.Debug, "DTMF decoded: " + dtmf);
                foreach (char c in dtmf)
                {
                    OnDTMF(new DTMFEventArgs(c));
                }
            }
        }

        #endregion

        #region Private Data

        /// <summary>
        /// The name of the system default device when the current default-device recorder was
        /// created; openEx compares against it to detect a change.
        /// </summary>
        private string m_defaultRecorderName = string.Empty;
        private DateTime m_createTime = DateTime.Now;

        private IWaveIn m_recorder;
        private IAudioFilter m_filter;
        private string m_deviceName;
        /// <summary>
        /// m_open is the state the loop has reached and m_openRequest the state callers asked for;
        /// the loop acts when they differ.
        /// </summary>
        private bool m_open = false;
        private bool m_openRequest = false;
        /// <summary>
        /// Set when an open fails, and cleared by Open, Close and closeEx.
        /// </summary>
        private bool m_openError = false;
        private bool m_dataRecorded = false;
        private Task m_recorderTask;
        private Task m_dtmfTask;
        private bool m_disposed = false;

        private AudioCodecInfo m_codec;
        private AudioEncoder m_coder;
        /// <summary>
        /// Counters carried in each Data event. m_timestamp restarts on every open, while
        /// m_seqNumber does not.
        /// </summary>
        private ushort m_seqNumber = 0;
        private uint m_timestamp = 0;

        private DTMFDecoder m_dtmfDetector;
        private Queue<byte[]> m_dtmfQueue;

        private short m_volume = 0;

        private short m_agcLevel = 0;
        private AudioAutoGainControl m_agc;

        private short m_nrdLevel = 0;
        private AudioNoiceReduction m_nrd;

        private EventHandler<AudioDataEventArgs> e_data;
        private EventHandler<DTMFEventArgs> e_dtmf;

        #endregion
    }
}
