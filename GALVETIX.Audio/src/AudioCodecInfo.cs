/*
 * Keeps a fixed catalog of audio codec entries, one per id, and works out each entry's names,
 * sample rate, frame sizes and timestamps from that id. Static lookups pick entries by id or from
 * AudioConfig, and filtered lists give the codec sets for SIP, mobile, storage and internal use.
 * Each entry keeps its own pools of decoders and encoders. GetDecoder or GetEncoder reuses a
 * pooled instance or builds a new one and calls Alloc on it, and ReleaseDecoder or ReleaseEncoder
 * returns it to the pool. The static constructor fills the catalog and initialises AudioSesManager
 * before any of this can run.
 */
namespace GALVETIX.Audio {
	using GALVETIX.Audio;
	using GALVETIX.Audio.AudioSes;
	using GALVETIX.Audio.DvsiDongle;
	using GALVETIX.Audio.G711;
	using GALVETIX.Audio.Utils;
	using GALVETIX.Lock;
	using System;
	using System.Collections.Generic;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Services;
	using System.Text;

	public class AudioCodecInfo
	{
		/// <summary>
		/// Every lookup returns the first catalog entry whose Id matches, so each id must stay
		/// unique.
		/// </summary>
		public const byte C_PCMU_CODEC = 0;
		public const byte C_PCMA_CODEC = 8;
		public const byte C_OPUS_CODEC = 115;
		public const byte C_OPUSWB_CODEC = 116;
		public const byte C_AMBE_CODEC = 120;
		public const byte C_G729_CODEC = 18;
		public const byte C_SPEEX_CODEC = 111;
		public const byte C_SPEEXWB_CODEC = 112;
		public const byte C_AMR_CODEC = 110;
		public const byte C_AMRWB_CODEC = 114;
		public const byte C_ACELP_CODEC = 92;
		public const byte C_PCM_CODEC_8000 = 121;
		public const byte C_PCM_CODEC_16000 = 122;
		public const byte C_PCM_CODEC_22050 = 123;
		public const byte C_PCM_CODEC_44100 = 124;

		/// <summary>
		/// Both fallbacks are catalog ids, so they always resolve to a catalog entry.
		/// </summary>
		private const byte C_DEFAULT_CODEC_ID = C_PCM_CODEC_8000;
		private const byte C_DEFAULT_CODEC_SIP_ID = C_PCMU_CODEC;
		/// <summary>
		/// This has the value of C_PCMU_CODEC, so DefaultStore resolves to the PCMU entry.
		/// </summary>
		private const byte C_DEFAULT_STORE_ID = 0;

		private byte m_id = 0;
		private string m_name = null;
		/// <summary>
		/// The constructor is private, so these catalog entries are the only instances, and each
		/// codec's decoder and encoder pools are shared by the whole process.
		/// </summary>
		static private AudioCodecInfo[] m_codecs = null;

		static AudioCodecInfo() {
			// Names repeat (two OPUS, two SPEEX, four PCM), so only Id tells entries apart;
			// FullName appends the sample rate to separate them.
			m_codecs = new AudioCodecInfo[] {
					new AudioCodecInfo(C_PCMU_CODEC, "PCMU"),			//[0]
					new AudioCodecInfo(C_PCMA_CODEC, "PCMA"),			//[1]
					new AudioCodecInfo(C_OPUS_CODEC, "OPUS" ),		//[2]
					new AudioCodecInfo(C_OPUSWB_CODEC, "OPUS" ),		//[3]
					new AudioCodecInfo(C_AMBE_CODEC, "AMBE" ),		//[4]
					new AudioCodecInfo(C_G729_CODEC, "G729" ),		//[5]
					new AudioCodecInfo(C_SPEEX_CODEC, "SPEEX" ),	    //[6]
					new AudioCodecInfo(C_SPEEXWB_CODEC, "SPEEX"),	    //[7]
					new AudioCodecInfo(C_AMR_CODEC, "AMR"),		    //[8]
					new AudioCodecInfo(C_AMRWB_CODEC, "AMR-WB"),	    //[9]
					new AudioCodecInfo(C_ACELP_CODEC, "ACELP"),		//[10]
					new AudioCodecInfo(C_PCM_CODEC_8000, "PCM" ),		//[11]
					new AudioCodecInfo(C_PCM_CODEC_16000, "PCM"),		    //[12]
					new AudioCodecInfo(C_PCM_CODEC_22050, "PCM" ),		//[13]
					new AudioCodecInfo(C_PCM_CODEC_44100, "PCM" ),		//[14]
			};

			// Because this sits in the static constructor, it also runs on first use of
			// AudioCodecInfo, even for a plain id lookup.
			AudioSes.AudioSesManager.Initialize();
		}

		/// <summary>
		/// Idle decoders for this codec. The list itself is the LockManager lock key, and the pool
		/// has no size cap.
		/// </summary>
		private List<AudioDecoder> m_decoders = new List<AudioDecoder>();
		private List<AudioEncoder> m_encoders = new List<AudioEncoder>();

		private AudioCodecInfo(byte id, string name) {
			m_id = id;
			m_name = name;
		}

		public byte Id {
			get { return m_id; }
		}

		public string Name {
			get { return m_name; }
		}

		/// <summary>
		/// Only Opus frames vary in length, which is why GetFrameSize returns 0 for them and frame
		/// time is read from the packet.
		/// </summary>
		public bool IsVariableLength {
			get {
				switch (m_id) {
					case C_OPUS_CODEC:
					case C_OPUSWB_CODEC:
						return true;
					default:
						return false;
				}
			}
		}

		/// <summary>
		/// This is wider than IsVariableLength, because Speex is also allowed, although
		/// GetFrameSize gives it a fixed byte count.
		/// </summary>
		public bool AllowVariableLength {
			get {
				switch (m_id) {
					case C_SPEEX_CODEC:
					case C_SPEEXWB_CODEC:
					case C_OPUS_CODEC:
					case C_OPUSWB_CODEC:
						return true;
					default:
						return false;
				}
			}
		}

		/// <summary>
		/// For example, PCMA gives "G.711 A-Law/8000" and AMR-WB gives "AMR/16000", so only the
		/// rate tells it apart from "AMR/8000".
		/// </summary>
		public string FullName {
			get {
				switch (m_id) {
					case C_PCMA_CODEC:
						return "G.711 A-Law" + "/" + SampleRate;
					case C_PCMU_CODEC:
						return "G.711 µ-Law" + "/" + SampleRate;
					case C_G729_CODEC:
						return "G.729" + "/" + SampleRate;
					case C_AMRWB_CODEC:
						return "AMR" + "/" + SampleRate;
					default:
						return m_name + "/" + SampleRate;
				}
			}
		}

		/// <summary>
		/// Opus is advertised with a fixed 48000 clock and 2 channels, whatever SampleRate reports
		/// (8000 or 16000); other codecs give name and rate, e.g. "SPEEX/16000".
		/// </summary>
		public string FullSipName {
			get {
				switch (m_id) {
					case C_OPUS_CODEC:
					case C_OPUSWB_CODEC:
						return m_name + "/" + "48000" + "/" + "2";
					default:
						return m_name + "/" + SampleRate;
				}
			}
		}

		/// <summary>
		/// All four PCM entries give "PCM" here, so use FullName when the rate matters.
		/// </summary>
		public string ShortName {
			get {
				switch (m_id) {
					case C_SPEEXWB_CODEC:
					case C_OPUSWB_CODEC:
						return Name + "-WB";
					case C_PCMA_CODEC:
						return "G711a";
					case C_PCMU_CODEC:
						return "G711µ";
					default:
						return Name;
				}
			}
		}

		public override string ToString() {
			return FullName;
		}

		/// <summary>
		/// Every catalog id has a case here, so for catalog entries the throw is not reached.
		/// </summary>
		public int SampleRate {
			get {
				switch (m_id) {
					case C_PCMA_CODEC:
					case C_PCMU_CODEC:
					case C_G729_CODEC:
					case C_ACELP_CODEC:
					case C_AMR_CODEC:
					case C_SPEEX_CODEC:
					case C_OPUS_CODEC:
					case C_AMBE_CODEC:
					case C_PCM_CODEC_8000:
						return 8000;
					case C_SPEEXWB_CODEC:
					case C_AMRWB_CODEC:
					case C_OPUSWB_CODEC:
					case C_PCM_CODEC_16000:
						return 16000;
					case C_PCM_CODEC_22050:
						return 22050;
					case C_PCM_CODEC_44100:
						return 44100;
					default:
						throw new System.Exception("Codec is not supported");
				}
			}
		}

		/// <summary>
		/// GetFrameSize and GetFrameTime work in whole multiples of this duration.
		/// </summary>
		public int MinFrameSizeMs {
			get {
				switch (m_id) {
					case C_PCMA_CODEC:
					case C_PCMU_CODEC:
					case C_PCM_CODEC_8000:
					case C_PCM_CODEC_16000:
					case C_PCM_CODEC_22050:
					case C_PCM_CODEC_44100:
						return 10;
					case C_G729_CODEC:
					case C_AMR_CODEC:
					case C_SPEEX_CODEC:
					case C_SPEEXWB_CODEC:
					case C_AMRWB_CODEC:
					case C_OPUS_CODEC:
					case C_OPUSWB_CODEC:
					case C_AMBE_CODEC:
						return 20;
					case C_ACELP_CODEC:
						return 30;
					default:
						throw new System.Exception("Codec is not supported");
				}
			}
		}

		public int GetFrameSize() {
			return GetFrameSize(AudioConfig.FrameSizeMs);
		}

		/// <summary>
		/// The result is whole multiples of MinFrameSizeMs times the encoded bytes per minimum
		/// frame. Integer division drops remainders: PCMU at 25 ms gives 25/10*80 = 160 bytes, and
		/// ACELP at 20 ms gives 20/30*18 = 0.
		/// </summary>
		public int GetFrameSize(int frameSizeMs) {
			switch (m_id) {
				case C_PCMU_CODEC:
					return frameSizeMs / MinFrameSizeMs * 80;
				case C_PCMA_CODEC:
					return frameSizeMs / MinFrameSizeMs * 80;
				case C_PCM_CODEC_8000:
				case C_PCM_CODEC_16000:
				case C_PCM_CODEC_22050:
				case C_PCM_CODEC_44100:
					return GetPcmFrameSize(frameSizeMs);
				case C_G729_CODEC:
					return frameSizeMs / MinFrameSizeMs * 20;
				case C_SPEEX_CODEC:
					return frameSizeMs / MinFrameSizeMs * 20;
				case C_AMR_CODEC:
					return frameSizeMs / MinFrameSizeMs * 20;
				case C_SPEEXWB_CODEC:
					return frameSizeMs / MinFrameSizeMs * 32;
				case C_AMRWB_CODEC:
					return frameSizeMs / MinFrameSizeMs * 40;
				case C_ACELP_CODEC:
					return frameSizeMs / MinFrameSizeMs * 18;
				case C_AMBE_CODEC:
					return frameSizeMs / MinFrameSizeMs * 7;
				// Opus has no fixed size, so 0 is returned, and GetFrameTime turns 0 into
				// TimeSpan.Zero.
				case C_OPUS_CODEC:
					return 0;
				case C_OPUSWB_CODEC:
					return 0;
				default:
					throw new System.Exception("Codec is not supported");
			}
		}

		public int GetPcmFrameSize() {
			return GetPcmFrameSize(AudioConfig.FrameSizeMs);
		}

		/// <summary>
		/// Two bytes per sample, multiplied before dividing, so 22050 Hz at 20 ms gives
		/// 22050*2*20/1000 = 882 bytes and 16000 Hz gives 640.
		/// </summary>
		public int GetPcmFrameSize(int frameSizeMs) {
			return SampleRate * 2 * frameSizeMs / 1000;
		}

		/// <summary>
		/// Turns a byte length into a duration by counting whole minimum frames. PCMU 240 bytes
		/// gives 240/80*10 = 30 ms, and 8 kHz PCM 320 bytes gives 320/160*10 = 20 ms. A trailing
		/// partial frame is dropped.
		/// </summary>
		public TimeSpan GetFrameTime(int length) {
			int frameSize = GetFrameSize(MinFrameSizeMs);
			// Opus reports 0 here, and this check keeps that from becoming a division by zero.
			if (frameSize == 0) {
				return TimeSpan.Zero;
			}

			return TimeSpan.FromMilliseconds(length / frameSize * MinFrameSizeMs);
		}

		public TimeSpan GetFrameTime(byte[] data) {
			if (data == null || data.Length == 0) {
				return TimeSpan.Zero;
			}

			// An Opus packet's length does not map to time, so its duration is read from the
			// packet contents.
			switch (m_id) {
				case C_OPUS_CODEC:
				case C_OPUSWB_CODEC:
					return TimeSpan.FromMilliseconds(GALVETIX.Audio.Opus.OpusApi.CalcFrameSizeMs(data));
			}

			return GetFrameTime(data.Length);
		}

		/// <summary>
		/// Гет таймспамп в зависимости от размера фрейма в миллисекундах.
		/// </summary>
		/// <param name="frameSizeMs">Размер фрейма в миллисекундах.</param>
		/// <returns></returns>
		public uint GetTimestamp(int frameSizeMs) {
			// Opus counts 48 ticks per millisecond whatever SampleRate says, so 20 ms gives 960.
			// Other codecs use SampleRate, so 20 ms at 8000 Hz gives 160.
			switch (m_id) {
				case C_OPUS_CODEC:
				case C_OPUSWB_CODEC:
					return 48 * (uint)frameSizeMs;
			}

			return (uint)(frameSizeMs * SampleRate / 1000);
		}

		public static AudioCodecInfo Default {
			get {
				// A configured id that is not in the catalog falls back to 8 kHz PCM.
				AudioCodecInfo codec = Array.Find(m_codecs, item => item.Id == AudioConfig.DefaultAudioCodecID);
				if (codec == null) {
					codec = Array.Find(m_codecs, item => item.Id == C_DEFAULT_CODEC_ID);
				}

				return codec;
			}
		}

		public static AudioCodecInfo DefaultSip {
			get {
				return Array.Find(m_codecs, item => item.Id == C_DEFAULT_CODEC_SIP_ID);
			}
		}

		public static AudioCodecInfo DefaultStore {
			get {
				return Array.Find(m_codecs, item => item.Id == C_DEFAULT_STORE_ID);
			}
		}

		public static AudioCodecInfo Store {
			get {
				// A configured id that is not in the catalog falls back to DefaultStore, which is
				// PCMU.
				AudioCodecInfo codec = Array.Find(m_codecs, item => item.Id == AudioConfig.StoreAuduioCodecID);
				if (codec == null) {
					return DefaultStore;
				}

				return codec;
			}
		}

		/// <summary>
		/// Each named accessor scans the catalog on every read and returns the same shared instance
		/// each time.
		/// </summary>
		public static AudioCodecInfo Ambe {
			get {
				return Array.Find(m_codecs, item => item.Id == C_AMBE_CODEC);
			}
		}

		public static AudioCodecInfo Opus {
			get {
				return Array.Find(m_codecs, item => item.Id == C_OPUS_CODEC);
			}
		}

		public static AudioCodecInfo OpusWb {
			get {
				return Array.Find(m_codecs, item => item.Id == C_OPUSWB_CODEC);
			}
		}

		public static AudioCodecInfo PCM8k {
			get {
				return Array.Find(m_codecs, item => item.Id == C_PCM_CODEC_8000);
			}
		}

		public static AudioCodecInfo PCM16k {
			get {
				return Array.Find(m_codecs, item => item.Id == C_PCM_CODEC_16000);
			}
		}

		public static AudioCodecInfo PCM22k {
			get {
				return Array.Find(m_codecs, item => item.Id == C_PCM_CODEC_22050);
			}
		}

		public static AudioCodecInfo PCM44k {
			get {
				return Array.Find(m_codecs, item => item.Id == C_PCM_CODEC_44100);
			}
		}

		/// <summary>
		/// Leaves out ACELP, AMBE and every PCM rate. Enumeration is lazy
		/// and follows catalog order.
		/// </summary>
		public static IEnumerable<AudioCodecInfo> SipCodecs {
			get {
				// Nine entries pass, in catalog order: PCMU, PCMA, both Opus, G.729, both Speex,
				// AMR and AMR-WB.
				foreach (AudioCodecInfo c in m_codecs) {
					switch (c.Id) {
						case C_ACELP_CODEC:
						case C_AMBE_CODEC:
						case C_PCM_CODEC_8000:
						case C_PCM_CODEC_16000:
						case C_PCM_CODEC_22050:
						case C_PCM_CODEC_44100:
							continue;
					}

					yield return c;
				}
			}
		}

		/// <summary>
		/// This uses the same filter as SipCodecs, so it yields the same nine codecs in the same
		/// order.
		/// </summary>
		public static IEnumerable<AudioCodecInfo> MobileCodecs {
			get {
				foreach (AudioCodecInfo c in m_codecs) {
					switch (c.Id) {
						case C_ACELP_CODEC:
						case C_AMBE_CODEC:
						case C_PCM_CODEC_8000:
						case C_PCM_CODEC_16000:
						case C_PCM_CODEC_22050:
						case C_PCM_CODEC_44100:
							continue;
					}

					yield return c;
				}
			}
		}

		/// <summary>
		/// Yields PCMU, PCMA, PCM8k and PCM16k, in that catalog order.
		/// </summary>
		public static IEnumerable<AudioCodecInfo> StoreCodecs {
			get {
				foreach (AudioCodecInfo c in m_codecs) {
					switch (c.Id) {
						case C_PCMA_CODEC:
						case C_PCMU_CODEC:
						case C_PCM_CODEC_8000:
						case C_PCM_CODEC_16000:
							yield return c;
							// This break leaves only the switch, so the loop goes on after each
							// yield.
							break;
					}
				}
			}
		}

		/// <summary>
		/// Every entry except ACELP, fourteen in all.
		/// </summary>
		public static IEnumerable<AudioCodecInfo> InnerCodecs {
			get {
				foreach (AudioCodecInfo c in m_codecs) {
					switch (c.Id) {
						case C_ACELP_CODEC:
							continue;
						default:
							yield return c;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Returns null for an id that is not in the catalog.
		/// </summary>
		public static AudioCodecInfo GetCodec(byte codecId) {
			return Array.Find(m_codecs, item => item.Id == codecId);
		}

		/// <summary>
		/// Picks the highest PCM rate not above sampleRate. For example, 32000 gives PCM22k, while
		/// 11025, zero or a negative value gives PCM8k.
		/// </summary>
		public static AudioCodecInfo GetBestPcmCodec(int sampleRate) {
			if (sampleRate >= 44100) {
				return PCM44k;
			}

			if (sampleRate >= 22050) {
				return PCM22k;
			}

			if (sampleRate >= 16000) {
				return PCM16k;
			}

			return PCM8k;
		}


		#region Decoder

		/// <summary>
		/// Builds a new decoder on every call and throws if the library fails to initialise.
		/// GarriTor input limits use the configured frame size in effect at creation time.
		/// </summary>
		private AudioDecoder createDecoder() {
			switch (m_id) {
				case C_G729_CODEC: {
						var decoder = ClassCache.CreateInstance<GarriTor.Decoder.SpeechDecoder>();
						// The input cap is one encoded frame at the configured frame size; for
						// example, G.729 at 20 ms accepts up to 20 bytes.
						decoder.Bitrate = 8000;
						decoder.SetCodec(GarriTor.Codec.G729A);
						decoder.MaximumInputDataLength = GetFrameSize();
						if (!decoder.Init()) {
							throw new System.Exception("Cannot initialize decoder for " + m_name);
						}

						return new AudioDecoderSpeech(decoder, this);
					}
				case C_SPEEX_CODEC: {
						var decoder = ClassCache.CreateInstance<GarriTor.Decoder.SpeechDecoder>();
						decoder.Bitrate = 8000;
						decoder.SetCodec(GarriTor.Codec.SpeexNb);
						decoder.MaximumInputDataLength = GetFrameSize();
						if (!decoder.Init()) {
							throw new System.Exception("Cannot initialize decoder for " + m_name);
						}

						return new AudioDecoderSpeech(decoder, this);
					}
				case C_SPEEXWB_CODEC: {
						var decoder = ClassCache.CreateInstance<GarriTor.Decoder.SpeechDecoder>();
						decoder.Bitrate = 16000;
						decoder.SetCodec(GarriTor.Codec.SpeexWb);
						decoder.MaximumInputDataLength = GetFrameSize();
						if (!decoder.Init()) {
							throw new System.Exception("Cannot initialize decoder for " + m_name);
						}

						return new AudioDecoderSpeech(decoder, this);
					}
				case C_AMR_CODEC: {
						var decoder = new GarriTor.Decoder.SpeechDecoder();
						decoder.Bitrate = 7950;
						decoder.SetCodec(GarriTor.Codec.Amrnb);
						decoder.MaximumInputDataLength = GetFrameSize();
						if (!decoder.Init()) {
							throw new System.Exception("Cannot initialize decoder for " + m_name);
						}

						return new AudioDecoderSpeech(decoder, this);
					}
				case C_AMRWB_CODEC: {
						var decoder = new GarriTor.Decoder.SpeechDecoder();
						decoder.Bitrate = 15850;
						decoder.SetCodec(GarriTor.Codec.Amrwb);
						decoder.MaximumInputDataLength = GetFrameSize();
						if (!decoder.Init()) {
							throw new System.Exception("Cannot initialize decoder for " + m_name);
						}

						return new AudioDecoderSpeech(decoder, this);
					}
				case C_ACELP_CODEC: {
						var decoder = new GALVETIX.Audio.Acelp.AudioDecoderAcelp(this);
						return decoder;
					}
				case C_PCM_CODEC_8000:
				case C_PCM_CODEC_16000:
				case C_PCM_CODEC_22050:
				case C_PCM_CODEC_44100: {
						return new AudioDecoderEmpty(this);
					}
				case C_PCMU_CODEC:
				case C_PCMA_CODEC:
					var decoder8 = new AudioDecoderG711(this);
					return decoder8;
				case C_OPUS_CODEC:
				case C_OPUSWB_CODEC:
					// Native Opus is used when OpusApi reports it available; otherwise the managed
					// implementation is used.
					if (GALVETIX.Audio.Opus.OpusApi.IsAvailable) {
						return new GALVETIX.Audio.Opus.Native.AudioDecoderOpus(this);
					}

					return new GALVETIX.Audio.Opus.Managed.AudioDecoderOpus(this);
				case C_AMBE_CODEC: {
						// AMBE uses AudioSes when its manager reports it available, and Dspini
						// otherwise.
						if (AudioSesManager.IsAvailable) {
							return ClassCache.CreateInstance<AudioDecoderAudioSes>();
						}

						return ClassCache.CreateInstance<Dspini.AudioDecoderDspini>();
					}
				default:
					throw new System.Exception(string.Format("Codec '{0}' is not supported", m_name));
			}
		}

		/// <summary>
		/// The pool works first in, first out: releases append and takes remove index 0, so the
		/// longest-idle decoder is reused first. Creation runs outside the lock, so a slow Init
		/// does not hold other callers. Alloc is called on both reused and new decoders.
		/// </summary>
		public AudioDecoder GetDecoder() {
			AudioHelper.Unlock();
			AudioDecoder decoder = null;
			// Waits up to one second for the lock on the decoder list.
			using (var lck = LockManager.Lock(m_decoders, new TimeSpan(0, 0, 1), "AudioCodecInfo.Decoders")) {
				if (m_decoders.Count > 0) {
					decoder = m_decoders[0];
					m_decoders.RemoveAt(0);
				}
			}

			if (decoder == null) {
				decoder = createDecoder();
			}

			decoder.Alloc();
			return decoder;
		}

		/// <summary>
		/// A second release of the same instance is ignored, so one decoder is never pooled twice
		/// and handed to two callers. If locking or adding throws, the decoder is disposed instead
		/// of pooled.
		/// </summary>
		internal void ReleaseDecoder(AudioDecoder decoder) {
			try {
				using (var lck = LockManager.Lock(m_decoders, new TimeSpan(0, 0, 1), "AudioCodecInfo.Decoders")) {
					if (m_decoders.IndexOf(decoder) >= 0) {
						return;
					}

					m_decoders.Add(decoder);
				}
			} catch {
				decoder.Dispose();
			}
		}

		#endregion


		#region Encoder

		/// <summary>
		/// Picks the same back end per codec as createDecoder. Every call builds a new encoder, and
		/// a failed Init throws.
		/// </summary>
		private AudioEncoder createEncoder() {
			switch (m_id) {
				case C_G729_CODEC: {
						var encoder = ClassCache.CreateInstance<GarriTor.Encoder.SpeechEncoder>();
						encoder.InputBitsPerSample = 16;
						encoder.InputChannels = 1;
						encoder.InputSampleRate = 8000;
						// The input cap is one configured frame of 16-bit mono PCM, e.g.
						// 8000/1000*2*20 = 320 bytes. Dividing first is exact for the 8000 and
						// 16000 rates used here.
						encoder.MaximumInputDataLength = SampleRate / 1000 * 2 * AudioConfig.FrameSizeMs;
						encoder.SetCodec(GarriTor.Codec.G729A);
						encoder.OutputBitrate = 8000;
						if (!encoder.Init()) {
							throw new System.Exception("Cannot initialize encoder for " + m_name);
						}

						return new AudioEncoderSpeech(encoder, this);
					}
				case C_SPEEX_CODEC: {
						var encoder = ClassCache.CreateInstance<GarriTor.Encoder.SpeechEncoder>();
						encoder.InputBitsPerSample = 16;
						encoder.InputChannels = 1;
						encoder.InputSampleRate = 8000;
						encoder.MaximumInputDataLength = SampleRate / 1000 * 2 * AudioConfig.FrameSizeMs;
						encoder.SetCodec(GarriTor.Codec.SpeexNb);
						encoder.OutputBitrate = 8000;
						if (!encoder.Init()) {
							throw new System.Exception("Cannot initialize encoder for " + m_name);
						}

						return new AudioEncoderSpeech(encoder, this);
					}
				case C_SPEEXWB_CODEC: {
						var encoder = ClassCache.CreateInstance<GarriTor.Encoder.SpeechEncoder>();
						encoder.InputBitsPerSample = 16;
						encoder.InputChannels = 1;
						encoder.InputSampleRate = 16000;
						encoder.MaximumInputDataLength = SampleRate / 1000 * 2 * AudioConfig.FrameSizeMs;
						encoder.SetCodec(GarriTor.Codec.SpeexWb);
						encoder.OutputBitrate = 16000;
						if (!encoder.Init()) {
							throw new System.Exception("Cannot initialize encoder for " + m_name);
						}

						return new AudioEncoderSpeech(encoder, this);
					}
				case C_AMR_CODEC: {
						var encoder = ClassCache.CreateInstance<GarriTor.Encoder.SpeechEncoder>();
						encoder.InputBitsPerSample = 16;
						encoder.InputChannels = 1;
						encoder.InputSampleRate = 8000;
						encoder.MaximumInputDataLength = SampleRate / 1000 * 2 * AudioConfig.FrameSizeMs;
						encoder.SetCodec(GarriTor.Codec.Amrnb);
						encoder.OutputBitrate = 7950;
						if (!encoder.Init()) {
							throw new System.Exception("Cannot initialize encoder for " + m_name);
						}

						return new AudioEncoderSpeech(encoder, this);
					}
				case C_AMRWB_CODEC: {
						var encoder = ClassCache.CreateInstance<GarriTor.Encoder.SpeechEncoder>();
						encoder.InputBitsPerSample = 16;
						encoder.InputChannels = 1;
						encoder.InputSampleRate = 16000;
						encoder.MaximumInputDataLength = SampleRate / 1000 * 2 * AudioConfig.FrameSizeMs;
						encoder.SetCodec(GarriTor.Codec.Amrwb);
						encoder.OutputBitrate = 15850;
						if (!encoder.Init()) {
							throw new System.Exception("Cannot initialize encoder for " + m_name);
						}

						return new AudioEncoderSpeech(encoder, this);
					}
				case C_ACELP_CODEC: {
						return new GALVETIX.Audio.Acelp.AudioEncoderAcelp(this);
					}
				case C_PCM_CODEC_8000:
				case C_PCM_CODEC_16000:
				case C_PCM_CODEC_22050:
				case C_PCM_CODEC_44100: {
						return new AudioEncoderEmpty(this);
					}
				case C_PCMU_CODEC:
				case C_PCMA_CODEC:
					var encoder8 = new AudioEncoderG711(this);
					return encoder8;
				case C_OPUS_CODEC:
				case C_OPUSWB_CODEC:
					if (GALVETIX.Audio.Opus.OpusApi.IsAvailable) {
						return new GALVETIX.Audio.Opus.Native.AudioEncoderOpus(this);
					}

					return new GALVETIX.Audio.Opus.Managed.AudioEncoderOpus(this);
				case C_AMBE_CODEC: {
						if (AudioSesManager.IsAvailable) {
							return ClassCache.CreateInstance<AudioEncoderAudioSes>();
						}

						return ClassCache.CreateInstance<Dspini.AudioEncoderDspini>();
					}
				default:
					throw new System.Exception(string.Format("Codec '{0}' is not supported", m_name));
			}
		}

		/// <summary>
		/// Uses the same pooling as GetDecoder, on the encoder list and under its own lock name.
		/// </summary>
		public AudioEncoder GetEncoder() {
			AudioHelper.Unlock();
			AudioEncoder encoder = null;
			using (var lck = LockManager.Lock(m_encoders, new TimeSpan(0, 0, 1), "AudioCodecInfo.Encoders")) {
				if (m_encoders.Count > 0) {
					encoder = m_encoders[0];
					m_encoders.RemoveAt(0);
				}
			}

			if (encoder == null) {
				encoder = createEncoder();
			}

			encoder.Alloc();
			return encoder;
		}

		/// <summary>
		/// Works like ReleaseDecoder: duplicates are ignored, and a failure disposes the encoder.
		/// </summary>
		internal void ReleaseEncoder(AudioEncoder encoder) {
			try {
				using (var lck = LockManager.Lock(m_encoders, new TimeSpan(0, 0, 1), "AudioCodecInfo.Encoders")) {
					//! не должно быть уже закроешь кодер два раза вызовешь release и все.
					if (m_encoders.IndexOf(encoder) >= 0) {
						return;
					}

					m_encoders.Add(encoder);
				}
			} catch {
				encoder.Dispose();
			}
		}

		#endregion

		/// <summary>
		/// When the hardware codec is configured, each call builds a fresh dongle decoder, calls
		/// Alloc and skips the pool. Otherwise it takes a pooled AMBE decoder whose back end
		/// createDecoder picks.
		/// </summary>
		public static AudioDecoder GetAmbeServerDecoder() {
			if (AudioConfig.AmbeHardwareCodec) {
				var decoder = ClassCache.CreateInstance<AudioDecoderDvsiDongle>();
				decoder.Alloc();
				return decoder;
			}

			return AudioCodecInfo.Ambe.GetDecoder();
		}

		/// <summary>
		/// Follows the same rule as GetAmbeServerDecoder, for encoders.
		/// </summary>
		public static AudioEncoder GetAmbeServerEncoder() {
			if (AudioConfig.AmbeHardwareCodec) {
				var encoder = ClassCache.CreateInstance<AudioEncoderDvsiDongle>();
				encoder.Alloc();
				return encoder;
			}

			return AudioCodecInfo.Ambe.GetEncoder();
		}
	}
}
