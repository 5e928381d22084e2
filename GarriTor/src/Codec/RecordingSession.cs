/*
 * Encodes 16-bit little-endian PCM audio into packed output through three entry paths. Open
 * encodes one file into another, ReadFrame encodes a whole stream into a returned array, and
 * ProcessChunk takes input in pieces and returns whatever encoded bytes are ready. Every path
 * starts in SetupEncoder, which builds the codec state, tables, packet decoder and stream window
 * and queues three header frames. The header packets are drained first; then samples are converted
 * to floats, committed, analyzed block by block, and each flushed packet is packed and emitted
 * until the session flag marks the end. All paths share propsIO, so interleaved calls on one
 * instance would mix their buffers, and errors inside the encode loops are appended to ErrorLog
 * instead of being rethrown.
 */
using System;
using System.IO;

namespace Codec
{
    internal sealed class RecordingSession
    {
        /// <summary>
        /// Number of sample frames per block handed to the coefficient tables; the constructor
        /// copies it into propsIO.Port, so one stereo block covers 1024 × 4 = 4096 bytes.
        /// </summary>
        internal const                   int                             BufferSize          = 1024;
        /// <summary>
        /// Capacity in bytes of both the pending input buffer propsIO.Payload and the output buffer
        /// sendBuf.
        /// </summary>
        internal const                   int                             MaxBufferLength     = 20000;
        /// <summary>
        /// Defaults used until Start supplies a sample rate and channel count.
        /// </summary>
        internal const                   int                             DefaultSampleRate   = 44100;
        internal const                   int                             ChannelCount        = 2;

        /// <summary>
        /// Receives header and audio frames through WriteBlock and yields packed units into
        /// propsIO.Session through PackPacket and PackHeader.
        /// </summary>
        private                          StreamWindow                    streamWindow;
        /// <summary>
        /// Reused frame that FlushPacket fills on each pass before it goes to streamWindow.
        /// </summary>
        private                          FrameInfo                       packet;
        private                          ByteChunkList                   comments;
        private                          CoefficientTables               coefficients;
        private                          PacketDecoder                   packetDecoder;

        /// <summary>
        /// Scratch space for one block of raw PCM bytes before they are converted to floats.
        /// </summary>
        private                     byte[]                          buffer;
        private                     System.IO.Stream                input;
        private                     System.IO.Stream                output;

        private                     int                             bitRate;
        /// <summary>
        /// Set only by SetupEncoder and cleared by Start; EncodeBuffered checks it so that setup
        /// and header output happen once per run of ProcessChunk calls.
        /// </summary>
        private                     bool                            isOutputInit;
        /// <summary>
        /// Accumulates encoded bytes for ReadFrame and ProcessChunk; propsIO.Tag is its fill count.
        /// </summary>
        private                     byte[]                          sendBuf;
        /// <summary>
        /// Bytes of propsIO.Payload already consumed by EncodeBuffered; ProcessChunk discards them
        /// at the start of its next call.
        /// </summary>
        private                     int                             readOffset;
        /// <summary>
        /// Bytes currently held in propsIO.Payload, consumed or not.
        /// </summary>
        private                     int                             sendDataLength;
        /// <summary>
        /// Set by EncodeBuffered when a read after end of input yields no bytes.
        /// </summary>
        public                      bool                            IsFinished;
        /// <summary>
        /// Set when ProcessChunk receives null, which lets EncodeBuffered take a short final block
        /// instead of waiting for more data.
        /// </summary>
        private                     bool                            endOfInput;
        /// <summary>
        /// Reset at the start of each entry method and then only appended to, so it holds the
        /// progress and error text of the latest call.
        /// </summary>
        public                      string                          ErrorLog;
        private                     FilterConfig.ReaderWriterState  propsIO;

        /// <summary>
        /// Applies a new sample rate and channel count and clears isOutputInit, so the next
        /// ProcessChunk call rebuilds the encoder and emits fresh headers before any audio.
        /// </summary>
        public void                 Start                           (int sampleRate, int channel)
        {
            bitRate             = sampleRate;
            propsIO.Count       = channel;
            IsFinished          = false;
            isOutputInit        = false;
        }

        /// <summary>
        /// Encodes everything readable from fileStream in one call and returns the encoded bytes,
        /// or null when nothing was packed. Mark is set to 1, so EncodeStream closes the
        /// BinaryReader at the end, which also closes the given stream.
        /// </summary>
        public byte[]               ReadFrame                       (System.IO.Stream fileStream)
        {
            byte[]          sendData;
            propsIO.Mark        = 1;
            propsIO.Tag         = 0;
            readOffset          = 0;
            ErrorLog            = GarriTor.Rtp.Jitter.InterArrivalJitter.LookupString(typeof(DebugHelper), 1172516009, 0L, 5);
            propsIO.Reader      = new System.IO.BinaryReader(fileStream);
            EncodeStream();
            sendData            = new byte[propsIO.Tag];
            if (propsIO.Tag == 0)
                return null;
            Array.Copy(sendBuf, sendData, propsIO.Tag);
            return sendData;
        }

        /// <summary>
        /// Appends inEx to the pending input, encodes as many whole blocks as are available and
        /// returns the bytes packed during this call, or null if none. Passing null marks the end
        /// of input, so the final partial block and the closing packets are produced.
        /// </summary>
        public byte[]               ProcessChunk                    (byte[] inEx)
        {
            byte[]          sendData;
            propsIO.Mark        = 0;
            ErrorLog            = GarriTor.Rtp.Jitter.InterArrivalJitter.LookupString(typeof(DescriptorTypes.Descriptor), 1172516014, 3L, 2);
            // Drops bytes consumed by the previous call by sliding the unread tail to the front;
            // for example 5000 held with 4096 consumed moves 904 bytes to index 0 and leaves
            // sendDataLength at 904.
            if (readOffset > 0)
            {
                sendDataLength     -= readOffset;
                Array.Copy(propsIO.Payload, readOffset, propsIO.Payload, 0, sendDataLength);
            }
            if (inEx != null)
            {
                // Bytes that do not fit into the 20000-byte Payload are cut off; the else branch
                // copies only the free space and marks the buffer full.
                if (inEx.Length <= propsIO.Payload.Length - sendDataLength)
                {
                    Array.Copy(inEx, 0, propsIO.Payload, sendDataLength, inEx.Length);
                    sendDataLength += inEx.Length;
                }
                else
                {
                    Array.Copy(inEx, 0, propsIO.Payload, sendDataLength, propsIO.Payload.Length - sendDataLength);
                    sendDataLength  = propsIO.Payload.Length;
                }
                endOfInput      = false;
            }
            else
            {
                endOfInput      = true;
            }
            // Output count and read position restart here, because the output of earlier calls has
            // already been returned.
            propsIO.Tag         = 0;
            readOffset          = 0;
            EncodeBuffered();
            sendData            = new byte[propsIO.Tag];
            if (propsIO.Tag == 0)
                return null;
            Array.Copy(sendBuf, sendData, propsIO.Tag);
            return sendData;
        }

        /// <summary>
        /// fileName[0] is the input path and fileName[1] the output path; the output file is
        /// created or truncated before the input is opened. EncodeFile writes straight to that file
        /// rather than into sendBuf.
        /// </summary>
        public void                 Open                            (string[] fileName)
        {
            propsIO.Mark        = 1;
            propsIO.Names       = fileName;
            ErrorLog            = GarriTor.Rtp.Jitter.InterArrivalJitter.LookupString(typeof(FrameContext2), 1172516013, 10L, 1);
            output              = new FileStream(propsIO.Names[1], FileMode.Create,
                                  FileAccess.Write);
            propsIO.Writer      = new System.IO.BinaryWriter(output);
            input               = new System.IO.FileStream(propsIO.Names[0], FileMode.Open,
                                  FileAccess.Read);
            propsIO.Reader      = new System.IO.BinaryReader(input);
            EncodeFile();
        }

        /// <summary>
        /// Builds a fresh encoder for the current Count and bitRate, queues the three header frames
        /// into a new streamWindow and creates the Session that receives packed data. It either
        /// returns true or throws when codec or table initialization fails.
        /// </summary>
        private bool                SetupEncoder                    ()
        {
            FrameInfo                       header;
            FrameInfo                       comment;
            FrameInfo                       codebook;
            Random                          random;

            propsIO.State        = new ChannelState();
            propsIO.Codec        = new WriterState();
            // Failure throws instead of returning false; EncodeStream and EncodeFile call this
            // outside their try blocks, so the exception reaches their callers.
            if (!propsIO.Codec.Initialize(propsIO.State, propsIO.Count, bitRate, 0.1f))
                throw new Exception(ErrorResource.ObjectFactory.LookupString(3, null, 829377621, null));

            comments             = new ByteChunkList();
            comments.AppendFormatted(GarriTor.Rtsp.RTSPManager.LookupString(920999818, 4, 7L, 25), TypeBuilder.LookupString(1105746884, 4, typeof(GarriTor.MP4Toolkit.HintMediaHeaderBox), null));

            coefficients         = new CoefficientTables();
            if (!coefficients.Initialize(propsIO.State))
                throw new Exception(GarriTor.MP4Toolkit.VisualSampleEntry.LookupString(null, 7, 724299734));

            packetDecoder        = new PacketDecoder(coefficients);
            random               = new Random();
            // The stream window is seeded with a random value from 0 to 255 on every setup.
            streamWindow         = new StreamWindow(random.Next(256));
            ErrorLog             = ErrorLog + GarriTor.Rtp.Jitter.InterArrivalJitter.LookupString(typeof(GarriTor.MP4Toolkit.Box), 1172515052, 15L, 0);

            header               = new FrameInfo();
            comment              = new FrameInfo();
            codebook             = new FrameInfo();
            // WriteHeaders fills the three frames from the comment list; they reach streamWindow
            // in this order, ahead of any audio packet.
            coefficients.WriteHeaders(comments, header, comment, codebook);
            streamWindow.WriteBlock(header);
            streamWindow.WriteBlock(comment);
            streamWindow.WriteBlock(codebook);

            // Session is replaced on every setup, so no packed data from an earlier run carries
            // over.
            propsIO.Session      = new Checksum();
            packet               = new FrameInfo();
            isOutputInit         = true;
            return true;
        }

        /// <summary>
        /// Encodes from propsIO.Payload for ProcessChunk. The first call after Start sets up the
        /// encoder and copies all header packets into sendBuf; every call then consumes whole
        /// blocks and leaves a short tail for the next call unless endOfInput is set.
        /// </summary>
        private void                EncodeBuffered                  ()
        {
            bool                        eos                     = false;
            int                         bytesRead;
            int                         multiplyFactor;
            int                         i;
            float[][]                   samples;

            if (!isOutputInit)
            {
                if (!SetupEncoder())
                    return;
                streamWindow.MaxValue = 1;
                // This loop ends only when PackPacket reports nothing more to pack; eos stays
                // false here.
                while (!eos)
                {
                    if (!streamWindow.PackPacket(propsIO.Session))
                    {
                        ErrorLog = ErrorLog + Cursor.LookupString(typeof(PipelineState), 0, typeof(GarriTor.Rtsp.Transport), 512649117);
                        break;
                    }
                    // Each packed unit is copied as Bytes followed by Extra, and Tag advances past
                    // both.
                    Array.Copy(propsIO.Session.Bytes, 0, sendBuf, propsIO.Tag, propsIO.Session.Length);
                    propsIO.Tag = propsIO.Tag + propsIO.Session.Length;
                    Array.Copy(propsIO.Session.Extra, 0, sendBuf, propsIO.Tag, propsIO.Session.ExtraLength);
                    propsIO.Tag = propsIO.Tag + propsIO.Session.ExtraLength;
                }
            }

            try
            {
                while (!eos)
                {
                    bytesRead       = 0;
                    // Bytes per frame: two per channel, since each sample is 16-bit.
                    multiplyFactor  = propsIO.State.Offset * 2;
                    // Example: stereo with Port 1024 needs 4096 unread bytes; with only 3000 the
                    // loop stops and waits for the next chunk, unless endOfInput is set, when all
                    // 3000 bytes become 750 frames.
                    if (sendDataLength - readOffset >= propsIO.Port * multiplyFactor)
                    {
                        bytesRead   = propsIO.Port * multiplyFactor;
                    }
                    else if (endOfInput)
                    {
                        bytesRead   = sendDataLength - readOffset;
                    }
                    else
                    {
                        break;
                    }
                    Array.Copy(propsIO.Payload, readOffset, buffer, 0, bytesRead);
                    readOffset     += bytesRead;

                    // Zero bytes only occur after input has ended and everything has been read;
                    // committing zero samples starts the final flush, and IsFinished tells the
                    // caller the stream is done.
                    if (bytesRead == 0)
                    {
                        coefficients.CommitSamples(0);
                        IsFinished  = true;
                    }
                    else
                    {
                        samples     = (float[][])coefficients.GetBuffer(propsIO.Port);
                        for (i = 0; i < bytesRead / multiplyFactor; i++)
                        {
                            // Rebuilds a little-endian signed 16-bit sample and scales it to
                            // −1..1: bytes 0x00,0x80 give −32768 and −1.0, bytes 0xFF,0x7F give
                            // 32767 and about 0.99997. The second channel is read from the next
                            // two bytes only when the state has more than one channel.
                            samples[0][coefficients.SampleOffset + i] = (short)(buffer[i * multiplyFactor + 1] << 8 | 255 & buffer[i * multiplyFactor]) / 32768f;
                            if (propsIO.State.Offset > 1)
                                samples[1][coefficients.SampleOffset + i] = (short)(buffer[i * multiplyFactor + 3] << 8 | 255 & buffer[i * multiplyFactor + 2]) / 32768f;
                        }
                        // i now equals the number of frames converted in this block.
                        coefficients.CommitSamples(i);
                    }

                    // Each ready block is analyzed and encoded; FlushPacket may then yield several
                    // packets, each written to the window and packed as soon as a unit is
                    // complete.
                    while (packetDecoder.ReadBlock(coefficients))
                    {
                        packetDecoder.Analyze(null);
                        packetDecoder.DecodePacket();
                        while (coefficients.FlushPacket(packet))
                        {
                            streamWindow.WriteBlock(packet);
                            while (!eos)
                            {
                                if (!streamWindow.PackHeader(propsIO.Session))
                                    break;
                                Array.Copy(propsIO.Session.Bytes, 0, sendBuf, propsIO.Tag, propsIO.Session.Length);
                                propsIO.Tag = propsIO.Tag + propsIO.Session.Length;
                                Array.Copy(propsIO.Session.Extra, 0, sendBuf, propsIO.Tag, propsIO.Session.ExtraLength);
                                propsIO.Tag = propsIO.Tag + propsIO.Session.ExtraLength;
                                // A positive flag marks the last unit; eos then ends every loop in
                                // this method.
                                if (propsIO.Session.GetFlag() > 0)
                                    eos = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors reach the caller only through ErrorLog; bytes already gathered in sendBuf
                // are still returned by ProcessChunk.
                ErrorLog = ErrorLog + GarriTor.MP4Toolkit.VisualSampleEntry.LookupString(null, 3, 724298634) + e.Message;
            }
        }

        /// <summary>
        /// Whole-stream encode for ReadFrame: setup, all header packets, then blocks read directly
        /// from propsIO.Reader until the end flag, with everything appended to sendBuf. Unlike
        /// EncodeBuffered it sets up on every call and never waits for more input.
        /// </summary>
        private void                EncodeStream                    ()
        {
            bool                        eos;
            int                         bytesRead;
            int                         multiplyFactor;
            int                         i;
            float[][]                   samples;

            if (!SetupEncoder())
                return;
            streamWindow.MaxValue = 255;
            eos                   = false;
            try
            {
                while (!eos)
                {
                    if (!streamWindow.PackPacket(propsIO.Session))
                    {
                        ErrorLog = ErrorLog + Cursor.LookupString(typeof(ValueKind), 1, typeof(HeaderEntry), 512649116);
                        break;
                    }
                    Array.Copy(propsIO.Session.Bytes, 0, sendBuf, propsIO.Tag, propsIO.Session.Length);
                    propsIO.Tag = propsIO.Tag + propsIO.Session.Length;
                    Array.Copy(propsIO.Session.Extra, 0, sendBuf, propsIO.Tag, propsIO.Session.ExtraLength);
                    propsIO.Tag = propsIO.Tag + propsIO.Session.ExtraLength;
                }

                while (!eos)
                {
                    multiplyFactor  = propsIO.State.Offset * 2;
                    // A short read is converted only as far as whole frames go, and leftover bytes
                    // of a partial frame are not converted; a read of zero commits zero samples,
                    // which leads to the last packet and the eos flag.
                    bytesRead       = propsIO.Reader.Read(buffer, 0, propsIO.Port * multiplyFactor);

                    if (bytesRead == 0)
                    {
                        coefficients.CommitSamples(0);
                    }
                    else
                    {
                        samples     = (float[][])coefficients.GetBuffer(propsIO.Port);
                        for (i = 0; i < bytesRead / multiplyFactor; i++)
                        {
                            samples[0][coefficients.SampleOffset + i] = (short)(buffer[i * multiplyFactor + 1] << 8 | 255 & buffer[i * multiplyFactor]) / 32768f;
                            if (propsIO.State.Offset > 1)
                                samples[1][coefficients.SampleOffset + i] = (short)(buffer[i * multiplyFactor + 3] << 8 | 255 & buffer[i * multiplyFactor + 2]) / 32768f;
                        }
                        coefficients.CommitSamples(i);
                    }

                    while (packetDecoder.ReadBlock(coefficients))
                    {
                        packetDecoder.Analyze(null);
                        packetDecoder.DecodePacket();
                        while (coefficients.FlushPacket(packet))
                        {
                            streamWindow.WriteBlock(packet);
                            while (!eos)
                            {
                                if (!streamWindow.PackHeader(propsIO.Session))
                                    break;
                                Array.Copy(propsIO.Session.Bytes, 0, sendBuf, propsIO.Tag, propsIO.Session.Length);
                                propsIO.Tag = propsIO.Tag + propsIO.Session.Length;
                                Array.Copy(propsIO.Session.Extra, 0, sendBuf, propsIO.Tag, propsIO.Session.ExtraLength);
                                propsIO.Tag = propsIO.Tag + propsIO.Session.ExtraLength;
                                if (propsIO.Session.GetFlag() > 0)
                                    eos = true;
                            }
                        }
                    }
                }

                // The reader is closed only when Mark is 1, which ReadFrame sets before calling
                // this method.
                if (propsIO.Mark == 1)
                    propsIO.Reader.Close();
                ErrorLog += GarriTor.Rtp.Jitter.InterArrivalJitter.LookupString(typeof(BlockGroup2), 1172515066, 13L, 8);
            }
            catch (Exception e)
            {
                ErrorLog = ErrorLog + GarriTor.MP4Toolkit.VisualSampleEntry.LookupString(null, 7, 724298638) + e.Message;
            }
        }

        /// <summary>
        /// File-to-file encode for Open: it works like EncodeStream but first skips the input up to
        /// a two-byte marker and writes every packed unit straight to propsIO.Writer.
        /// </summary>
        private void                EncodeFile                      ()
        {
            bool                        eos;
            bool                        found;
            byte[]                      header;
            int                         tries;
            int                         bytesRead;
            int                         multiplyFactor;
            int                         i;
            float[][]                   samples;

            if (!SetupEncoder())
                return;
            streamWindow.MaxValue = 255;
            eos                   = false;
            try
            {
                if (propsIO.Mark == 1)
                {
                    // Reads two bytes at a time, up to 30 tries, until they match the marker, then
                    // reads the next six bytes; without a match it logs and returns before any
                    // packet is written.
                    header          = new byte[6];
                    found           = false;
                    for (tries = 0; tries < 30; tries++)
                    {
                        propsIO.Reader.Read(header, 0, 2);
                        if (header[0] == 100 && header[1] == 97)
                        {
                            found   = true;
                            propsIO.Reader.Read(header, 0, 6);
                            break;
                        }
                    }
                    if (!found)
                    {
                        ErrorLog = ErrorLog + GarriTor.Rtsp.RTSPManager.LookupString(920999920, 4, 1L, 0);
                        return;
                    }
                }

                while (!eos)
                {
                    if (!streamWindow.PackPacket(propsIO.Session))
                    {
                        ErrorLog = ErrorLog + Cursor.LookupString(typeof(ChunkBuffer), 1, typeof(GarriTor.Rtsp.PublicHeader), 512649116);
                        break;
                    }
                    // Header packets go to the output file in the same Bytes-then-Extra order used
                    // for sendBuf.
                    propsIO.Writer.Write(propsIO.Session.Bytes, 0, propsIO.Session.Length);
                    propsIO.Writer.Write(propsIO.Session.Extra, 0, propsIO.Session.ExtraLength);
                }

                while (!eos)
                {
                    multiplyFactor  = propsIO.State.Offset * 2;
                    bytesRead       = propsIO.Reader.Read(buffer, 0, propsIO.Port * multiplyFactor);

                    if (bytesRead == 0)
                    {
                        coefficients.CommitSamples(0);
                    }
                    else
                    {
                        samples     = (float[][])coefficients.GetBuffer(propsIO.Port);
                        for (i = 0; i < bytesRead / multiplyFactor; i++)
                        {
                            samples[0][coefficients.SampleOffset + i] = (short)(buffer[i * multiplyFactor + 1] << 8 | 255 & buffer[i * multiplyFactor]) / 32768f;
                            if (propsIO.State.Offset > 1)
                                samples[1][coefficients.SampleOffset + i] = (short)(buffer[i * multiplyFactor + 3] << 8 | 255 & buffer[i * multiplyFactor + 2]) / 32768f;
                        }
                        coefficients.CommitSamples(i);
                    }

                    while (packetDecoder.ReadBlock(coefficients))
                    {
                        packetDecoder.Analyze(null);
                        packetDecoder.DecodePacket();
                        while (coefficients.FlushPacket(packet))
                        {
                            streamWindow.WriteBlock(packet);
                            while (!eos)
                            {
                                if (!streamWindow.PackHeader(propsIO.Session))
                                    break;
                                propsIO.Writer.Write(propsIO.Session.Bytes, 0, propsIO.Session.Length);
                                propsIO.Writer.Write(propsIO.Session.Extra, 0, propsIO.Session.ExtraLength);
                                if (propsIO.Session.GetFlag() > 0)
                                    eos = true;
                            }
                        }
                    }
                }

                if (propsIO.Mark == 1)
                    propsIO.Reader.Close();
                // Closing output flushes the FileStream so the written data lands in the file.
                output.Close();
                ErrorLog += GarriTor.Rtp.Jitter.InterArrivalJitter.LookupString(typeof(ChunkBuffer), 1172515059, 11L, 1);
            }
            catch (Exception e)
            {
                ErrorLog = ErrorLog + GarriTor.MP4Toolkit.VisualSampleEntry.LookupString(null, 2, 724298635) + e.Message;
            }
        }

        /// <summary>
        /// Sets the defaults used when Start is not called: 1024-frame blocks, 44100, two channels,
        /// and 20000-byte input and output buffers; buffer's 4140 bytes hold one 4096-byte stereo
        /// block.
        /// </summary>
        public RecordingSession()
        {
            propsIO             = new FilterConfig.ReaderWriterState();
            propsIO.Port        = BufferSize;
            buffer              = new byte[4140];
            bitRate             = DefaultSampleRate;
            propsIO.Count       = ChannelCount;
            propsIO.Payload     = new byte[MaxBufferLength];
            sendBuf             = new byte[MaxBufferLength];
        }

        /// <summary>
        /// Returns the bytes as uppercase hex pairs separated by hyphens, as BitConverter.ToString
        /// formats them; for example {0x1A, 0x2B} gives "1A-2B".
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static string      BytesToHex                      (byte[] data, char first, char second)
        {
            return BitConverter.ToString(data);
        }
    }
}
