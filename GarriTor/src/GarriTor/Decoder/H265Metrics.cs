/*
 * Holds the displayed picture size of an H.265 stream together with the parsed video and sequence
 * parameter sets and the NAL units they came from. H265ParameterSet fills it through the setters
 * once an SPS has been parsed. The parameter-set properties are internal, so outside code sees
 * only the size and the unit list.
 */
namespace GarriTor.Decoder {
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using GarriTor.Container.MP4;

	public class H265Metrics {
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _pixelWidth;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _pixelHeight;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private H265VideoParameterSet _vps;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private H265SequenceParameterSet _sps;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<H265NalUnit> _nals;

		/// <summary>
		/// Width after conformance-window cropping, not the coded luma width in the SPS.
		/// </summary>
		public int PixelWidth {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _pixelWidth; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _pixelWidth = value; }
		}

		public int PixelHeight {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _pixelHeight; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _pixelHeight = value; }
		}

		internal H265VideoParameterSet VideoParameterSet {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _vps; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _vps = value; }
		}

		internal H265SequenceParameterSet SequenceParameterSet {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _sps; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _sps = value; }
		}

		/// <summary>
		/// Holds the same list object that was parsed, with VPS, SPS and PPS units included; only
		/// code in this assembly may replace it.
		/// </summary>
		public List<H265NalUnit> Nals {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _nals; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { _nals = value; }
		}
	}
}
