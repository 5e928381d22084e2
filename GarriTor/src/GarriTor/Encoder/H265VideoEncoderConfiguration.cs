/*
 * Holds the H.265 settings: the shared video settings tagged with Codec.H265, plus a rate-control
 * object that each instance allocates and a caller can replace.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Encoder
{
	public class H265VideoEncoderConfiguration : VideoEncoderConfiguration
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private H265RateControl m_RateControl;

		public H265VideoEncoderConfiguration()
			: base(Codec.H265)
		{
			this.m_RateControl = new H265RateControl();
		}

		public H265RateControl RateControl
		{
			get { return this.m_RateControl; }
			set { this.m_RateControl = value; }
		}
	}
}
