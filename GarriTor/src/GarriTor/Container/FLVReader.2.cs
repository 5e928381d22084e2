/*
 * Reads FLV container data from a local file or an HTTP stream and exposes at most one audio and
 * one video track, whose frames are pulled one tag at a time. Init parses the file header and the
 * first tag (the script tag that carries the metadata), then reads ahead to the first audio tag
 * and the first video key frame. It takes the codec and format from those tags and lets the script
 * metadata override them. Every tag read during this phase is buffered and then routed into
 * per-track queues. GetNextFrame drains a track's queue first, and only then reads from the
 * stream, pushing tags of the other type into their own queue. Every stream read goes through
 * ReadNextTag under a lock on the stream, and the Position setter holds the same lock while it
 * rewinds and scans forward.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using GarriTor;
using GarriTor.MP4Toolkit;
using GarriTor.Rtp;
using Support;

namespace GarriTor.Container
{
    public class FLVReader : GarriTor.IReader, IDisposable
    {
        /// <summary>
        /// Size of an FLV tag header in bytes: type, a 24-bit data size starting at offset 1, then
        /// timestamp and stream id fields.
        /// </summary>
        private const int HEADER_SIZE = 11;
        private bool initialized;
        private System.IO.Stream InStream;
		private System.IO.BinaryReader br;
		private bool UseHttp;
        private double Position_Internal;
        private System.Collections.Generic.List<FlvTagQueue> tracks_internal;
        public FLVTag ScriptDataTag;
        private long DataOffset;
        private TrackStatus TrackStatus_Internal;
        /// <summary>
        /// Holds the track list, the buffer of tags that have no queue, the track counter
        /// (Attempts), the HTTP client and the flag that Dispose checks.
        /// </summary>
        private TrackFragmentHeaderBox.DownloadState InternalTracks;
		public System.Collections.Generic.List<TrackInfo> Tracks { get { return this.InternalTracks.Tracks; } private set { this.InternalTracks.Tracks = value; } }

        public FLVReader()
        {
			this.initialized = false;
            this.Position_Internal = 0;
			this.InternalTracks = new TrackFragmentHeaderBox.DownloadState();
			this.UseHttp = false;
			this.InternalTracks.Tags = new System.Collections.Generic.List<FLVTag>();
            this.tracks_internal = new System.Collections.Generic.List<FlvTagQueue>();
        }

        ~FLVReader()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The IsActive flag is set after the first call, so later calls skip Free. A call from the
        /// finalizer (disposing false) frees nothing.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (!this.InternalTracks.IsActive)
            {
                if (disposing)
                {
                    Free();
                }
            }
            InternalTracks.IsActive = true;
        }

		public MediaBuffer<byte> GetNextFrame(TrackInfo track)
		{
			return GetNextFrame(track.TrackNumber);
		}

		public MediaBuffer<byte> GetNextFrame(int track)
		{
            // Out-of-range track numbers give null rather than throwing.
            FlvTagQueue ti = GetInternalTrack(track);
            if (ti == null) return null;
            FLVTag tag = ti.Dequeue();

			// Reads ahead until a tag of this track's type appears. Tags of other types go to
			// their own queue, or to the shared buffer, so a later request for that track still
			// finds them.
			while (tag == null)
			{
				tag = ReadNextTagOpt();
				if (tag == null) return null;

				switch (ti.Track.TrackCategory)
				{
					case TrackCategories.Audio:
						if (tag.TagType != FLVTagTypes.AudioData)
						{
							RouteTag(tag);
							tag = null;
						}
						break;
					case TrackCategories.Video:
						if (tag.TagType != FLVTagTypes.VideoData)
						{
							RouteTag(tag);
							tag = null;
						}
						break;
					default:
						return null;
				}
			}

			// The tag timestamp is in milliseconds, so 2500 becomes 2.5 s. The tag itself rides
			// along in ExtendedInfo.
			MediaBuffer<byte> buf = new MediaBuffer<byte> (tag.Data, TimeSpan.FromSeconds (tag.TimestampComplete / 1000.0), TimeSpan.Zero);
			buf.ExtendedInfo = tag;
			if (tag.TagType == FLVTagTypes.VideoData) {
				if (tag.videoTag.AVC != null) {
					// An AVC sequence header carries decoder configuration, not picture data, so
					// the buffer is marked as Config.
					if (tag.videoTag.AVC.AVCType == AVCTypes.SequenceHeader) {
						buf.PackageType = PackageType.Config;
					}
				}
			}
			return buf;
		}

		public TrackInfo GetTrack(int track)
		{
			return tracks_internal[track].Track;
		}

		public bool Init(string FileName)
		{
			IDisposable tmpDis = null;
			// Any name starting with "http" (any case) is opened through a WebClient using default
			// credentials. A failure to connect makes Init return false.
			if (FileName.StartsWith ("http", StringComparison.InvariantCultureIgnoreCase) == true) 
            {
				UseHttp = true;
				this.InternalTracks.Client = new System.Net.WebClient ();
				this.InternalTracks.Client.UseDefaultCredentials = true;
				this.InternalTracks.Client.Headers.Add (HttpRequestHeader.UserAgent, PlayUtils.USER_AGENT);

                try
                {
                    tmpDis = this.InternalTracks.Client.OpenRead(new Uri(FileName));
                }
                catch (Exception)
                {
                    return false;
                }
			} else {
				// Local files are opened read-only but may be shared with other readers.
				tmpDis = new FileStream (FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
				UseHttp = false;
			}
			bool flag = Init ((tmpDis as Stream));
			
			return flag;
		}

        /// <summary>
        /// 初始化tracks的信息对象。
        /// </summary>
		public bool Init(System.IO.Stream CustomStream)
		{
			// A reader is initialised only once, and a second call returns false.
			if (this.initialized) return false;

			this.InStream = CustomStream;
			this.TrackStatus_Internal = TrackStatus.TRACK_OK;
			this.br = new System.IO.BinaryReader (this.InStream);
			int l;
			byte[] arr;
			
			// The FLV file header is read as a fixed 9 bytes.
			l = 9;
			arr = new byte[l];
			if (br.Read (arr, 0, l) != l) 
			{
				Free();
				return false;
			}
			
			if(arr[0] != 0x46 || arr[1] != 0x4C || arr[2] != 0x56) return false;
			
			// Bit 0x4 of the type-flags byte announces audio and bit 0x1 announces video. Only the
			// flagged tracks are created.
			bool FLV_HEADER_5th_BYTE_TYPEFLAGS_Audio = (arr[4] & 0x4) == 4; //audio
			bool FLV_HEADER_5th_BYTE_TYPEFLAGS_Video = (arr[4] & 0x1) == 1; //video

			// Skips the 4-byte previous-tag-size field that comes before the first tag.
			ReadBytes (4);

			byte[] var_tmp = ReadNextTag ();
			if (var_tmp != null) 
			{
				uint i = 0;
				// The first tag is taken as the script tag whose ObjectValues supply the metadata
				// used below.
				this.ScriptDataTag = new FLVTag (var_tmp, ref i);
			} 
			else 
			{
				Free();
				return false;
			}
			
			// Records where media tags start, so the Position setter can rewind there. Over HTTP
			// this is not recorded, because seeking is disabled.
			if(this.UseHttp == false) this.DataOffset = InStream.Position;

			TrackInfo tmp_ti;

			//CreateAudioTrack
			if(FLV_HEADER_5th_BYTE_TYPEFLAGS_Audio == true)
			{
				// While the reader is not initialised, GetNextTag routes every tag it reads. The
				// returned tag is therefore also buffered and is delivered again as the first
				// frame.
				FLVTag firstAudioTag = GetNextTag(FLVTagTypes.AudioData);
				if (firstAudioTag == null) return false;

				// Attempts is the track counter, so after incrementing it the first track created
				// gets number 0 and the second gets 1.
				InternalTracks.Attempts++;
				tmp_ti = new TrackInfo();
				tmp_ti.Audio = new AudioTrack();
				tmp_ti.TrackNumber = TrackCount - 1;
				tmp_ti.TrackCategory = TrackCategories.Audio;
				tracks_internal.Add(new FlvTagQueue(tmp_ti));

				FLVSoundFormats sndFmt = firstAudioTag.audioTag.Format;
				if(sndFmt == FLVSoundFormats.MP3) 
				{
					tmp_ti.Codec = Codec.MP3;
					if(firstAudioTag.Data!=null)
					{
						tmp_ti.Audio.DecoderData = new byte[firstAudioTag.Data.Length];
						firstAudioTag.Data.CopyTo(tmp_ti.Audio.DecoderData, 0);
					}
				}  
				else if(sndFmt == FLVSoundFormats.AAC)
				{
					tmp_ti.Codec = Codec.AAC;
					// For AAC, decoder data is kept only when the first audio tag is the sequence
					// header.
					if (firstAudioTag.audioTag.AACType == AACTypes.SequenceHeader) 
					{
						if(firstAudioTag.Data!=null)
						{
							tmp_ti.Audio.DecoderData = new byte[firstAudioTag.Data.Length];
							firstAudioTag.Data.CopyTo(tmp_ti.Audio.DecoderData, 0);
						}
					}
				}
				else if(sndFmt == FLVSoundFormats.Speex)
				{
					tmp_ti.Codec = Codec.Speex;
				}
				else
				{
					tmp_ti.Codec = Codec.Unknown;
				}

				tmp_ti.Audio.BitsPerSample = 16;
				tmp_ti.Audio.Channels = ((firstAudioTag.audioTag.Channels==SoundTypes.Mono)?1:2);
				KHzValues ak = firstAudioTag.audioTag.Khz;
				if(ak == KHzValues.Khz_5_5)tmp_ti.Audio.SampleFrequency = 5500;
				else if(ak == KHzValues.Khz_11)tmp_ti.Audio.SampleFrequency = 11025;
				else if(ak == KHzValues.Khz_22)tmp_ti.Audio.SampleFrequency = 22050;
				else if(ak == KHzValues.Khz_44)tmp_ti.Audio.SampleFrequency = 44100;

				// Script metadata values are doubles, so they are truncated to int. For example,
				// 44100.0 becomes 44100.
				if(ScriptDataTag.ObjectValues.ContainsKey("audiosamplerate"))
				{
					tmp_ti.Audio.SampleFrequency = (int)(double)ScriptDataTag.ObjectValues["audiosamplerate"].DataValue;
				}
				if(ScriptDataTag.ObjectValues.ContainsKey("audiochannels"))
				{
					tmp_ti.Audio.Channels = (int)(double)ScriptDataTag.ObjectValues["audiochannels"].DataValue;
				}
				if(ScriptDataTag.ObjectValues.ContainsKey("audiosamplesize"))
				{
					tmp_ti.Audio.BitsPerSample = (int)(double)ScriptDataTag.ObjectValues["audiosamplesize"].DataValue;
				}
				if(ScriptDataTag.ObjectValues.ContainsKey("duration"))
				{
					tmp_ti.Audio.Duration = (double)ScriptDataTag.ObjectValues["duration"].DataValue;
				}
			}

			//Create VideoTrack
			if(FLV_HEADER_5th_BYTE_TYPEFLAGS_Video == true) 
			{
				// Video tags read while looking for audio already sit in the buffer, so the buffer
				// is searched for a key frame before the stream is read further.
				System.Collections.Generic.List<FLVTag> tmp_list = InternalTracks.Tags;	
				FLVTag tmpft = null;
				foreach(FLVTag tag in tmp_list)
				{
					if(tag.TagType == FLVTagTypes.VideoData)
					{
						if(tag.videoTag.FrameType == FLVFrameTypes.KeyFrame) 
						{
							tmpft = tag;
							break;
						}
					}
				}
				// Non-key video frames read here are still buffered by GetNextTag and are only
				// skipped as the source of codec data.
				while (tmpft == null)
				{
					tmpft = GetNextTag(FLVTagTypes.VideoData);
					if (tmpft == null) return false;
					if (tmpft.videoTag.FrameType != FLVFrameTypes.KeyFrame) tmpft = null;
				}

				InternalTracks.Attempts++;
				tmp_ti = new TrackInfo();
				tmp_ti.Video = new VideoTrack();
				tmp_ti.TrackCategory = TrackCategories.Video;
				tmp_ti.TrackNumber = TrackCount - 1;
				tracks_internal.Add(new FlvTagQueue(tmp_ti));
				
				FLVVideoFormats vf = tmpft.videoTag.Format;
				if(vf == FLVVideoFormats.JPEG) tmp_ti.Codec = Codec.MJPEG;
				else if(vf == FLVVideoFormats.SorensonH263)
				{
					tmp_ti.Codec = Codec.H263;
					if(tmpft.Data!=null)
					{
						tmp_ti.Video.DecoderData = new byte[tmpft.Data.Length];
						tmpft.Data.CopyTo(tmp_ti.Video.DecoderData, 0);
					}
				}
				else if(vf == FLVVideoFormats.ScreenVideo) tmp_ti.Codec = Codec.ScreenVideo;
				else if(vf == FLVVideoFormats.VP6) tmp_ti.Codec = Codec.VP6;
				else if(vf == FLVVideoFormats.VP6A) tmp_ti.Codec = Codec.VP6A;
				else if(vf == FLVVideoFormats.ScreenV2) tmp_ti.Codec = Codec.ScreenVideo2;
				else if(vf == FLVVideoFormats.AVC) 
				{
					tmp_ti.Codec = Codec.H264;
					if(tmpft.videoTag.AVC.AVCType == AVCTypes.SequenceHeader) 
					{
						if(tmpft.Data!=null)
						{
							tmp_ti.Video.DecoderData = new byte[tmpft.Data.Length];
							tmpft.Data.CopyTo(tmp_ti.Video.DecoderData, 0);
						}
					}
				}
				else tmp_ti.Codec = Codec.Unknown;
				
				if(ScriptDataTag.ObjectValues.ContainsKey("width"))
				{
					tmp_ti.Video.Width = (int)(double)ScriptDataTag.ObjectValues["width"].DataValue;
				}
				if(ScriptDataTag.ObjectValues.ContainsKey("height"))
				{
					tmp_ti.Video.Height = (int)(double)ScriptDataTag.ObjectValues["height"].DataValue;
				}
				if(ScriptDataTag.ObjectValues.ContainsKey("duration"))
				{
					tmp_ti.Video.Duration = (double)ScriptDataTag.ObjectValues["duration"].DataValue;
				}
				if(ScriptDataTag.ObjectValues.ContainsKey("framerate"))
				{
					tmp_ti.Video.Framerate = (double)ScriptDataTag.ObjectValues["framerate"].DataValue;
				}
				else if(ScriptDataTag.ObjectValues.ContainsKey(""))
				{
					tmp_ti.Video.Framerate = (double)ScriptDataTag.ObjectValues[""].DataValue;
				}
			}

			// Now that the track queues exist, buffered audio and video tags move into them. Tags
			// of any other type go back into the cleared buffer.
			FLVTag[] bufferedTags = InternalTracks.Tags.ToArray();
			InternalTracks.Tags.Clear();
			foreach(FLVTag tag in bufferedTags)
			{
				RouteTag(tag);
			}
			Position_Internal = 1;
			initialized = true;

			Tracks = new System.Collections.Generic.List<TrackInfo>();
			foreach(FlvTagQueue iti in tracks_internal)
			{
				Tracks.Add(iti.Track);
			}

			return true;
		}

        
        public double Position
        {
            get
            {
                return Position_Internal;
            }

            set
            {
				// Seeking is a no-op over HTTP.
				if (UseHttp == true)
					return;
				
                FLVTag tmpft;
				bool Taken=false;
				try
				{
					// Monitor is re-entrant, so the ReadNextTag calls below can take the same lock
					// again.
					System.Threading.Monitor.Enter(InStream, ref Taken);
	                Position_Internal = 0;
	                InStream.Position = DataOffset;
	                foreach (FlvTagQueue q in tracks_internal)
	                {
	                    // Empties every queue so that no frames from before the seek are returned.
	                    while (q.Dequeue() != null) { }
	                }

	                tmpft = ReadNextTagOpt();
					while (tmpft != null)
	                {
						double deltaSec = value - tmpft.TimestampCompleteSeconds;
						// Accepts the first tag whose time is within 1 s of the target or more
						// than 1 s past it. For a target of 10 s, a tag at 8.9 s is skipped and a
						// tag at 9.2 s is taken. Tags skipped on the way are dropped.
						if (Math.Abs(deltaSec) < 1 || deltaSec < -1)
						{
							RouteTag(tmpft);
							Position_Internal = tmpft.TimestampCompleteSeconds;
							break;
						}
						tmpft = ReadNextTagOpt();
	                }
				}
				finally
				{
					if (Taken)
					{
						System.Threading.Monitor.Exit (InStream);
					}
				}
            }
        }

		public int TrackCount
		{
			get
            {
				return InternalTracks.Attempts;
            }
		}

		#region Inner Functions

		/// <summary>
		/// Decodes a big-endian 24-bit value and moves start past its 3 bytes. For example, 00 01
		/// 2C gives 300.
		/// </summary>
		private uint ReadDataLength(byte[] buf, ref uint start)
		{
			uint tmpDataLength;
			tmpDataLength = (uint)buf[start] << 16; start++;
			tmpDataLength |= (uint)buf[start] << 8; start++;
			tmpDataLength |= buf[start]; start++;
			return tmpDataLength;
		}

		private byte[] ReadNextTag()
		{
			object tmpta = null;
			bool taken = false;
			try
			{
				System.Threading.Monitor.Enter (InStream, ref taken);
				
				const int l = HEADER_SIZE;
				byte[] tmpdata = new byte[l];
				// A short header read marks the stream as ended. GetTrackStatus reports this for
				// streams that cannot seek.
				int tmpc = ReadIntegerAfterSkip(tmpdata, 0, l);
				if (tmpc != l) 
				{
					TrackStatus_Internal = TrackStatus.TRACK_STREAM_END;
					return null;
				}

				uint start = 1;
				int tmpDataLength;
				tmpDataLength = (int)ReadDataLength (tmpdata, ref start);
				// Adds the 4-byte previous-tag-size that follows the tag body. A 300-byte body
				// grows the buffer to 11 + 304 = 315 bytes.
				tmpDataLength += 4;

				System.Array.Resize<byte> (ref tmpdata, l + tmpDataLength);
				tmpc = ReadIntegerAfterSkip(tmpdata, l, tmpDataLength);
				// A truncated body yields null, the same result as end of stream.
				if (tmpc != tmpDataLength) 
				{
					tmpta = null;
				}
				else 
				{
					tmpta = tmpdata;
				}
			} 
			finally
			{
				if(taken) System.Threading.Monitor.Exit(InStream); 
			}
			
			return (byte[])tmpta;
		}

        private FLVTag GetNextTag(FLVTagTypes TagType)
		{
			while (true)
			{
				byte[] tagdata = ReadNextTag();

				if (tagdata == null) return null;
				uint i = 0;

				FLVTag tmpft = new FLVTag (tagdata, ref i);
	            // Position follows the last tag read during the read-ahead in Init.
	            Position_Internal = tmpft.TimestampCompleteSeconds;

				if (!initialized) RouteTag(tmpft);

				if (tmpft.TagType == TagType) 
				{
					return tmpft;
				}
			}
		}

		private FLVTag ReadNextTagOpt()
		{
			object tmpft;
			byte[] tagdata = ReadNextTag();

			if (tagdata == null) return null;
			uint i = 0;

			tmpft = new FLVTag (tagdata, ref i);
            
			return (FLVTag)tmpft;
		}

		private void Free()
		{
			if (br != null) 
			{
				br.Close();
				br = null;
			}
			if (InStream != null) 
			{
				InStream.Close();
				InStream = null;
			}
		}

		private FlvTagQueue GetInternalTrack(int track)
		{
			if (track < 0) return null;
			if (track >= TrackCount) return null;
            return tracks_internal[track];
		}

		private void RouteTag(FLVTag tag)
		{
			if (tag == null) return;
			// Audio and video tags go to the queue for their category. Tags with no matching queue
			// are kept in the shared buffer.
			FlvTagQueue queue = FindTrack(tag.TagType);
			if (queue != null)
			{
				queue.Enqueue(tag);
			}
			else
			{
				InternalTracks.Tags.Add(tag);
			}
		}
		
		private void ReadBytes(int mcSkipping)
		{
			byte[] fourbyte = new byte[mcSkipping];
			br.Read(fourbyte, 0, mcSkipping);
		}

        /// <summary>
        /// For a file, a single Read is made. Over HTTP, up to ten reads are made to collect the
        /// full target, because network reads may return fewer bytes. The returned count tells the
        /// caller whether the target was met.
        /// </summary>
        private int ReadIntegerAfterSkip(byte[] buf, int off, int target)
        {
            int count = 0;
            int chars = 10;
            while (target > count && chars != 0)
            {
                count += br.Read(buf, off + count, target - count);
                if (UseHttp == false)
                {
                    break;
                }
                chars--;
            }
            return count;
        }

		private FlvTagQueue FindTrack(FLVTagTypes tagType)
        {
            // Returns the first queue whose category matches the tag type. Script and other tag
            // types match none.
            foreach (FlvTagQueue tmpIti in tracks_internal)
            {
                if (tmpIti == null) continue;
                if ((tmpIti.Track.TrackCategory == TrackCategories.Video) && (tagType == FLVTagTypes.VideoData))
                {
                    return tmpIti;
                }
                if ((tmpIti.Track.TrackCategory == TrackCategories.Audio) && (tagType == FLVTagTypes.AudioData))
                {
                    return tmpIti;
                }                
            }
            return null;
        }

		public TrackStatus GetTrackStatus(int track)
		{
			// A seekable stream is at its end when its position reaches its length. Otherwise the
			// status recorded by ReadNextTag is used.
			if (InStream.CanSeek)
			{
				if (InStream.Position == InStream.Length)
				{
					return TrackStatus.TRACK_STREAM_END;
				}
				return TrackStatus.TRACK_OK;
			}
			return TrackStatus_Internal;
		}

		public TrackStatus GetTrackStatus(TrackInfo track)
		{
			return this.GetTrackStatus(track.TrackNumber);
		}

		#endregion
    }
}
