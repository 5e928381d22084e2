/*
 * Builds one shared configuration for a frame codec out of fixed tables. Two jagged block maps are
 * wrapped into PrecomputedTable instances. Each map feeds a one-entry EndpointDescriptor array,
 * and both arrays are paired with TableBuilder.PrimaryEntries in ChannelLayouts. The constructor
 * passes ChannelLayouts, SampleRates and many Catalog and Constants2 values into a single
 * FrameContext. C# runs static field initializers in the order they are written, so the maps must
 * stay above the block arrays, and those above ChannelLayouts, or the later fields would capture
 * null.
 */
namespace Support
{
    internal sealed class CodecTables
    {
        public CodecTables()
        {
            // The argument order must match the FrameContext constructor exactly, because the call
            // passes many values of the same kind by position. The two inner jagged arrays each
            // repeat one Catalog row twice.
            this.Config = new FrameContext(2, CodecTables.SampleRates, Catalog.bow, -1, 8000, 9000, Catalog.Ⴍ, Catalog.Ⴍ, Catalog.boy, Constants2.Ⴀ, Constants2.Ⴓ, Catalog.boz, null, Catalog.boz, Catalog.bpc, Catalog.bpa, Catalog.bpa, null, null, Constants2.Ⴍ, Catalog.bpd, Catalog.Ⴗ, null, new int[][]
            {
                Catalog.bpe,
                Catalog.bpe
            }, new int[][]
            {
                Catalog.bpf,
                Catalog.bpf
            }, Constants2.bek, Catalog.bpg, Catalog.bph, Catalog.Ⴈ, Flags2.bfa, Catalog.Ⴄ, Catalog.bpb, Limits.avp, Constants2.Ⴄ, 1, Catalog.Ⴅ, CodecTables.ChannelLayouts);
        }

        /// <summary>
        /// A public field set once by the constructor, so any caller can replace it.
        /// </summary>
        public FrameContext Config;

        /// <summary>
        /// Holds three float values, passed to FrameContext as its second argument.
        /// </summary>
        internal static float[] SampleRates = new float[]
        {
            8000f,
            14000f,
            42000f
        };

        /// <summary>
        /// The outer array has 8 rows. Row 0 is a single null slot, rows 1 to 5 fill only their
        /// third slot, and rows 6 and 7 are fully populated with two and three entries. The result
        /// of the inner PrecomputedTable is passed to a second PrecomputedTable constructor.
        /// </summary>
        internal static PrecomputedTable PrimaryMap = new PrecomputedTable(new PrecomputedTable(new BlockDescriptor[][]
        {
            new BlockDescriptor[1],
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle01)
            },
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle06)
            },
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle09)
            },
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle12)
            },
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle15)
            },
            new BlockDescriptor[]
            {
                new BlockDescriptor(LookupTables.Handle18),
                new BlockDescriptor(LookupTables.Handle21)
            },
            new BlockDescriptor[]
            {
                new BlockDescriptor(LookupTables.Handle24),
                new BlockDescriptor(LookupTables.Handle27),
                new BlockDescriptor(LookupTables.Handle30)
            }
        }));

        /// <summary>
        /// Has the same shape as PrimaryMap but with 10 rows: six rows fill only the third slot,
        /// followed by two full pairs and one full triple.
        /// </summary>
        internal static PrecomputedTable SecondaryMap = new PrecomputedTable(new PrecomputedTable(new BlockDescriptor[][]
        {
            new BlockDescriptor[1],
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle35)
            },
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle38)
            },
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle41)
            },
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle44)
            },
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle47)
            },
            new BlockDescriptor[]
            {
                null,
                null,
                new BlockDescriptor(LookupTables.Handle50)
            },
            new BlockDescriptor[]
            {
                new BlockDescriptor(LookupTables.Handle53),
                new BlockDescriptor(LookupTables.Handle56)
            },
            new BlockDescriptor[]
            {
                new BlockDescriptor(LookupTables.Handle59),
                new BlockDescriptor(LookupTables.Handle62)
            },
            new BlockDescriptor[]
            {
                new BlockDescriptor(LookupTables.Handle65),
                new BlockDescriptor(LookupTables.Handle68),
                new BlockDescriptor(LookupTables.Handle71)
            }
        }));

        /// <summary>
        /// The one descriptor passes PrimaryMap for both of its map arguments and Handle32 for both
        /// of its handle arguments.
        /// </summary>
        internal static EndpointDescriptor[] ShortBlocks = new EndpointDescriptor[]
        {
            new EndpointDescriptor(1, 0, 32, TableBuilder.ShortLevels, LookupTables.Handle32, LookupTables.Handle32, CodecTables.PrimaryMap, CodecTables.PrimaryMap)
        };

        internal static EndpointDescriptor[] LongBlocks = new EndpointDescriptor[]
        {
            new EndpointDescriptor(1, 0, 32, TableBuilder.WideLevels, LookupTables.Handle73, LookupTables.Handle73, CodecTables.SecondaryMap, CodecTables.SecondaryMap)
        };

        /// <summary>
        /// Both entries share PrimaryEntries and differ only in their block array, short first and
        /// long second.
        /// </summary>
        internal static IndexTable[] ChannelLayouts = new IndexTable[]
        {
            new IndexTable(TableBuilder.PrimaryEntries, CodecTables.ShortBlocks),
            new IndexTable(TableBuilder.PrimaryEntries, CodecTables.LongBlocks)
        };
    }
}
