/*
 * Writes audio and video packets as tags of an FLV file on a stream. The caller adds tracks first;
 * Init then writes the file header and an onMetaData script tag built from the track descriptors.
 * WriteTrack sends each packet, by content type, to an audio or video builder. The builder
 * assembles one tag in the shared tagBuffer and writes it followed by its previous-tag size. H.264
 * config packets become a decoder configuration record, and other H.264 packets turn
 * start-code-delimited NAL units into length-prefixed ones. When seekable, EndTrack on a video
 * track seeks back and rewrites the script tag with the summed video duration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using GarriTor.Container.FLV;
using System.Runtime.CompilerServices;

namespace GarriTor.Container
{
    public class FlvWriter : IWriter, IDisposable
    {
        /// <summary>
        /// Entries of the onMetaData array; Init fills them from the tracks, and EndTrack replaces
        /// the duration before the script tag is rewritten.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Dictionary<string, object>	metaData;

        /// <summary>
        /// Scratch space where each audio or video tag is assembled before a single write; every
        /// tag, trailing size included, must fit in its 204,800 bytes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly byte[]						tagBuffer;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<TrackInfo>				tracks;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool									disposed;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FlvHeader							header;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private BinaryWriter							outputBinaryWriter;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Stream outputFileStream;

        /// <summary>
        /// Stream position where the script tag begins, recorded by Init only when IsSeekable is
        /// true, so EndTrack can overwrite that tag in place.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long                				scriptOffset;

        /// <summary>
        /// Write position inside tagBuffer; each tag builder resets it to zero, so once a tag is
        /// complete it equals that tag's length so far.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint								tagIndex;

        /// <summary>
        /// Running sum in seconds of the Duration of every video packet written, used as the
        /// metadata duration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double								videoTrackDuration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool _isSeekable;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool _compatibilityMode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FlvWriter() {
            tracks = new List<TrackInfo>();
            metaData = new Dictionary<string, object>();
            // IsSeekable starts true, so unless the caller clears it before Init, Init records the
            // script offset and EndTrack rewrites the duration.
            IsSeekable = true;
            tagBuffer = new byte[1024 * 200];
            tagIndex = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~FlvWriter() {
            // From the finalizer only the disposed flag is set; the stream and writer are not
            // closed.
            Dispose(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose(Boolean disposing) {
            if(!disposed) {
                if (disposing) {
                    Close();
                    tracks.Clear();
                }
                disposed = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WriteVideoTrack(TrackInfo track, MediaBuffer<byte> mediaPack, Boolean isKeyFrame) {
            // The buffer is shared, so each call starts a fresh tag at offset zero.
            tagIndex = 0;
            videoTrackDuration += mediaPack.Duration.TotalSeconds;

            FlvHelper.Write(tagBuffer, ref tagIndex, (byte)9);
            // tagOffset0 marks the 24-bit data-size field, which holds the packet size for now and
            // is overwritten once the real body length is known.
            var tagOffset0 = tagIndex;
            FlvHelper.Write24(tagBuffer, ref tagIndex, mediaPack.Buffer.Count);
            // Shifting the milliseconds left by 8 puts their low 24 bits in the top three bytes of
            // the 32-bit value and leaves the lowest byte zero; a start time of 1.5 s gives 1500
            // << 8 = 384000. The zero 24-bit value after it is the stream ID.
            int ts = (int)(mediaPack.StartTime.TotalSeconds * 1000);
            FlvHelper.Write32(tagBuffer, ref tagIndex, ts << 8);
            FlvHelper.Write24(tagBuffer, ref tagIndex, 0);
            // tagOffset1 is where the body starts, so tagIndex - tagOffset1 later gives the data
            // size.
            var tagOffset1 = tagIndex;

            switch (track.Codec) {
                case Codec.H263:
                    // H.263 packets write nothing to the stream yet still report success.
                    break;

                case Codec.H264:
                    // The high nibble is the frame type: 1 for key frames and config packets, 2
                    // otherwise. The low nibble 7 is the AVC codec ID, so the byte is 0x17 or
                    // 0x27.
                    byte flvVideoCodecID = isKeyFrame || mediaPack.PackageType == PackageType.Config ? (byte)0x01 : (byte)0x02;
                    flvVideoCodecID <<= 4;
                    flvVideoCodecID |= 0x07;
                    FlvHelper.Write(tagBuffer, ref tagIndex, flvVideoCodecID);

                    // Packet type 0 carries the decoder configuration record and 1 carries coded
                    // NAL units; the three zero bytes written after it are the composition time
                    // offset.
                    byte avcPacketType = 1;
                    if (mediaPack.PackageType == PackageType.Config) avcPacketType = 0;

                    FlvHelper.Write(tagBuffer, ref tagIndex, avcPacketType);
                    FlvHelper.Write24(tagBuffer, ref tagIndex, 0);

                    if (avcPacketType == 0) {
                        // The SPS (type 7) and PPS (type 8) are each searched for from the start
                        // of the backing array.
                        byte[] sps = FindH264NalUnit(mediaPack.Buffer.Array, 0, 7, out _);
                        byte[] pps = FindH264NalUnit(mediaPack.Buffer.Array, 0, 8, out _);

                        // If either unit is missing, the method returns false before anything
                        // reaches the stream, and the partly built tag is discarded.
                        if (sps != null && pps != null) {
                            WriteAvcDecoderConfigurationData(tagBuffer, ref tagIndex, sps, pps);
                        }
                        else
                            return (false);
                    }
                    else {
                        int offset = 0;
                        while (offset < mediaPack.Buffer.Count) {
                            // Unit type 0 matches any NAL unit with a nonzero type. Each unit is
                            // written with a length prefix instead of its start code.
                            // The search goes on from the end of the unit just found.
                            byte[] nal = FindH264NalUnit(mediaPack.Buffer.Array, offset, 0, out offset);
                            // FindH264NalUnit returns null, with offset set to the array length,
                            // once no further unit is found.
                            if (nal == null) break;
                            FlvHelper.Write(tagBuffer, ref tagIndex, nal.Length);
                            FlvHelper.Write(tagBuffer, ref tagIndex, nal);
                        }
                    }
                    // Patches the data-size field with the body length; a config body of 5
                    // video-header bytes plus a 30-byte record gives 35.
                    FlvHelper.Write24(tagBuffer, ref tagOffset0, (int)(tagIndex - tagOffset1));

                    // The length of everything from the tag-type byte through the body follows the
                    // tag as its previous-tag size.
                    int data0Size = (int)tagIndex;
                    FlvHelper.Write(tagBuffer, ref tagIndex, data0Size);
                    WriteStream(tagBuffer, 0, tagIndex);
                    break;

                default:
                    break;
            }
            return (true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteAvcDecoderConfigurationData(byte[] buffer, ref uint index, byte[] sps, byte[] pps) {
            buffer[index++] = 1; // configurationVersion
            buffer[index++] = 0x42; // AVCProfileIndication
            buffer[index++] = 0xe0; // profile_compatibility
            buffer[index++] = 0x1e; // AVCLevelIndication
            // Only the low bits of these two bytes count: 0xFF gives a length size of 3 + 1 = 4
            // bytes, and 0xE1 gives one SPS.
            buffer[index++] = 0xff; // lengthSizeMinusOne
            buffer[index++] = 0xE1; // numOfSequenceParameterSets
            // Two-byte length, high byte first; a 300-byte SPS gives 0x01 then 0x2C.
            buffer[index++] = (byte)((sps.Length & 0xFF00) >> 8);
            buffer[index++] = (byte)((sps.Length & 0x00FF) >> 0);
            FlvHelper.Write(buffer, ref index, sps);
            buffer[index++] = 1; // numOfPictureParameterSets
            buffer[index++] = (byte)((pps.Length & 0xFF00) >> 8);
            buffer[index++] = (byte)((pps.Length & 0x00FF) >> 0);
            FlvHelper.Write(buffer, ref index, pps);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] FindH264NalUnit(byte[] buffer, int index, byte unitType, out int end) {
            // The bound leaves room to read the header byte at i + 3.
            for (int i = index; i < buffer.Length - 3; i++) {
                if (buffer[i] == 0 &&
                    buffer[i + 1] == 0 &&
                    buffer[i + 2] == 1) {
                    if ((buffer[i + 3] & 0x1F) == unitType || (unitType == 0 && ((buffer[i + 3] & 0x1F) != 0))) {
                        // Example: in 00 00 00 01 67 AA BB 00 00 01 68 the code is found at i = 1,
                        // where 0x67 has type 7. The next code is at j = 7, and byte 6 is not
                        // zero, so end = 7 and the result is 67 AA BB.
                        int j = i + 3;
                        Boolean	found = false;

                        for (; j < buffer.Length - 2; j++) {
                            if (buffer[j] == 0 &&
                                buffer[j + 1] == 0 &&
                                buffer[j + 2] == 1) {
                                found = true;
                                break;
                            }
                        }

                        end = buffer.Length;
                        if (found) {
                            // Stops before the next start code, and before the leading zero of a
                            // four-byte 00 00 00 01 code. Without a following start code, the
                            // unit runs to the end of the array.
                            if (buffer[j - 1] == 0) j--;
                            end = j;
                            var rv = new byte[j - i - 3];
                            Array.Copy(buffer, i + 3, rv, 0, j - i - 3);
                            return (rv);
                        }
                        else {
                            var rv = new byte[buffer.Length - i - 3];
                            Array.Copy(buffer, i + 3, rv, 0, buffer.Length - i - 3);
                            return (rv);
                        }
                    }
                }
            }
            end = buffer.Length;
            return (null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WriteAudioTrack(TrackInfo track, MediaBuffer<byte> mediaPack, Boolean isKeyFrame) {
            // Same layout as the video tag: type 8, a provisional size, the shifted millisecond
            // timestamp and a zero stream ID.
            tagIndex = 0;

            FlvHelper.Write(tagBuffer, ref tagIndex, (byte)8);
            var tagOffset0 = tagIndex;
            FlvHelper.Write24(tagBuffer, ref tagIndex, mediaPack.Buffer.Count);
            int ts = (int)(mediaPack.StartTime.TotalSeconds * 1000);
            FlvHelper.Write32(tagBuffer, ref tagIndex, ts << 8);
            FlvHelper.Write24(tagBuffer, ref tagIndex, 0);
            var tagOffset1 = tagIndex;

            switch (track.Codec) {
                case Codec.Aac:
                    // Builds 0xAF: format 10 in the high nibble plus the 44 kHz, 16-bit and stereo
                    // bits. These bits are fixed whatever the track's own rate or channel count.
                    byte flvAudioType = 0xA0;
                    flvAudioType |= 0x0C;
                    flvAudioType |= 0x2;
                    flvAudioType |= 0x1;
                    FlvHelper.Write(tagBuffer, ref tagIndex, flvAudioType);

                    // Type 0 marks a config packet sent as the AAC sequence header; type 1 marks a
                    // raw AAC frame.
                    byte aacPacketType = 1;
                    if (mediaPack.PackageType == PackageType.Config) aacPacketType = 0;
                    FlvHelper.Write(tagBuffer, ref tagIndex, aacPacketType);

                    FlvHelper.Write(tagBuffer, ref tagIndex, mediaPack.Buffer.ExtractArray());

                    FlvHelper.Write24(tagBuffer, ref tagOffset0, (int)(tagIndex - tagOffset1));

                    int data0Size = (int)(tagIndex);
                    FlvHelper.Write(tagBuffer, ref tagIndex, data0Size);
                    WriteStream(tagBuffer, 0, tagIndex);
                    break;

                case Codec.Mp3:
                default:
                    // The sound format (MP3, Speex, G.711 A-law or mu-law, else device specific),
                    // the rate code of 5.5, 11, 22 or 44 kHz, 16-bit samples, and mono or stereo.
                    var audio = track.Media as AudioTrackDescriptor;
                    var soundFormat = track.Codec == Codec.Mp3 ? FlvSoundFormats.Mp3 : track.Codec == Codec.SpeexNb || track.Codec == Codec.SpeexWb ? FlvSoundFormats.Speex : track.Codec == Codec.G711A ? FlvSoundFormats.G711A : track.Codec == Codec.G711U ? FlvSoundFormats.G711U : FlvSoundFormats.DeviceSpecificSound;
                    // Example: 16000 Hz is below 22050 but at least 11025, so rateCode is 1; 48000
                    // Hz gives 3 and 8000 Hz gives 0.
                    int rateCode = audio.SampleFrequency >= 44100 ? 3 : audio.SampleFrequency >= 22050 ? 2 : audio.SampleFrequency >= 11025 ? 1 : 0;
                    // 0x02 is the 16-bit sample flag, and the lowest bit is set for more than one
                    // channel.
                    FlvHelper.Write(tagBuffer, ref tagIndex, (byte)((int)soundFormat << 4 | rateCode << 2 | 0x02 | (audio.Channels > 1 ? 1 : 0)));
                    FlvHelper.Write(tagBuffer, ref tagIndex, mediaPack.Buffer.ExtractArray());
                    FlvHelper.Write24(tagBuffer, ref tagOffset0, (int)(tagIndex - tagOffset1));
                    FlvHelper.Write(tagBuffer, ref tagIndex, (int)tagIndex);
                    WriteStream(tagBuffer, 0, tagIndex);
                    break;
            }
            return (true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Close() {
            // The stream is closed before its BinaryWriter; both are null if Init never ran.
            if (outputFileStream != null) 
                outputFileStream.Close();
            if (outputBinaryWriter != null) 
                outputBinaryWriter.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteStream(byte[] buffer) {
            WriteStream(buffer, 0, buffer.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteStream(byte[] buffer, int offset, uint count) {
            WriteStream(buffer, offset, (int)count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteStream(byte[] buffer, int offset, int count) {
            outputBinaryWriter.Write(buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteByType(byte[] buffer, ref uint index, Object token) {
            // GetType on a null value throws, so every metadata value must be non-null. Only
            // String, Double and Boolean produce output, and those are the only types Init and
            // EndTrack store.
            var type = token.GetType();

            if (type == typeof(String)) { FlvHelper.WriteFlvString(buffer, ref index, (String)token); return; }
            if (type == typeof(Double)) { FlvHelper.WriteFlvDouble(buffer, ref index, (Double)token); return; }
            if (type == typeof(Boolean)) { FlvHelper.WriteFlvBool(buffer, ref index, (Boolean)token); return; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteKeyValue(byte[] buffer, ref uint index, KeyValuePair<String, Object> kvp) {
            FlvHelper.WriteArrayKeyFlvString(buffer, ref index, kvp.Key);
            WriteByType(buffer, ref index, kvp.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteEcmaArray(byte[] buffer, ref uint index, Dictionary<String, Object> ecma) {
            // Marker 8 opens an AMF0 ECMA array and is followed by its entry count; the closing
            // 24-bit value 9 is the object-end marker.
            FlvHelper.Write(buffer, ref index, (byte)8);
            FlvHelper.Write32(buffer, ref index, ecma.Count);
            foreach (var v in ecma) {
                WriteKeyValue(buffer, ref index, v);
            }
            FlvHelper.Write24(buffer, ref index, 9);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteScript() {
            // The whole script tag, metadata included, must fit in 10,000 bytes; tag type 18 marks
            // script data.
            var buffer = new byte[10000];
            uint index = 0;
            FlvHelper.Write(buffer, ref index, (byte)18);

            index += 3; // data size, written once the body is known
            FlvHelper.Write32(buffer, ref index, 0); // timestamps

            FlvHelper.Write24(buffer, ref index, 0); // stream id - always 0
            var idx0 = index;
            FlvHelper.WriteFlvString(buffer, ref index, "onMetaData");
            WriteEcmaArray(buffer, ref index, metaData);

            // Index 1 is the byte just after the tag type, where the skipped size field lies; the
            // size counts only the name and the array, from idx0 on.
            uint dataSizeIndex = 1;
            FlvHelper.Write24(buffer, ref dataSizeIndex, (int)(index - idx0));

            // The previous-tag size covers the whole tag from offset 0.
            var endPointer = (int)index;
            FlvHelper.Write32(buffer, ref index, endPointer);

            WriteStream(buffer, 0, index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackInfo AddTrack(TrackInfo track) {
            tracks.Add(track);
            // Track numbers are 1-based positions in the order tracks were added, so the third
            // track added gets 3.
            track.TrackNumber = tracks.Count;
            return (track);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndTrack(TrackInfo track) {
            // Only a video track triggers the rewrite, since videoTrackDuration counts video
            // packets alone. Init already stored a double under duration, so the rewritten tag
            // holds the same keys and value types as the one it overwrites.
            if (track.MediaContentType == MediaContentType.Video && IsSeekable) {
                var resumePosition = outputFileStream.Position;
                outputFileStream.Position = scriptOffset;
                metaData["duration"] = videoTrackDuration;
                WriteScript();
                // Writing resumes where the last tag ended.
                outputFileStream.Position = resumePosition;
            }
        }

        public Boolean IsSeekable {
            get { return (_isSeekable); }
            set { _isSeekable = value; }
        }

        public Boolean CompatibilityMode {
            get { return (_compatibilityMode); }
            set { _compatibilityMode = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean Init(String filename) {
            // FileMode.Create truncates an existing file of the same name.
            return (Init(new FileStream(filename, FileMode.Create)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean Init(Stream outputStream) {
            outputFileStream = outputStream;
            outputBinaryWriter = new BinaryWriter(outputFileStream);
            header = new FlvHeader();

            // Tracks must be added before Init, because the header flags and metadata come only
            // from the tracks present now. With several tracks of one kind, the last one's values
            // win.
            foreach (var t in tracks) {
                if (t.MediaContentType == MediaContentType.Audio) {
                    header.HasAudio = true;
                    metaData["audiodatarate"] = (t.Media as AudioTrackDescriptor).Bitrate / 1000d;
                    metaData["audiosamplerate"] = (double)(t.Media as AudioTrackDescriptor).SampleFrequency;
                    metaData["audiochannels"] = (double)(t.Media as AudioTrackDescriptor).Channels;
                }

                if (t.MediaContentType == MediaContentType.Video) {
                    header.HasVideo = true;
                    metaData["width"] = (double)(t.Media as VideoTrackDescriptor).Width;
                    metaData["height"] = (double)(t.Media as VideoTrackDescriptor).Height;
                    // The frame rate is truncated to an integer first, so 29.97 becomes 29.
                    metaData["framerate"] = (double)(int)(t.Media as VideoTrackDescriptor).Framerate;
                    metaData["videoframerate"] = (double)(int)(t.Media as VideoTrackDescriptor).Framerate;
                }
            }

            metaData["seekable"] = IsSeekable;
            // The duration starts at zero and is replaced by EndTrack.
            metaData["duration"] = (double)0;

            WriteStream(header.CompileBuffer());

            // The script tag's start is recorded right after the header so EndTrack can seek back
            // to it, which needs a stream that supports Position.
            if (IsSeekable) scriptOffset = outputFileStream.Position;
            WriteScript();
            return (true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WriteTrack(TrackInfo track, MediaBuffer<byte> inputBuffer) {
            // Packets whose content type is neither audio nor video write nothing, and the method
            // returns true in every case.
            switch (track.MediaContentType) {
                case MediaContentType.Audio: WriteAudioTrack(track, inputBuffer, inputBuffer.IsKeyFrame); break;
                case MediaContentType.Video: WriteVideoTrack(track, inputBuffer, inputBuffer.IsKeyFrame); break;
            }
            return (true);
        }
    }
}
