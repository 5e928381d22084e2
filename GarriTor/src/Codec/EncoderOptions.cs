using System;

namespace Codec {
	internal sealed class EncoderOptions {
		public Int32 Version;
		public VideoSettings Config;
		/// <summary>
		/// Defaults are 320x240 with a 1/30 time base, one-pass variable-rate coding and quantizers
		/// 4 to 63. The buffer levels keep initial 4000 at or below optimal 5000, at or below size
		/// 6000.
		/// </summary>
		public EncoderOptions() {
			this.Version = 0;
			this.Config = new VideoSettings();
			this.Config.Usage = 0;
			this.Config.Threads = 0;
			this.Config.Profile = 0;
			this.Config.Width = 320;
			this.Config.Height = 240;
			this.Config.TimeBase.Numerator = 1;
			this.Config.TimeBase.Denominator = 30;
			this.Config.ErrorResilient = 0;
			this.Config.Pass = EncodingPass.OnePass;
			this.Config.LagInFrames = 0;
			this.Config.DropFrameThreshold = 0;
			this.Config.ResizeAllowed = 0;
			this.Config.ResizeUpThreshold = 60;
			this.Config.ResizeDownThreshold = 30;
			this.Config.EndUsage = RateControlMode.Variable;
			this.Config.TargetBitrate = 256;
			this.Config.MinQuantizer = 4;
			this.Config.MaxQuantizer = 63;
			this.Config.UndershootPercent = 95;
			this.Config.OvershootPercent = 200;
			this.Config.BufferSize = 6000;
			this.Config.BufferInitialSize = 4000;
			this.Config.BufferOptimalSize = 5000;
			this.Config.VbrBiasPercent = 50;
			this.Config.MinSectionPercent = 0;
			this.Config.MaxSectionPercent = 400;
			this.Config.KeyframeMode = KeyframePlacement.Auto;
			this.Config.KeyframeMinDistance = 0;
			this.Config.KeyframeMaxDistance = 9999;
		}
		internal sealed class TimeCode {
			internal GarriTor.MP4Toolkit.TimeCodeDescriptionFlags Flags;
			internal Int32 Numerator;
			internal Int32 Denominator;
		}
	}
}
