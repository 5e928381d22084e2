/*
 * Reads an FLV container from a local file or an HTTP stream and hands out its audio and video
 * tags one track at a time. Init parses the 9-byte header and takes the first tag as script
 * metadata. It then reads ahead to the first audio tag and the first video keyframe to describe
 * each track, and lets values from the metadata override what those tags give. Tags read while
 * searching for one track are kept, either in initialTagList or in another track's queue, so later
 * GetNextFrame calls still return them. Every tag read goes through GetNextTagData under a lock on
 * the input stream, and the Position setter holds the same lock while it rewinds and scans forward
 * to seek.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using GarriTor.Container.FLV;
using GarriTor.Helpers;

namespace GarriTor.Container
{
    public class FlvReader:IReader, IDisposable
    {
        /// <summary>
        /// Holds tags read before a track exists to take them, such as tags read while Init
        /// searches for the first audio tag. At the end of Init they are moved into track queues,
        /// and any that match no track are dropped.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<FlvTag> initialTagList;

        /// <summary>
        /// One container per track, in the order Init adds them, so a track's TrackNumber is its
        /// index here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<TrackContainer> trackList;

        /// <summary>
        /// Playback position in seconds, taken from the timestamp of the last tag read by
        /// GetNextTag(FlvTagType) or found by a seek.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double currentPosition;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool disposed;

        /// <summary>
        /// Status reported by GetTrackStatus for streams that cannot seek; GetNextTagData sets it
        /// to StreamEnd when a tag header comes up short.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private TrackStatus httpStreamingStatus;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private BinaryReader inputBinaryReader;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Stream inputFileStream;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isHttpStreaming;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isInitialized;

        /// <summary>
        /// First tag after the file header, parsed as script data; its ObjectValues supply the
        /// metadata that Init copies into the track descriptors.
        /// </summary>
        public FlvTag ScriptDataTag;

        /// <summary>
        /// Stream offset just past the script tag, recorded only for non-HTTP input; the Position
        /// setter rewinds here before scanning forward.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long scriptTagPosition;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int trackCount;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private WebClient webclient;

        #region Construction

        public FlvReader()
        {
            isInitialized = false;
            currentPosition = 0;
            trackList = new List<TrackContainer>();
            isHttpStreaming = false;
            initialTagList = new List<FlvTag>();
        }

        #endregion Construction

        #region IReader Members

        public List<TrackInfo> Tracks { get; private set; }

        #region Disposing

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public MediaBuffer<byte> GetNextFrame(TrackInfo track)
        {
            return GetNextFrame(track.TrackNumber);
        }

        public TrackStatus GetTrackStatus(TrackInfo trackInfo)
        {
            return GetTrackStatus(trackInfo.TrackNumber);
        }

        public bool Init(string fileName)
        {
            Stream inputStream = null;
            if (fileName.StartsWith("http://"))
            {
                isHttpStreaming = true;
                webclient = new WebClient {UseDefaultCredentials = true};
                webclient.Headers.Add(HttpRequestHeader.UserAgent,
                                      "Mozilla/4.0 (compatible; MSIE 9.0; NSPlayer/12.00.9200.16426; Coder)");

                try
                {
                    inputStream = webclient.OpenRead(fileName);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                inputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                isHttpStreaming = false;
            }
            // Parsing and track setup are shared with callers that pass a stream directly.
            return Init(inputStream);
        }

        /// <summary>
        /// Returns false when already initialized, on a short or invalid header, or when a needed
        /// first audio tag or video keyframe cannot be found.
        /// </summary>
        public bool Init(Stream inputStream)
        {
            if (isInitialized)
            {
                return false;
            }

            inputFileStream = inputStream;
            httpStreamingStatus = TrackStatus.Ok;

            inputBinaryReader = new BinaryReader(inputFileStream);

            #region Header

            // The FLV header is 9 bytes: the "FLV" signature, a version byte, a flags byte and a
            // 4-byte header size.
            var headerLenght = 9;
            var flvHeaderData = new byte[headerLenght];
            if (inputBinaryReader.Read(flvHeaderData, 0, headerLenght) != headerLenght)
            {
                CloseStream();
                return false;
            }

            //Check Header
            if (flvHeaderData[0] != 'F' || flvHeaderData[1] != 'L' || flvHeaderData[2] != 'V')
            {
                return false;
            }

            // Flags byte: bit 0x04 marks an audio stream and bit 0x01 a video stream. For example,
            // 0x05 gives both tracks.
            var hasAudio = (flvHeaderData[4] & 0x04) == 0x04;
            var hasVideo = (flvHeaderData[4] & 0x01) == 0x01;

            // Skips the 4-byte size field that precedes the first tag. It reads and discards the
            // bytes rather than seeking, so this also works on HTTP streams.
            AdvanceFilePosition(4);

            #endregion Header

            #region Script Tag

            // The first tag is taken to be the script data tag, whatever its type.
            var scriptTagData = GetNextTagData();
            if (scriptTagData == null)
            {
                CloseStream();
                return false;
            }

            var position = 0u;
            var scriptTag = new FlvTag(scriptTagData, ref position);

            ScriptDataTag = scriptTag;

            if (!isHttpStreaming)
            {
                scriptTagPosition = inputFileStream.Position;
            }

            #endregion Script Tag

            #region Audio Track

            if (hasAudio)
            {
                // While isInitialized is false, GetNextTag saves every tag it reads, including
                // this one, so tags read during the search are not lost.
                var firstAudioTag = GetNextTag(FlvTagType.AudioData);
                if (firstAudioTag == null)
                {
                    return false;
                }

                trackCount++;
                var track = new TrackInfo();
                var aoDesc = new AudioTrackDescriptor();
                track.Media = aoDesc;
                // TrackNumber is set before Add, so it equals this track's index in trackList and
                // in Tracks.
                track.TrackNumber = trackList.Count;
                track.MediaContentType = MediaContentType.Audio;

                trackList.Add(new TrackContainer(track));

                switch (firstAudioTag.AudioTag.Format)
                {
                    case FlvSoundFormats.Aac:
                        track.Codec = Codec.Aac;
                        // For AAC, only a sequence header tag supplies decoder data; a raw AAC
                        // frame leaves DecoderSpecificData unset.
                        if (firstAudioTag.AudioTag.AacType == AacPacketType.SequenceHeader)
                        {
                            if (firstAudioTag.Data != null)
                            {
                                aoDesc.DecoderSpecificData = new DecoderSpecificData(firstAudioTag.Data);
                            }
                        }
                        break;
                    case FlvSoundFormats.Mp3:
                        track.Codec = Codec.Mp3;
                        if (firstAudioTag.Data != null)
                        {
                            aoDesc.DecoderSpecificData = new DecoderSpecificData(firstAudioTag.Data);
                        }
                        break;
                    case FlvSoundFormats.Speex:
                        track.Codec = Codec.SpeexNb;
                        break;
                    default:
                        track.Codec = Codec.Unknown;
                        break;
                }

                // FLV tags give no sample size here, so 16 bits is assumed. Channels is 1 only for
                // SndMono; anything else counts as stereo.
                aoDesc.BitsPerSample = 16;
                aoDesc.Channels = firstAudioTag.AudioTag.Channels == FLV.ChannelMode.SndMono ? 1 : 2;
                switch (firstAudioTag.AudioTag.Khz)
                {
                    case KHzValues.Khz11:
                        aoDesc.SampleFrequency = 11025;
                        break;
                    case KHzValues.Khz22:
                        aoDesc.SampleFrequency = 22050;
                        break;
                    case KHzValues.Khz44:
                        aoDesc.SampleFrequency = 44100;
                        break;
                    case KHzValues.Khz55:
                        aoDesc.SampleFrequency = 5500;
                        break;
                }

                // Script values are read as doubles and truncated to int. They replace the values
                // taken from the tag header when present; for example, an audiosamplerate of
                // 48000.0 gives 48000, which the tag's rate field has no value for.
                if (scriptTag.ObjectValues.ContainsKey("audiosamplerate"))
                {
                    aoDesc.SampleFrequency = (int) (double) scriptTag.ObjectValues["audiosamplerate"].DataValue;
                }
                
                if (scriptTag.ObjectValues.ContainsKey("audiochannels"))
                {
                    aoDesc.Channels = (int) (double) scriptTag.ObjectValues["audiochannels"].DataValue;
                }
                
                if (scriptTag.ObjectValues.ContainsKey("audiochannels"))
                {
                    aoDesc.Channels = (int) (double) scriptTag.ObjectValues["audiochannels"].DataValue;
                }

                if (scriptTag.ObjectValues.ContainsKey("duration"))
                {
                    aoDesc.Duration = ((double)scriptTag.ObjectValues["duration"].DataValue).SecondsToTimeSpanAccurate();
                }
            }

            #endregion Audio Track

            #region Video Track

            if (hasVideo)
            {
                FlvTag firstVideoTag = null;
                // The audio search may already have read past a video keyframe; those tags sit in
                // initialTagList, so they are checked before reading further.
                foreach (var tag in initialTagList)
                {
                    if (tag.TagType == FlvTagType.VideoData && tag.VideoTag.FrameType == FlvFrameTypes.KeyFrame)
                    {
                        firstVideoTag = tag;
                        break;
                    }
                }

                if (firstVideoTag == null)
                {
                    // Skips video tags until a keyframe, so codec data is taken from a tag a
                    // decoder can start from. Reaching the stream end fails Init.
                    do
                    {
                        firstVideoTag = GetNextTag(FlvTagType.VideoData);
                        if (firstVideoTag == null)
                        {
                            return false;
                        }
                    } while (firstVideoTag.VideoTag.FrameType != FlvFrameTypes.KeyFrame);
                }

                trackCount++;
                var track = new TrackInfo();
                var volDesc = new VideoTrackDescriptor();
                track.Media = volDesc;
                track.MediaContentType = MediaContentType.Video;
                track.TrackNumber = trackList.Count;

                trackList.Add(new TrackContainer(track));

                switch (firstVideoTag.VideoTag.Format)
                {
                    case FlvVideoFormats.Avc:
                        track.Codec = Codec.H264;
                        // For H.264, decoder data comes only from a sequence header packet
                        // carrying the decoder configuration.
                        if (firstVideoTag.VideoTag.Avc.AvcType == AvcPacketType.SequenceHeader)
                        {
                            if (firstVideoTag.Data != null)
                            {
                                volDesc.DecoderSpecificData = new DecoderSpecificData(firstVideoTag.Data);
                            }
                        }
                        break;
                    case FlvVideoFormats.Jpeg:
                        track.Codec = Codec.Mjpeg;
                        break;
                    case FlvVideoFormats.ScreenVideo:
                        track.Codec = Codec.ScreenVideo;
                        break;
                    case FlvVideoFormats.ScreenV2:
                        track.Codec = Codec.ScreenVideo2;
                        break;
                    case FlvVideoFormats.SorensonH263:
                        track.Codec = Codec.H263;
                        if (firstVideoTag.Data != null)
                        {
                            volDesc.DecoderSpecificData = new DecoderSpecificData(firstVideoTag.Data);
                        }
                        break;
                    case FlvVideoFormats.Vp6:
                        track.Codec = Codec.Vp6;
                        break;
                    case FlvVideoFormats.Vp6A:
                        track.Codec = Codec.Vp6A;
                        break;
                    default:
                        track.Codec = Codec.Unknown;
                        break;
                }


                if (scriptTag.ObjectValues.ContainsKey("width"))
                {
                    volDesc.Width = (int) (double) scriptTag.ObjectValues["width"].DataValue;
                }

                if (scriptTag.ObjectValues.ContainsKey("height"))
                {
                    volDesc.Height = (int) (double) scriptTag.ObjectValues["height"].DataValue;
                }

                if (scriptTag.ObjectValues.ContainsKey("duration"))
                {
                    volDesc.Duration = ((double)scriptTag.ObjectValues["duration"].DataValue).SecondsToTimeSpanAccurate();
                }

                // "framerate" takes priority; "videoframerate" is used only when "framerate" is
                // absent.
                if (scriptTag.ObjectValues.ContainsKey("framerate"))
                {
                    volDesc.Framerate = (double) scriptTag.ObjectValues["framerate"].DataValue;
                }
                else
                if (scriptTag.ObjectValues.ContainsKey("videoframerate"))
                {
                    volDesc.Framerate = (double)scriptTag.ObjectValues["videoframerate"].DataValue;
                }

            }

            #endregion Video Track

            // Iterates over a copy because SavePrefetchedTag adds tags with no matching track back
            // to initialTagList while this loop runs. The Clear below then drops those tags, such
            // as further script tags.
            foreach (var tag in initialTagList.ToArray())
            {
                SavePrefetchedTag(tag);
            }

            initialTagList.Clear();
            
            currentPosition = 1;
            isInitialized = true;
            // Tracks follows trackList order, so Tracks[i].TrackNumber == i, which
            // GetTrackContainer(int) relies on.
            Tracks = new List<TrackInfo>();
            foreach (var track in trackList)
            {
                Tracks.Add(track.Track);
            }
            return true;
        }

        public TimeSpan Position
        {
            get
            {
                return currentPosition.SecondsToTimeSpanAccurate();
            }
            set
            {
                // Seeking needs a rewind to scriptTagPosition, which only the file path records,
                // so on HTTP input the assignment is ignored.
                if (isHttpStreaming)
                {
                    return;
                }

                // Holds the stream lock for the whole rewind-and-scan so that no other tag read
                // can interleave with it.
                lock (inputFileStream)
                {
                    currentPosition = 0;
                    // Queued tags belong to the old position and are discarded before rewinding.
                    foreach (var container in trackList)
                    {
                        while (container.Dequeue() != null)
                        {
                        }
                    }
                    inputFileStream.Position = scriptTagPosition;
                    FlvTag tag = null;
                    do
                    {
                        tag = GetNextTag();
                        if (tag != null)
                        {
                            // Stops at the first tag whose timestamp is later than one second
                            // before the target. For example, seeking to 10 s past tags at 8.5 s
                            // (delta 1.5) and 9.2 s (delta 0.8) stops at 9.2 s; a first tag at 12
                            // s (delta -2) also stops.
                            var delta = value.TotalSeconds - tag.TimestampCompleteSeconds;
                            if (Math.Abs(delta) < 1 || delta < -1)
                            {
                                break;
                            }
                        }
                    } while (tag != null);

                    // If the scan hits the end of the stream, the queues stay empty and
                    // currentPosition stays 0.
                    if (tag != null)
                    {
                        // The tag that ended the scan is queued so it becomes the next frame of
                        // its track.
                        SavePrefetchedTag(tag);
                        currentPosition = tag.TimestampCompleteSeconds;
                    }
                }
            }
        }

        #endregion Disposing

        #endregion IReader Members

        #region Other Functions

        /// <summary>
        /// Big-endian 32-bit read that advances offset by 4; bytes 00 00 01 2C give 300.
        /// </summary>
        private uint GetUint(byte[] buffer, ref uint offset)
        {
            return
                ((uint) (buffer[offset++]) << 24) |
                ((uint) (buffer[offset++]) << 16) |
                ((uint) (buffer[offset++]) << 8) |
                ((uint) buffer[offset++])
                    ;
        }

        /// <summary>
        /// Big-endian 24-bit read that advances offset by 3, the width of an FLV tag's data size;
        /// bytes 00 01 2C give 300.
        /// </summary>
        private uint GetUint24(byte[] buffer, ref uint offset)
        {
            return
                ((uint) (buffer[offset++]) << 16) |
                ((uint) (buffer[offset++]) << 8) |
                buffer[offset++]
                    ;
        }

        #endregion Other Functions

        #region Disposing

        /// <summary>
        /// Runs only if Dispose was not called; it passes false, so no streams are closed from the
        /// finalizer thread.
        /// </summary>
        ~FlvReader()
        {
            Dispose(false);
        }

        /// <summary>
        /// The disposed flag makes repeat calls do nothing; streams are closed only when called
        /// with true.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    CloseStream();
                }
                disposed = true;
            }
        }

        #endregion Disposing

        #region Private Methods

        /// <summary>
        /// Serves the track's queue first. When the queue is empty, it reads tags from the stream,
        /// parks tags of the other type in their own queues, and returns null at the stream end or
        /// for an unknown track number.
        /// </summary>
        private MediaBuffer<byte> GetNextFrame(int track)
        {
            var container = GetTrackContainer(track);
            if (container == null)
            {
                return null;
            }

            var tag = container.Dequeue();

            while (tag == null)
            {
                tag = GetNextTag();
                if (tag == null)
                {
                    return null;
                }

                switch (container.Track.MediaContentType)
                {
                    case MediaContentType.Audio:
                        if (tag.TagType != FlvTagType.AudioData)
                        {
                            SavePrefetchedTag(tag);
                            tag = null;
                        }
                        break;
                    case MediaContentType.Video:
                        if (tag.TagType != FlvTagType.VideoData)
                        {
                            SavePrefetchedTag(tag);
                            tag = null;
                        }
                        break;
                    // A track that is neither audio nor video matches no tag, so the loop keeps
                    // reading until the stream ends.
                    default:
                        tag = null;
                        break;
                }
            }

            // TimestampComplete is in milliseconds and is divided by 1000; for example, 2500
            // becomes 2.5 s. Duration is left at zero, and the parsed tag is kept as ExtendedInfo.
            var mediaBuffer = new MediaBuffer<byte>(tag.Data, (tag.TimestampComplete / 1000.0).SecondsToTimeSpanAccurate(), TimeSpan.Zero){ExtendedInfo = tag};
            // H.264 sequence headers carry decoder configuration rather than a picture, so they
            // are marked Config.
            if (tag.TagType == FlvTagType.VideoData && tag.VideoTag.Avc != null && tag.VideoTag.Avc.AvcType == AvcPacketType.SequenceHeader)
            {
                mediaBuffer.PackageType = PackageType.Config;
            }
            return mediaBuffer;
        }

        private TrackInfo GetTrack(int track)
        {
            return trackList[track].Track;
        }

        private TrackStatus GetTrackStatus(int track)
        {
            // Tags already queued for the track are still to be read, wherever the stream is.
            if (trackList[track].Count != 0)
            {
                return TrackStatus.Ok;
            }
            // Length and Position are only usable on seekable streams; for HTTP input the status
            // comes from the last tag read.
            if (!inputFileStream.CanSeek)
            {
                return httpStreamingStatus;
            }
            return inputFileStream.Position != inputFileStream.Length ? TrackStatus.Ok : TrackStatus.StreamEnd;
        }

        /// <summary>
        /// Returns the whole raw tag: the 11-byte header, the data and the 4-byte previous-tag-size
        /// trailer. It returns null when either read comes up short.
        /// </summary>
        private byte[] GetNextTagData()
        {
            lock (inputFileStream)
            {
                //read the tag info - 11 bytes
                var tagHeaderInfo = new byte[11];
                // A short header read is treated as the end of the stream, and the status is
                // recorded for non-seekable input.
                if (ReadStream(tagHeaderInfo, 0, 11) != 11)
                {
                    httpStreamingStatus = TrackStatus.StreamEnd;
                    return null;
                }

                // Header layout: 1 type byte, then the 3-byte data size at offsets 1-3.
                var position2 = 1u; //first Byte is type of tag
                var dataSize = (int) GetUint24(tagHeaderInfo, ref position2);
                // Includes the 4-byte trailer so that the next read starts at the next tag. For
                // example, a data size of 300 grows the buffer to 11 + 304 = 315 bytes.
                dataSize += 4; //Size of previous tag stated at the end
                Array.Resize(ref tagHeaderInfo, 11 + dataSize);
                return ReadStream(tagHeaderInfo, 11, dataSize) != dataSize ? null : tagHeaderInfo;
            }
        }

        /// <summary>
        /// Reads forward to the first tag of the given type, updating currentPosition from each tag
        /// read; returns null at the stream end.
        /// </summary>
        private FlvTag GetNextTag(FlvTagType tagtype)
        {
            byte[] nextTag;
            do
            {
                nextTag = GetNextTagData();
                if (nextTag == null)
                {
                    return null;
                }

                var position2 = 0u;
                var flvTag = new FlvTag(nextTag, ref position2);
                currentPosition = flvTag.TimestampCompleteSeconds;
                // During Init, every tag read here is kept, including the returned one, so it will
                // be served later by GetNextFrame.
                if (!isInitialized)
                {
                    SavePrefetchedTag(flvTag);
                }
                if (flvTag.TagType == tagtype)
                {
                    return flvTag;
                }
            } while (true);
        }

        /// <summary>
        /// Reads and parses exactly one tag of any type, without touching currentPosition or saving
        /// it.
        /// </summary>
        private FlvTag GetNextTag()
        {
            var nextTag = GetNextTagData();
            if (nextTag == null)
            {
                return null;
            }

            var position2 = 0u;
            return new FlvTag(nextTag, ref position2);
        }

        /// <summary>
        /// Each reference is set to null after closing, so a second call does nothing.
        /// </summary>
        private void CloseStream()
        {
            if (inputBinaryReader != null)
            {
                inputBinaryReader.Close();
                inputBinaryReader = null;
            }

            if (inputFileStream != null)
            {
                inputFileStream.Close();
                inputFileStream = null;
            }
        }

        private TrackContainer GetTrackContainer(int track)
        {
            // Bounds-checks against Tracks, which Init builds with the same length and order as
            // trackList.
            if (track >= 0 && track < Tracks.Count)
            {
                return trackList[track];
            }
            return null;
        }

        /// <summary>
        /// Queues a tag on the first track of its media type. Tags with no matching track, such as
        /// script tags or tags read before that track exists, go to initialTagList.
        /// </summary>
        private void SavePrefetchedTag(FlvTag tag)
        {
            if (tag == null)
            {
                return;
            }

            var container = GetTrackContainer(tag.TagType);
            if (container == null)
            {
                initialTagList.Add(tag);
            }
            else
            {
                container.Enqueue(tag);
            }
        }

        /// <summary>
        /// Only audio and video tag types can match; any other type returns null.
        /// </summary>
        private TrackContainer GetTrackContainer(FlvTagType tagType)
        {
            foreach (var container in trackList)
            {
                if (container != null)
                {
                    if (tagType == FlvTagType.VideoData && container.Track.MediaContentType == MediaContentType.Video)
                    {
                        return container;
                    }
                    if (tagType == FlvTagType.AudioData && container.Track.MediaContentType == MediaContentType.Audio)
                    {
                        return container;
                    }
                }
            }
            return null;
        }

        private void AdvanceFilePosition(int byteCount)
        {
            byte[] dummyArray = new byte[byteCount];
            inputBinaryReader.Read(dummyArray, 0, byteCount);
        }

        /// <summary>
        /// A file gets one Read call. HTTP input gets up to 10 calls, adding up partial reads until
        /// the request is filled. The caller compares the returned total with requestSize to detect
        /// a short read.
        /// </summary>
        private int ReadStream(byte[] buffer, int offset, int requestSize)
        {
            var totalRead = 0;
            for (var i = 10; requestSize > totalRead && i != 0; i--)
            {
                totalRead += inputBinaryReader.Read(buffer, totalRead + offset, (requestSize - totalRead));
                if (!isHttpStreaming)
                {
                    break;
                }
            }
            return totalRead;
        }

        #endregion Private Methods
    }
}
