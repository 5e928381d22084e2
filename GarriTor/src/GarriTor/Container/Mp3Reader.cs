/*
 * Reads an MP3 stream as one audio track. Init skips any ID3v2 tag, parses the first frame to fill
 * in the track's bitrate, sample rate, channel count and estimated duration, and keeps that frame
 * so GetNextFrame returns it first. Later calls parse frames directly from the stream. Each
 * returned frame advances a running seconds counter that sets its buffer's start and end times.
 * Setting Position rescans from the first frame to the target time and marks the kept frame as
 * served, so reading continues from the new stream position.
 */
using GarriTor.Crc;
using GarriTor.Helpers;
using System;
using System.Collections.Generic;
using System.IO;

namespace GarriTor.Container
{
	public class Mp3Reader : IReader, IDisposable
	{
		Mp3StorageFrame _firstframe;
		long _firstFramePosition;
		bool _firstFrameServed;
		Stream _inputStream;
		/// <summary>
		/// True only when Init(string) opened the file; Dispose closes the stream only in that
		/// case.
		/// </summary>
		bool _ownsStream;
		/// <summary>
		/// Seconds of audio already returned or skipped by a seek; it becomes the start time of the
		/// next buffer.
		/// </summary>
		double _timestampAccumulator;
		readonly List<TrackInfo> trackInfos;
		public bool Init(Stream inputStream)
		{
			_inputStream = inputStream;

			Id3Tag tag = new Id3Tag(inputStream);
			var pos = _inputStream.Position;

			this._firstFramePosition = _inputStream.Position;
			this._firstframe = Mp3StorageFrame.CreateFrom(inputStream);

			if (_firstframe == null)
			{
				return false;
			}

			TrackInfo info = new TrackInfo(MediaContentType.Audio);
			info.Codec = GarriTor.Codec.Mp3;
			info.TrackNumber = 0;
			info.Media.As<AudioTrackDescriptor>().Bitrate = _firstframe.Bitrate;
			info.Media.As<AudioTrackDescriptor>().SampleFrequency = _firstframe.Samplerate;
			info.Media.As<AudioTrackDescriptor>().Channels = _firstframe.ChannelMode == ChannelMode.Mono ? 1 : 2;
			// Assumes every frame is as long as the first. For example, 4,180,000 bytes / 418
			// gives 10,000 frames (integer division), times 1152 samples is 11,520,000, divided by
			// 44,100 Hz is about 261 seconds.
			info.Media.As<AudioTrackDescriptor>().Duration = ((double)((_inputStream.Length - pos) / _firstframe.FrameLength * _firstframe.SampleCount) / _firstframe.Samplerate).SecondsToTimeSpanAccurate();
			Tracks.Add(info);
			return true;
		}
		public MediaBuffer<byte> GetNextFrame(TrackInfo track)
		{
			// The Position setter takes the same lock, so a seek cannot interleave with a frame
			// read.
			lock (this)
			{
				if (!_firstFrameServed)
				{
					_firstFrameServed = true;
					return FrameToMediaBuffer(_firstframe);
				}
				// At end of stream or on data that does not parse, this yields null.
				return FrameToMediaBuffer(Mp3StorageFrame.CreateFrom(_inputStream));
			}
		}

		public TrackStatus GetTrackStatus(TrackInfo trackInfo)
		{
			if (_inputStream.Position >= _inputStream.Length)
			{
				return TrackStatus.StreamEnd;
			}
			return TrackStatus.Ok;
		}

		public bool Init(string fileName)
		{
			if (fileName == null)
			{
				throw new Exception("No file name specified when attempting to open file for decoding");
			}
			_ownsStream = true;
			_inputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			return Init(_inputStream);
		}

		public TimeSpan Position
		{
			get
			{
				return _timestampAccumulator.SecondsToTimeSpanAccurate();
			}
			set
			{
				lock (this)
				{
					_firstFrameServed = true;
					SeekTo(value);
				}
			}
		}

		public List<TrackInfo> Tracks
		{
			get
			{
				return trackInfos;
			}
		}

		public Mp3Reader()
		{
			trackInfos = new List<TrackInfo>();
		}

		public void Dispose()
		{
			if (_ownsStream)
			{
				_inputStream?.Dispose();
			}
		}
		/// <summary>
		/// Sums frame durations from the first frame and stops at the frame whose end reaches the
		/// target, rewinding to its start. With 1152/44100 ≈ 0.0261 s frames and a 0.05 s target,
		/// it stops at frame two with the counter at 0.0261 s.
		/// </summary>
		void SeekTo(TimeSpan Position)
		{
			double timeOfParsedFrames = 0;
			_inputStream.Position = this._firstFramePosition;
			long oldPos = _firstFramePosition;

			while (true)
			{
				oldPos = _inputStream.Position;

				Mp3StorageFrame frame = Mp3StorageFrame.CreateFrom(_inputStream);
				if (frame == null)
				{
					_inputStream.Position = oldPos;
					_timestampAccumulator = timeOfParsedFrames;
					return;
				}
				var duration = ((double)frame.SampleCount / frame.Samplerate);
				if (timeOfParsedFrames + duration >= Position.TotalSeconds)
				{
					_inputStream.Position = oldPos;
					_timestampAccumulator = timeOfParsedFrames;
					return;
				}
				timeOfParsedFrames += duration;
			}
		}
		MediaBuffer<byte> FrameToMediaBuffer(Mp3StorageFrame frame)
		{
			if (frame == null)
			{
				return null;
			}
			MediaBuffer<byte> audioBuffer = new MediaBuffer<byte>(frame.RawData);
			audioBuffer.StartTime = TimeSpan.FromSeconds(this._timestampAccumulator);
			var duration = ((double)frame.SampleCount / (double)frame.Samplerate);
			audioBuffer.EndTime = audioBuffer.StartTime + duration.SecondsToTimeSpanAccurate();
			// The counter advances only after StartTime is set, so consecutive buffers line up end
			// to start.
			_timestampAccumulator += duration;
			return audioBuffer;
		}

	}
}
