/*
 * Detects keypad tones in 16-bit little-endian PCM through one of three back ends fixed at
 * construction: a running Goertzel filter bank with relative-power checks (DMR), a per-block
 * Goertzel test against a fixed power threshold (PCM), or the signal library's detector (EXT).
 * Init sets the sample rate and block length, then calls Reset, which rebuilds the mode's state
 * through initInternal. Decode sends each buffer to the routine for the mode. DecodeAndCache and
 * DecodeAndReset sit on top of Decode: they queue chunks and, once a tone has appeared, decode the
 * whole queue again in one pass.
 */
using System;
using System.IO;
using System.Collections.Generic;
using GarriTor.Signals;

namespace GALVETIX.Audio
{
    /// <summary>
    /// Detects keypad tones in 16-bit little-endian PCM, in 60 ms blocks. Init must be called first
    /// with a sample rate that is a multiple of 8000.
    /// </summary>
    public class DTMFDecoder : IDisposable
    {
        #region consts

        /// <summary>
        /// One Goertzel bin per keypad frequency; it sizes every per-tone array below.
        /// </summary>
        const int C_FCOUNT = 8;
        /// <summary>
        /// Block length in milliseconds; Init turns it into m_sampleCount.
        /// </summary>
        const int C_DURATION = 60; // 60 ms

        #endregion

        #region structs

        /// <summary>
        /// Decode and initInternal switch on this value, and any value other than PCM or EXT takes
        /// the DMR path.
        /// </summary>
        public enum DecoderModes : int
        {
            DMR = 0,
            PCM = 1,
            EXT = 2
        }
        
        #endregion

        #region variables

        /// <summary>
        /// Set only by the constructor, so one instance keeps one back end.
        /// </summary>
        private DecoderModes m_mode;

        /// <summary>
        /// The four row tones come first, then the four column tones; the letter tables rely on
        /// this order.
        /// </summary>
        private readonly double[] C_FREQUENCES = { 697, 770, 852, 941, 1209, 1336, 1477, 1633 };
        /// <summary>
        /// Samples per block. It stays zero until Init runs.
        /// </summary>
        private int m_sampleCount;
        /// <summary>
        /// Position inside the current block. It carries over between Decode calls, so one block
        /// can span several input buffers.
        /// </summary>
        private int m_sampleProcessed;
        private int m_sampleRate;
        /// <summary>
        /// Used only to measure how long queued chunks last. Init replaces the 8 kHz default with
        /// the codec chosen for the actual rate.
        /// </summary>
        private AudioCodecInfo m_pcmCodec = AudioCodecInfo.PCM8k;

        /// <summary>
        /// True while a reported digit is still held; the DMR and PCM paths use it to suppress
        /// repeats.
        /// </summary>
        private bool m_dtmfDetected;
        /// <summary>
        /// The last reported digit, or ' ' when none is held.
        /// </summary>
        private char m_dtmfData = ' ';

        /// <summary>
        /// Raw chunks kept by DecodeAndCache so they can be decoded again together.
        /// </summary>
        private Queue<byte[]> m_dataQueue = new Queue<byte[]>();
        /// <summary>
        /// Total duration of the chunks in m_dataQueue.
        /// </summary>
        private TimeSpan m_queueTime = TimeSpan.Zero;
        /// <summary>
        /// Silence accumulated since the last tone while in decode mode.
        /// </summary>
        private TimeSpan m_emptyTime = TimeSpan.Zero;
        /// <summary>
        /// Becomes true once a tone shows up in the cached stream; only then does a flush decode
        /// the queue.
        /// </summary>
        private bool m_decodeMode = false;

        #endregion

        #region vars: DecoderModes.EXT

        /// <summary>
        /// Created again by initInternal_EXT on every Reset in EXT mode.
        /// </summary>
        private DTMFDetector m_detectorExt;
        
        #endregion

        #region vars: DecoderModes.DMR
        
        /// <summary>
        /// Per-tone coefficient 2·cos(2πf/rate), set by initInternal_DMR.
        /// </summary>
        private double[] m_c = new double[C_FCOUNT];
        /// <summary>
        /// Previous output of each DMR filter.
        /// </summary>
        private double[] m_f1 = new double[C_FCOUNT];
        /// <summary>
        /// Output two samples back for each DMR filter.
        /// </summary>
        private double[] m_f2 = new double[C_FCOUNT];
        /// <summary>
        /// Power of each tone at the end of the last block.
        /// </summary>
        private double[] m_r = new double[C_FCOUNT];

        #endregion

        #region vars: DecoderModes.PCM

        /// <summary>
        /// Power of each tone for the current PCM block.
        /// </summary>
        private double[] m_tests = new double[C_FCOUNT];
        /// <summary>
        /// One block of samples; initInternal_PCM sizes it from m_sampleCount.
        /// </summary>
        private short[] m_samples;

        #endregion

        #region constructors

        public DTMFDecoder(DecoderModes mode = DecoderModes.DMR)
        {
            m_mode = mode;
        }

        #endregion

        #region implementation of IDisposable

        /// <summary>
        /// Only the external detector holds resources that need releasing.
        /// </summary>
        public void Dispose()
        {
            if (m_detectorExt != null)
            {
                m_detectorExt.Dispose();
                m_detectorExt = null;
            }
        }

        #endregion

        #region init

        public int SampleRate { get { return m_sampleRate; } }

        /// <summary>
        /// Rates that are not multiples of 8000, such as 11025, return false and leave all state
        /// unchanged. 16000 is accepted and gives 16 * 60 = 960 samples per block.
        /// </summary>
        public bool Init(int sampleRate)
        {
            if (sampleRate % 8000 != 0) return false;
            m_sampleRate = sampleRate;
            // At 8000 Hz this gives 8 * 60 = 480 samples per block.
            m_sampleCount = m_sampleRate / 1000 * C_DURATION;
            m_pcmCodec = AudioCodecInfo.GetBestPcmCodec(sampleRate);
            // Reset has to come after the rate is set, because the DMR coefficients and the PCM
            // sample buffer depend on it.
            Reset();
            return true;
        }

        /// <summary>
        /// Clears detection flags, the queue and both timers, and rebuilds the mode's filter state.
        /// It may be called at any time after Init.
        /// </summary>
        public void Reset()
        {
            m_dtmfDetected = false;
            m_dtmfData = ' ';
            m_sampleProcessed = 0;
            initInternal();
            m_dataQueue.Clear();
            m_decodeMode = false;
            m_queueTime = TimeSpan.Zero;
            m_emptyTime = TimeSpan.Zero;
        }

        /// <summary>
        /// Flushes the cache. If a tone was seen, the queued chunks are joined and decoded as one
        /// stream from a fresh state; otherwise the queue is dropped and an empty string is
        /// returned.
        /// </summary>
        public string DecodeAndReset()
        {
            if (m_decodeMode)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    while (m_dataQueue.Count > 0)
                    {
                        byte[] data = m_dataQueue.Dequeue();
                        ms.Write(data, 0, data.Length);
                    }
                    // Reset runs before the joined decode so block counting and filters start from
                    // zero instead of continuing from the live pass.
                    Reset();
                    return Decode(ms.ToArray());
                }
            }
            else
            {
                Reset();
                return String.Empty;
            }
        }

        /// <summary>
        /// Buffers audio and decodes it again as a whole: once a digit is seen, the full buffer is
        /// decoded after more than 500 ms without a digit. While idle, it keeps about the last
        /// second so the start of a tone is not lost.
        /// </summary>
        public string DecodeAndCache(byte[] data)
        {
            // Null or empty input returns at once without touching the queue or the timers.
            if (data == null || data.Length == 0) return String.Empty;

            TimeSpan ts = m_pcmCodec.GetFrameTime(data);
            m_dataQueue.Enqueue(data);
            m_queueTime += ts;

            // This live decode only detects that a tone is present. Its digits are not returned
            // here; they come back later from the whole-buffer decode.
            string d = Decode(data);
            // m_dtmfDetected stays true while a DMR or PCM digit is held, so a long tone keeps
            // resetting the silence timer. EXT mode never sets it, so there only a non-empty
            // result counts.
            if (!String.IsNullOrWhiteSpace(d) || m_dtmfDetected)
            {
                m_decodeMode = true;
                m_emptyTime = TimeSpan.Zero;
            }
            else
            {
                if (m_decodeMode)
                {
                    // With 20 ms chunks, 25 silent chunks give exactly 500 ms and the 26th brings
                    // 520 ms, which triggers the flush.
                    m_emptyTime += ts;
                    if (m_emptyTime.TotalMilliseconds > 500)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            while (m_dataQueue.Count > 0)
                            {
                                byte[] data2 = m_dataQueue.Dequeue();
                                ms.Write(data2, 0, data2.Length);
                            }
                            Reset();
                            // The flushed result includes every digit in the queue, including the
                            // ones the live pass already saw.
                            return Decode(ms.ToArray());
                        }
                    }
                }
                else
                {
                    if (m_queueTime.TotalMilliseconds > 1000)
                    {
                        // Only one frame is dropped per call, so the buffer trims gradually.
                        byte[] data2 = m_dataQueue.Dequeue();
                        m_queueTime -= m_pcmCodec.GetFrameTime(data2);
                    }
                }
            }
            return String.Empty;
        }

        #endregion

        #region decode

        /// <summary>
        /// Called from Reset to rebuild the state of the selected back end.
        /// </summary>
        void initInternal()
        {
            switch (m_mode)
            {
                case DecoderModes.PCM:
                    initInternal_PCM();
                    break;
                case DecoderModes.EXT:
                    initInternal_EXT();
                    break;
                default:
                    initInternal_DMR();
                    break;
            }
        }

        /// <summary>
        /// Returns the digits found in this buffer. The DMR and PCM paths also update the shared
        /// block position and held-digit state.
        /// </summary>
        public string Decode(byte[] data)
        {
            switch (m_mode)
            {
                case DecoderModes.PCM:
                    {
                        return decode_PCM(data);
                    }
                case DecoderModes.EXT:
                    {
                        return decode_EXT(data);
                    }
                default:
                    {
                        return decode_DMR(data);
                    }
            }
        }

        #endregion

        #region mode: dmr-6000

        /// <summary>
        /// Zeroes the filter history and recomputes the coefficients for the current rate. For
        /// example, 697 Hz at 8000 Hz gives 2·cos(0.547) ≈ 1.708.
        /// </summary>
        void initInternal_DMR()
        {
            Array.Clear(m_f1, 0, C_FCOUNT);
            Array.Clear(m_f2, 0, C_FCOUNT);
            Array.Clear(m_r, 0, C_FCOUNT);
            for (int i = 0; i < C_FCOUNT; i++)
                m_c[i] = 2.0 * Math.Cos(2.0 * Math.PI * C_FREQUENCES[i] / m_sampleRate);
        }

        /// <summary>
        /// Runs all eight filters on every sample. At each block end it takes the powers, picks the
        /// strongest row bin (0–3) and column bin (4–7), and accepts a digit only if these pass the
        /// floor, twist and extra-tone checks.
        /// </summary>
        string decode_DMR(byte[] data)
        {
            string res = String.Empty;
            for (int i = 0; i < data.Length; i += 2)
            {
                // Expects an even byte count; an odd length reads past the end.
                short n = (short)((data[i + 1] << 8) | (data[i]));
                for (int i_cof = 0; i_cof < C_FCOUNT; i_cof++)
                {
                    // Goertzel recurrence: new output = coefficient × previous − the one before +
                    // sample.
                    double Q0 = m_c[i_cof] * m_f1[i_cof] - m_f2[i_cof] + n;
                    m_f2[i_cof] = m_f1[i_cof];
                    m_f1[i_cof] = Q0;
                }

                m_sampleProcessed++;
                if (m_sampleProcessed >= m_sampleCount)
                {
                    m_sampleProcessed = 0;
                    for (int i_cof = 0; i_cof < C_FCOUNT; i_cof++)
                    {
                        // Goertzel power per tone at the end of the block; the filters then
                        // restart for the next block.
                        m_r[i_cof] = (m_f1[i_cof] * m_f1[i_cof]) + (m_f2[i_cof] * m_f2[i_cof]) - m_c[i_cof] * m_f1[i_cof] * m_f2[i_cof];
                        m_f1[i_cof] = 0;
                        m_f2[i_cof] = 0;
                    }

                    // Strongest of the four row tones.
                    int bMax1 = 0;
                    for (int i_cof = 1; i_cof < 4; i_cof++)
                        if (m_r[i_cof] > m_r[bMax1])
                            bMax1 = i_cof;

                    // Strongest of the four column tones.
                    int bMax2 = 4;
                    for (int i_cof = 5; i_cof < 8; i_cof++)
                        if (m_r[i_cof] > m_r[bMax2])
                            bMax2 = i_cof;

                    bool gotTone = false;
                    // Both groups must pass the absolute power floor. The weaker tone may be down
                    // to 0.398 of a stronger column tone, or 0.158 of a stronger row tone.
                    if (m_r[bMax1] >= 400000 && m_r[bMax2] >= 400000)
                    {
                        gotTone = true;
                        // bRank2 gets the index of whichever peak is stronger, and the 1%
                        // extra-tone limit below is based on it.
                        int bRank2;
                        if (m_r[bMax2] > m_r[bMax1])
                        {
                            bRank2 = bMax2;
                            if (m_r[bMax1] < m_r[bMax2] * 0.398)
                                gotTone = false;
                        }
                        else
                        {
                            bRank2 = bMax1;
                            if (m_r[bMax2] < m_r[bMax1] * 0.158)
                                gotTone = false;
                        }

                        // More than two tones above 1% of the stronger peak counts as noise or
                        // speech, not a digit.
                        double L = m_r[bRank2] * 0.01; // Twist
                        int L_Count = 0;
                        for (int i_cof = 0; i_cof < 8; i_cof++)
                            if (m_r[i_cof] > L)
                                L_Count++;
                        if (L_Count > 2)
                            gotTone = false;

                        if (gotTone)
                        {
                            char letter = ' ';
                            // Row index * 4 + column index, where columns are 4 to 7, so '1' =
                            // 0*4+4 and 'D' = 3*4+7 = 19.
                            switch (bMax1 * 4 + bMax2)
                            {
                                case 4: letter = '1'; break;
                                case 5: letter = '2'; break;
                                case 6: letter = '3'; break;
                                case 7: letter = 'A'; break;
                                case 8: letter = '4'; break;
                                case 9: letter = '5'; break;
                                case 10: letter = '6'; break;
                                case 11: letter = 'B'; break;
                                case 12: letter = '7'; break;
                                case 13: letter = '8'; break;
                                case 14: letter = '9'; break;
                                case 15: letter = 'C'; break;
                                case 16: letter = '*'; break;
                                case 17: letter = '0'; break;
                                case 18: letter = '#'; break;
                                case 19: letter = 'D'; break;
                                default:
                                    gotTone = false;
                                    break;
                            }
                            if (gotTone)
                            {
                                // A digit held over several blocks is reported once; it repeats
                                // only after a gap resets the state.
                                if (letter != m_dtmfData)
                                {
                                    m_dtmfData = letter;
                                    m_dtmfDetected = true;
                                    res += m_dtmfData;
                                }
                            }
                        }
                    }

                    // A block without a valid tone ends a held digit, so the next press is
                    // reported again. The filters are cleared as well.
                    if (m_dtmfDetected && !gotTone)
                    {
                        m_dtmfDetected = false;
                        m_dtmfData = ' ';
                        m_sampleProcessed = 0;
                        initInternal_DMR();
                    }
                }
            }
            return res;
        }

        #endregion

        #region mode: pcm

        /// <summary>
        /// Allocated in Reset so the buffer size follows the block length set by Init.
        /// </summary>
        void initInternal_PCM()
        {
            m_samples = new short[m_sampleCount];
        }

        /// <summary>
        /// Fills m_samples until a block is full, then measures each tone over that block with
        /// calculateGoertzel and compares it to a fixed threshold. Unlike DMR mode, it applies no
        /// relative twist check.
        /// </summary>
        string decode_PCM(byte[] data)
        {
            string res = String.Empty;
            int offset = 0;
            int off = 0;
            while (offset < data.Length)
            {
                short n = (short)((data[offset + 1] << 8) | (data[offset]));
                m_samples[m_sampleProcessed] = n;
                m_sampleProcessed++;
                // Each full block is tested on its own; exactly one row tone and one column tone
                // must exceed the threshold.
                if (m_sampleProcessed == m_sampleCount)
                {
                    m_sampleProcessed = 0;
                    for (int i = 0; i < C_FCOUNT; i++)
                        m_tests[i] = calculateGoertzel(m_samples, C_FREQUENCES[i], m_sampleRate);

                    // m1 ends up as the only row bin above the threshold; a second one sets it to
                    // -1 and the block is rejected.
                    int m1 = -1;
                    for (int i = 0; i < C_FCOUNT / 2; i++)
                        if (m_tests[i] > 500000000000)
                        {
                            if (m1 < 0)
                                m1 = i;
                            else
                            {
                                m1 = -1;
                                break;
                            }
                        }

                    // Same single-peak rule for the column bins 4–7.
                    int m2 = -1;
                    for (int i = C_FCOUNT / 2; i < C_FCOUNT; i++)
                        if (m_tests[i] > 500000000000)
                        {
                            if (m2 < 0)
                                m2 = i;
                            else
                            {
                                m2 = -1;
                                break;
                            }
                        }

                    // Row 1 (770 Hz) with column 5 (1336 Hz) gives 1*4+5 = 9, which is '5'. Every
                    // valid pair maps into 4–19.
                    if (m1 >= 0 && m2 >= 0)
                    {
                        char let = ' ';
                        switch (m1 * 4 + m2)
                        {
                            case 4: let = '1'; break;
                            case 5: let = '2'; break;
                            case 6: let = '3'; break;
                            case 7: let = 'A'; break;
                            case 8: let = '4'; break;
                            case 9: let = '5'; break;
                            case 10: let = '6'; break;
                            case 11: let = 'B'; break;
                            case 12: let = '7'; break;
                            case 13: let = '8'; break;
                            case 14: let = '9'; break;
                            case 15: let = 'C'; break;
                            case 16: let = '*'; break;
                            case 17: let = '0'; break;
                            case 18: let = '#'; break;
                            case 19: let = 'D'; break;
                            default: break;
                        }
                        // The same held digit is not reported again until a block without a tone
                        // clears the state.
                        if (m_dtmfDetected == false || m_dtmfData != let)
                        {
                            m_dtmfDetected = true;
                            m_dtmfData = let;
                            res += m_dtmfData;
                        }
                    }
                    else
                    {
                        // Any block without exactly one row and one column releases the held
                        // digit.
                        m_dtmfDetected = false;
                        m_dtmfData = ' ';
                    }
                }
                offset += 2;
                off++;
            }
            return res;
        }

        /// <summary>
        /// Goertzel power at one frequency over the whole array.
        /// </summary>
        public double calculateGoertzel(short[] samples, double frequency, int samplerate)
        {
            // Q1 and Q2 hold the last two filter outputs; both start at zero for each call.
            double Q1 = 0;
            double Q2 = 0;
            var coef = 2 * Math.Cos((2 * Math.PI * frequency) / samplerate);

            for (int index = 0; index < samples.Length; index++)
            {
                double Q0 = coef * Q1 - Q2 + samples[index];
                Q2 = Q1;
                Q1 = Q0;
            }
            // Squared magnitude at the frequency. It grows with the square of both amplitude and
            // block length, so a fixed threshold means a different tone level at other block
            // lengths.
            double result = Q1 * Q1 + Q2 * Q2 - Q1 * Q2 * coef;
            return result;
        }

        #endregion

        #region mode: ext

        /// <summary>
        /// The detector's sample frequency is set before its Init.
        /// </summary>
        void initInternal_EXT()
        {
            m_detectorExt = new DTMFDetector();
            m_detectorExt.SampleFrequency = m_sampleRate;
            m_detectorExt.Init();
        }

        /// <summary>
        /// Joins every tone the detector reports for this buffer, in order. The detector keeps its
        /// own state between calls, so the block counter and held-digit fields are not used here.
        /// </summary>
        string decode_EXT(byte[] data)
        {
            string res = String.Empty;
            IList<DTMFDetectorTone> tones = m_detectorExt.Detect(data);
            foreach (DTMFDetectorTone tone in tones)
                res += tone.Tone;
            return res;
        }

        #endregion
    }
}
