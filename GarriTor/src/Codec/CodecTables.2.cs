namespace Codec
{
    /// <summary>
    /// Every instance builds its own SetupInfo from the same static tables. The static constructor
    /// always runs before the first instance, so SampleRates and BlockPairs are already set when
    /// line 39 reads them.
    /// </summary>
    internal sealed class CodecTables
    {
        public SetupInfo Config;
        internal static float[] SampleRates;
        internal static BlockTable PrimaryTree;
        internal static BlockTable SecondaryTree;
        internal static Track[] FirstBlocks;
        internal static Track[] SecondBlocks;
        internal static PageSet[] BlockPairs;

        public CodecTables()
        {
            // This is the shared static array itself, not a copy.
            float[] f = SampleRates;
            float[] limit = Presets.FloatLimits;
            int num = -1;
            int denominatorLimit = 0x1f40;
            int num2 = 0x2328;
            int[] maximum = Presets.IntBounds;
            // maximum and minimum point at one array. The same holds for the two StateBlocks
            // arguments and the two Copiers arguments below.
            int[] minimum = Presets.IntBounds;
            WeightedIndexSet[] predefinedSabrModeTable = Presets.WeightedSets;
            int[] numerators = Constants.IntsA;
            int[] denominators = Constants.IntsB;
            StateBlock[] primaryCodecMappings = Presets.StateBlocks;
            StateBlock[] codecInfoTags = Presets.StateBlocks;
            IntTriple[] tagInfos = Presets.Triples;
            TableCopier[] endodedTagRevCodeMap = Presets.Copiers;
            TableCopier[] mappedToEncodedTagCodeMap = Presets.Copiers;
            int[] streamingIDTagValues = Constants.IntsC;
            FilterBank[] tagMappings = Presets.FilterBanks;
            float[] values = Presets.FloatValues;
            // Both rows of each jagged array are the same row object, so a change made through one
            // row shows in the other.
            int[][] larray1 = new int[][] { Presets.FirstRow, Presets.FirstRow };
            int[][] rateLimits = new int[][] { Presets.SecondRow, Presets.SecondRow };
            this.Config = new SetupInfo(2, f, limit, num, denominatorLimit, num2, maximum, minimum, predefinedSabrModeTable, numerators, denominators, primaryCodecMappings, null, codecInfoTags, tagInfos, endodedTagRevCodeMap, mappedToEncodedTagCodeMap, null, null, streamingIDTagValues, tagMappings, values, null, larray1, rateLimits, Constants.ValueD, Presets.ExtraA, Presets.ExtraB, Presets.ExtraC, BlockSizes.Default, Presets.ExtraD, Presets.ExtraE, Codec.SampleRates.Default, Constants.ValueE, 1, Presets.ExtraF, BlockPairs);
        }

        static CodecTables()
        {
            // There are three rates in ascending order: 8000, 14000 and 42000.
            float[] larray1 = new float[] { 8000f, 14000f, 42000f };
            SampleRates = larray1;
            // Row 0 holds a single null. Rows 1-5 have nulls at indexes 0 and 1 and their entry at
            // index 2. The last two rows fill from index 0, with lengths 2 and 3.
            PacketInfo[][] larray2 = new PacketInfo[][]
            {
                new PacketInfo[1],
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef001) },
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef006) },
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef009) },
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef012) },
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef015) },
                new PacketInfo[] { new PacketInfo(LookupTables2.TableRef018), new PacketInfo(LookupTables2.TableRef021) },
                new PacketInfo[] { new PacketInfo(LookupTables2.TableRef024), new PacketInfo(LookupTables2.TableRef027), new PacketInfo(LookupTables2.TableRef030) }
            };
            PrimaryTree = new BlockTable(new BlockTable(larray2));
            PacketInfo[][] larray3 = new PacketInfo[][]
            {
                new PacketInfo[1],
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef035) },
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef038) },
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef041) },
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef044) },
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef047) },
                new PacketInfo[] { null, null, new PacketInfo(LookupTables2.TableRef050) },
                new PacketInfo[] { new PacketInfo(LookupTables2.TableRef053), new PacketInfo(LookupTables2.TableRef056) },
                new PacketInfo[] { new PacketInfo(LookupTables2.TableRef059), new PacketInfo(LookupTables2.TableRef062) },
                new PacketInfo[] { new PacketInfo(LookupTables2.TableRef065), new PacketInfo(LookupTables2.TableRef068), new PacketInfo(LookupTables2.TableRef071) }
            };
            SecondaryTree = new BlockTable(new BlockTable(larray3));
            // The trees must be assigned above this line, or each Track would receive null. Each
            // Track passes the same table and tree twice.
            Track larray4 = new Track(1, 0, 0x20, ProfileTables.StepRange, LookupTables2.TableRef032, LookupTables2.TableRef032, PrimaryTree, PrimaryTree);
            FirstBlocks = new Track[] { larray4 };
            Track larray5 = new Track(1, 0, 0x20, ProfileTables.LongRange, LookupTables2.TableRef073, LookupTables2.TableRef073, SecondaryTree, SecondaryTree);
            SecondBlocks = new Track[] { larray5 };
            // FirstBlocks and SecondBlocks must exist before this line. Both page sets use GroupA,
            // and index 0 maps to the primary tree.
            BlockPairs = new PageSet[] { new PageSet(ProfileTables.GroupA, FirstBlocks), new PageSet(ProfileTables.GroupA, SecondBlocks) };
        }
    }
}
