/*
 * Holds the MPEG-4 video encoder settings on top of the shared video settings, tagged with
 * Codec.Mpeg4V, plus two small option classes for rate control and motion estimation. The
 * constructor gives each instance its own rate-control and motion-estimation objects. The four
 * bitstream flags start false, since bool fields default to false. All properties store values as
 * given, without checks.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Encoder
{

	public class Mpeg42VideoEncoderConfiguration : VideoEncoderConfiguration
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_BFrameCount;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_ReversibleVlc;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool m_DataPartitioning;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_InsertVopHeader;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_InsertVolHeader;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Mpeg4RateControl m_RateControl;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Mpeg4MotionEstimation m_MotionEstimation;

		public Mpeg42VideoEncoderConfiguration()
			: base(Codec.Mpeg4V)
		{
			this.RateControl = new Mpeg4RateControl
			                   	{
			                   		RateControlType = Mpeg4RateControlType.ConstantQuality,
			                   		QuantizerP = 4,
			                   		QuantizerI = 4,
			                   		QuantizerB = 7
			                   	};
			this.MotionEstimation = new Mpeg4MotionEstimation();
			this.BFrameCount = 0;
		}

		public int BFrameCount
		{
			get { return this.m_BFrameCount; }
			set { this.m_BFrameCount = value; }
		}

		public bool ReversibleVlc
		{
			get { return this.m_ReversibleVlc; }
			set { this.m_ReversibleVlc = value; }
		}

		public bool DataPartitioning
		{
			get { return this.m_DataPartitioning; }
			set { this.m_DataPartitioning = value; }
		}

		public bool InsertVopHeader
		{
			get { return this.m_InsertVopHeader; }
			set { this.m_InsertVopHeader = value; }
		}

		public bool InsertVolHeader
		{
			get { return this.m_InsertVolHeader; }
			set { this.m_InsertVolHeader = value; }
		}

		public Mpeg4RateControl RateControl
		{
			get { return this.m_RateControl; }
			set { this.m_RateControl = value; }
		}

		public Mpeg4MotionEstimation MotionEstimation
		{
			get { return this.m_MotionEstimation; }
			set { this.m_MotionEstimation = value; }
		}
	}

	/// <summary>
	/// Motion-estimation options are exposed as public fields; the constructor picks full accuracy,
	/// turns fast search on and leaves Use4MotionVectors off.
	/// </summary>
	public class Mpeg4MotionEstimation
	{
		public Mpeg4MotionEstimationAccuracy Accuracy;
		public bool FastSearch;
		public bool Use4MotionVectors;

		public Mpeg4MotionEstimation()
		{
			this.FastSearch = true;
			this.Use4MotionVectors = false;
			this.Accuracy = Mpeg4MotionEstimationAccuracy.Full;
		}
	}

	/// <summary>
	/// Has no constructor, so an instance made with new holds the enum's zero value and quantizers
	/// of 0 until set; the MPEG-4 configuration constructor fills all four fields in.
	/// </summary>
	public class Mpeg4RateControl
	{
		public Mpeg4RateControlType RateControlType;
		public int QuantizerP;
		public int QuantizerI;
		public int QuantizerB;
	}
}
