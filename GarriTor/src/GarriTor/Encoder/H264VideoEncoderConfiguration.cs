/*
 * Holds the H.264 encoder settings on top of the shared video settings, and turns the stored
 * decoder-specific data into an AVC decoder configuration record for the MP4 container. The
 * constructor gives every setting except Mode a starting value. All properties are plain field
 * accessors with no checks, so any value a caller sets is kept as given. ToAvcConfigurationRecord
 * reads the inherited DecoderSpecificData together with Profile and Level, so those should hold
 * their final values before it is called.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Encoder
{
	using GarriTor.Container.MP4;
	using GarriTor.Helpers;

	public class H264VideoEncoderConfiguration : VideoEncoderConfiguration
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private H264EncoderMode m_Mode;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private H264Profile m_Profile;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_Level;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private H264Speed m_Speed;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_ReferenceFrameCount;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_BFrameCount;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private H264Deblocking m_DeblockingFilter;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private H264TransformAdaptivity m_TransformAdaptivity;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private H264MotionEstimation m_MotionEstimation;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private H264RateControl m_RateControl;

		public H264VideoEncoderConfiguration()
			: base(Codec.H264)
		{
			// Each instance gets its own rate-control object, so changing the one returned by
			// RateControl on one configuration leaves other configurations untouched.
			this.RateControl = new H264RateControl();
			// Level and the two frame counts start at 0, matching their DefaultValue attributes;
			// Level is later copied into the record, so a 0 here becomes a level indication of 0
			// on the stream path.
			this.Level = 0;
			this.Profile = H264Profile.Main;
			this.TransformAdaptivity = H264TransformAdaptivity.Transform_4X4;
			this.DeblockingFilter = H264Deblocking.Enabled;
			this.MotionEstimation = H264MotionEstimation.EnhancedPredictiveZonalSearch;
			this.Speed = H264Speed.HighSpeed;
			this.BFrameCount = 0;
			this.ReferenceFrameCount = 0;
		}

		/// <summary>
		/// The constructor never assigns Mode, so it holds the enum's zero value until a caller
		/// sets it.
		/// </summary>
		public H264EncoderMode Mode
		{
			get { return this.m_Mode; }
			set { this.m_Mode = value; }
		}

		[DefaultValue(H264Profile.Main)]
		public H264Profile Profile
		{
			get { return this.m_Profile; }
			set { this.m_Profile = value; }
		}

		/// <summary>
		/// Stored as a plain int with no range check; ToAvcConfigurationRecord narrows it with a
		/// byte cast, which in an unchecked context keeps only the low eight bits, so 256 would
		/// become 0.
		/// </summary>
		[DefaultValue(0)]
		public int Level
		{
			get { return this.m_Level; }
			set { this.m_Level = value; }
		}

		[DefaultValue(H264Speed.HighSpeed)]
		public H264Speed Speed
		{
			get { return this.m_Speed; }
			set { this.m_Speed = value; }
		}

		[DefaultValue(0)]
		public int ReferenceFrameCount
		{
			get { return this.m_ReferenceFrameCount; }
			set { this.m_ReferenceFrameCount = value; }
		}

		[DefaultValue(0)]
		public int BFrameCount
		{
			get { return this.m_BFrameCount; }
			set { this.m_BFrameCount = value; }
		}

		[DefaultValue(H264Deblocking.Enabled)]
		public H264Deblocking DeblockingFilter
		{
			get { return this.m_DeblockingFilter; }
			set { this.m_DeblockingFilter = value; }
		}

		[DefaultValue(H264TransformAdaptivity.Transform_4X4)]
		public H264TransformAdaptivity TransformAdaptivity
		{
			get { return this.m_TransformAdaptivity; }
			set { this.m_TransformAdaptivity = value; }
		}

		[DefaultValue(H264MotionEstimation.Log)]
		public H264MotionEstimation MotionEstimation
		{
			get { return this.m_MotionEstimation; }
			set { this.m_MotionEstimation = value; }
		}

		public H264RateControl RateControl
		{
			get { return this.m_RateControl; }
			set { this.m_RateControl = value; }
		}

		/// <summary>
		/// Takes one of two paths: H264DecoderSpecificData converts itself, which leaves Profile
		/// and Level unused; any other data is serialized, its SPS and PPS are pulled out, and they
		/// go into a new record stamped with this configuration's Profile and Level.
		/// </summary>
		public AVCDecoderConfigurationRecord ToAvcConfigurationRecord()
		{
			// Both paths below dereference DecoderSpecificData, so it must be assigned first.
			Precondition.Evaluate(this.DecoderSpecificData != null);

			H264Transform transform = new H264Transform();
			if (this.DecoderSpecificData is H264DecoderSpecificData)
			{
				return (this.DecoderSpecificData as H264DecoderSpecificData).ToAvcDecoderConfigurationRecord();
			}

			// The data is serialized with the Stream output type and wrapped in a MediaBuffer,
			// which is the form TransformNal takes.
			MediaBuffer<byte> buffer = new MediaBuffer<byte>(this.DecoderSpecificData.ToBinaryRepresentation(DecoderSpecificDataOutputType.Stream));
			H264TransformPackage result = transform.TransformNal(buffer);

			// Profile is cast to byte, so the record carries the numeric value of the enum member;
			// the compatibility byte is a fixed constant whatever the settings are.
			AVCDecoderConfigurationRecord record = new AVCDecoderConfigurationRecord
			                                       	{
			                                       		AVCProfileIndication = (byte) this.Profile,
			                                       		ProfileCompatibility = 0xc0,
			                                       		AVCLevelIndication = (byte) this.Level
			                                       	};
			// The parameter sets come from TransformNal's result, so the record holds whatever SPS
			// and PPS it found in the serialized data.
			record.AddSps(result.Sps);
			record.AddPps(result.Pps);
			return record;
		}
	}
}
