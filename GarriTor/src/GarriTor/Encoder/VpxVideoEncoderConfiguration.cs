/*
 * Holds the settings that VP8 and VP9 configurations share, built on the common video settings,
 * with the codec passed through from the subclass. The constructor starts with the Good deadline,
 * lossless mode off and a quantizer range of 0 to 63. Properties store values as given, with no
 * range check and no ordering check between the two quantizer bounds.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Encoder
{
	using GarriTor.Adaptive.Common;
	using GarriTor.Helpers;

	public class VpxVideoEncoderConfiguration : VideoEncoderConfiguration
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private VpxDeadline m_Deadline;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool m_LosslessMode;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_MinimumQuantizer;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private int m_MaximumQuantizer;

		/// <summary>
		/// The constructor is public, so it can be built directly with any codec value; the VP8 and
		/// VP9 subclasses pass their own.
		/// </summary>
		public VpxVideoEncoderConfiguration(Codec codec)
			: base(codec)
		{
			this.Deadline = VpxDeadline.Good;
			this.LosslessMode = false;
			this.MinimumQuantizer = 0;
			this.MaximumQuantizer = 63;
		}

		public VpxDeadline Deadline
		{
			get { return this.m_Deadline; }
			set { this.m_Deadline = value; }
		}

		public bool LosslessMode
		{
			get { return this.m_LosslessMode; }
			set { this.m_LosslessMode = value; }
		}

		public int MinimumQuantizer
		{
			get { return this.m_MinimumQuantizer; }
			set { this.m_MinimumQuantizer = value; }
		}

		public int MaximumQuantizer
		{
			get { return this.m_MaximumQuantizer; }
			set { this.m_MaximumQuantizer = value; }
		}
	}
}
