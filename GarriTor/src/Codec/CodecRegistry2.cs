using System;

namespace Codec {
	internal sealed class CodecRegistry2 {
		public static SByte[] PrimaryMap = new SByte[2];
		public static SByte[] SecondaryMap = new SByte[4];
		public static SByte[] TertiaryMap = new SByte[6];
		public static SByte[] QuaternaryMap = new SByte[8];
		public static SByte[] QuinaryMap = new SByte[10];
		public static SByte[] SenaryMap = new SByte[22];
		public String Label = GarriTor.MP4Toolkit.CompressedMovieBox.DecodeString(867945668,
			0, null);
		public Int32 Level = 3;
		public ComponentHelpers Headers = new ComponentHelpers();
		public ServiceContext Context = new ServiceContext();
		public SymbolEntry Options = new SymbolEntry();
		public Int32 Flags = 65538;
		public TrigHelper[] Tags;
		public ExtraHandler Extra;
		public FooterHandler Footer;
		public PrimaryHandler Primary;
		public SecondaryHandler Secondary;
		public TertiaryHandler Tertiary;
		/// <summary>
		/// The constructor always runs Initialize, so IvfWriter's static tables must already be set
		/// when a registry is built.
		/// </summary>
		public CodecRegistry2() {
			this.Initialize();
		}
		public void Initialize() {
			this.Label = GarriTor.MP4Toolkit.CompressedMovieBox.DecodeString(867945667,
				7, null);
			Level = 3;
			Primary = new PrimaryHandler(ImageEncoder.BuildSample);
			Secondary = new SecondaryHandler(CodeTables.ReadBlock);
			Tertiary = new TertiaryHandler(ImageEncoder.Release);
			Tags = IvfWriter.TagTable;
			// Initialize clears Extra and Footer; only InitializeHeaders sets them, along with the
			// Headers handlers.
			Extra = null;
			Footer = null;
			Context.Handler = new ContextHandler(RateController.WriteChannelCodeAlt);
			// Index starts at 0, so this fills the single slot with the shared DefaultSettings
			// object itself; every registry holds the same instance.
			Context.Slots[Context.Index] = IvfWriter.DefaultSettings;
			Context.Reader = new ReaderHandler(RateController.GetFrameCost);
			Context.Writer = new WriterHandler(RateController.AllocateSampleBuffers);
			Context.Resolver = null;
			Context.Logger = new LoggerHandler(RateController.GetPreview);
		}
		/// <summary>
		/// Unlike Initialize, this leaves Context and its handlers untouched.
		/// </summary>
		public void InitializeHeaders() {
			this.Label = PositionedReader.DecodeString(6, 'í', 745510472);
			Level = 3;
			Primary = new PrimaryHandler(ImageEncoder.BuildSample);
			Secondary = new SecondaryHandler(CodeTables.ReadBlock);
			Tertiary = new TertiaryHandler(ImageEncoder.Release);
			Tags = IvfWriter.TagTable;
			Extra = new ExtraHandler(HandlerRegistry.ApplyFilter);
			Footer = new FooterHandler(HandlerRegistry.CheckTrack);
			Headers.Metadata = new MetadataHandler(HandlerRegistry.ProcessPacket);
			Headers.Status = new StatusHandler(HandlerRegistry.GetBufferObject);
			Headers.Input = new InputHandler(HandlerRegistry.CheckNoPayload);
			Headers.Output = new OutputHandler(HandlerRegistry.ReadSampleHeader);
		}
	}
}
