/*
 * Bundles the delegates, dispatch table and route object a session uses. The constructor runs
 * Initialize, which binds the core handlers, points Entries at EncoderContext.Descriptors and
 * stores EncoderContext.DefaultSettings into the Route bucket at Route.Depth. InitializeSecondary
 * rebinds the same core handlers and also sets Gateway, Resolver and the four MediaTables
 * delegates, leaving Route as it was.
 */
namespace Support
{
    internal sealed class ProtocolState
    {
        /// <summary>
        /// Zero-filled static tables shared by every instance; only their lengths are set here.
        /// </summary>
        public static sbyte[] ShortTable = new sbyte[2];
        public static sbyte[] MediumTable = new sbyte[4];
        public static sbyte[] LongTable = new sbyte[6];
        public static sbyte[] WideTable = new sbyte[8];
        public static sbyte[] HugeTable = new sbyte[10];
        public static sbyte[] JumboTable = new sbyte[0x16];
        public DispatchTable Dispatcher;
        public ResultFromContext Sink;
        public SourceReader Source;
        public SessionDispatcher[] Entries;
        public GatewayRoute Gateway;
        public ResolverCache Resolver;
        /// <summary>
        /// The constructor's call to Initialize replaces this value before construction ends.
        /// </summary>
        public string Endpoint = "rep";
        public int Attempts = 3;
        /// <summary>
        /// Field initializers run before the constructor body, so Route exists when Initialize
        /// writes into it.
        /// </summary>
        public MediaTables Settings = new MediaTables();
        public Transaction Route = new Transaction();
        public HuffmanParams Cache = new HuffmanParams();
        public int Limit = 0x10002;

        public ProtocolState()
        {
            this.Initialize();
        }

        public void Initialize()
        {
            this.Endpoint = "vsd";
            this.Attempts = 3;
            this.Dispatcher = new DispatchTable(FrameConverter.ConfigureTrack);
            this.Sink = new ResultFromContext(SymbolTables.BuildDecodeResult);
            this.Source = new SourceReader(FrameConverter.ReleaseFrame);
            this.Entries = EncoderContext.Descriptors;
            this.Gateway = null;
            this.Resolver = null;
            this.Route.Header = new HeaderSet(BlockDecoder2.DriveSessionStateMachine);
            // Buckets has a single slot, so this store succeeds only while Route.Depth is 0, as it
            // is on a new Transaction.
            this.Route.Buckets[this.Route.Depth] = EncoderContext.DefaultSettings;
            this.Route.Body = new BodySet(BlockDecoder2.ResolveFromChannel);
            this.Route.Footer = new FooterSet(BlockDecoder2.CheckFrameRate);
            this.Route.Trailer = null;
            this.Route.Finalizer = new InfoProvider(BlockDecoder2.ReturnNullFrame);
        }

        public void InitializeSecondary()
        {
            this.Endpoint = "unreadable";
            this.Attempts = 3;
            this.Dispatcher = new DispatchTable(FrameConverter.ConfigureTrack);
            this.Sink = new ResultFromContext(SymbolTables.BuildDecodeResult);
            this.Source = new SourceReader(FrameConverter.ReleaseFrame);
            this.Entries = EncoderContext.Descriptors;
            // After Initialize alone, Gateway and Resolver are null; only this method gives them
            // handlers.
            this.Gateway = new GatewayRoute(HandlerRegistry.Finish);
            this.Resolver = new ResolverCache(HandlerRegistry.Fail);
            this.Settings.Tertiary = new ByteBlockTransformFactory(HandlerRegistry.ProcessSample);
            this.Settings.Quaternary = new RefContextResolver(HandlerRegistry.GetContext);
            this.Settings.Secondary = new BodyCodec(HandlerRegistry.Ignore);
            this.Settings.Primary = new HeaderCodec(HandlerRegistry.ParseBox);
        }
    }
}
