/*
 * Holds the settings that every video encoder configuration shares, and turns them into track
 * information. Subclasses pass their codec to the constructor, which also sets a bitrate of
 * 1,280,000, an I-frame frequency of 30 and an input framerate of 30. Validate checks I-frame
 * frequency and bitrate after the base checks run. ToTrackInfo copies bitrate, the inherited input
 * size and the decoder-specific data into a video track descriptor, but only once
 * InitializationStatus reads Success.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Encoder
{
	using GarriTor.Helpers;
	using GarriTor.Adaptive.Common;

	public class VideoEncoderConfiguration : PictureTransformConfiguration
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CodecOperationStatus m_InitializationStatus;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private int m_IFrameFrequency;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private double m_InputFramerate;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_Bitrate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private DecoderSpecificData m_DecoderSpecificData;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private Codec m_Codec;

		public VideoEncoderConfiguration(Codec codec)
		{
			this.Bitrate = 1280000;
			this.IFrameFrequency = 30;
			this.InputFramerate = 30;
			this.Codec = codec;
		}

		/// <summary>
		/// The constructor gives this no value, so it holds the enum's zero value until assigned;
		/// ToTrackInfo goes ahead only when it is Success.
		/// </summary>
		public CodecOperationStatus InitializationStatus
		{
			get { return this.m_InitializationStatus; }
			set { this.m_InitializationStatus = value; }
		}

		[DefaultValue(30)]
		public int IFrameFrequency
		{
			get { return this.m_IFrameFrequency; }
			set { this.m_IFrameFrequency = value; }
		}

		[DefaultValue(30.0d)]
		public double InputFramerate
		{
			get { return this.m_InputFramerate; }
			set { this.m_InputFramerate = value; }
		}

		[DefaultValue(1280000)]
		public int Bitrate
		{
			get { return this.m_Bitrate; }
			set { this.m_Bitrate = value; }
		}

		public DecoderSpecificData DecoderSpecificData
		{
			get { return this.m_DecoderSpecificData; }
			set { this.m_DecoderSpecificData = value; }
		}

		/// <summary>
		/// Marked protected internal, so only subclasses and this assembly can change it;
		/// ToTrackInfo copies it into the track info.
		/// </summary>
		protected internal Codec Codec
		{
			get { return this.m_Codec; }
			set { this.m_Codec = value; }
		}

		public TrackInfo ToTrackInfo()
		{
			Precondition.Evaluate(this.InitializationStatus == CodecOperationStatus.Success);
			ExtendedTrackInfo trackInfo = new ExtendedTrackInfo {Codec = this.Codec};
			VideoTrackDescriptor media = new VideoTrackDescriptor();
			trackInfo.Media = media;
			trackInfo.MediaContentType = MediaContentType.Video;
			media.Bitrate = Bitrate;
			media.Width = InputWidth;
			media.Height = InputHeight;
			// DecoderSpecificData is a reference type, so the descriptor shares this
			// configuration's object instead of a copy, and later changes to that object show
			// through both.
			media.DecoderSpecificData = this.DecoderSpecificData;
			return trackInfo;
		}

		/// <summary>
		/// Base checks run first, so their failures come before these; a value of 0 for either
		/// IFrameFrequency or Bitrate fails.
		/// </summary>
		public override void Validate()
		{
			base.Validate();
			Precondition.Evaluate(this.IFrameFrequency > 0);
			Precondition.Evaluate(this.Bitrate > 0);
		}
	}
}
