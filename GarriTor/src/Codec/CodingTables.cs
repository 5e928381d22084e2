/*
 * Builds one fixed set of codec tables per process and gives them to each new instance. The static
 * constructor fills two jagged grids of ChannelInfo entries from TableStore and wraps each grid in
 * nested GridCopier objects. It then puts each tree into a single-entry TrackEntry array and
 * groups both arrays in Codebooks. The instance constructor passes SampleRates, Codebooks and many
 * TableData, CodecIndexData and CodecData arrays into one TableSet stored in Config. The runtime
 * runs the static constructor before any instance is built, so Config always receives finished
 * static tables.
 */
namespace Codec
{
    internal sealed class CodingTables
    {
        /// <summary>
        /// Each instance gets a new TableSet, but it is built from the same static arrays as every
        /// other instance.
        /// </summary>
        public TableSet Config;
        /// <summary>
        /// Shared by every instance, since the same array reference is passed to each TableSet.
        /// </summary>
        internal static float[] SampleRates;
        /// <summary>
        /// Passed twice to the single TrackEntry in FirstBooks; SecondaryTree plays the same role
        /// for SecondBooks.
        /// </summary>
        internal static GridCopier PrimaryTree;
        internal static GridCopier SecondaryTree;
        internal static TrackEntry[] FirstBooks;
        internal static TrackEntry[] SecondBooks;
        internal static TrackGroup[] Codebooks;

        static CodingTables()
        {
            SampleRates = new float[] { 8000f, 14000f, 42000f };

            // Eight rows of different lengths; slots not assigned below stay null, so rows 1 to 5
            // hold an entry only at index 2, and row 0 is one null slot.
            ChannelInfo[][] primary = new ChannelInfo[8][];
            primary[0] = new ChannelInfo[1];
            primary[1] = new ChannelInfo[3];
            primary[1][2] = new ChannelInfo(TableStore.TableRef001);
            primary[2] = new ChannelInfo[3];
            primary[2][2] = new ChannelInfo(TableStore.TableRef006);
            primary[3] = new ChannelInfo[3];
            primary[3][2] = new ChannelInfo(TableStore.TableRef009);
            primary[4] = new ChannelInfo[3];
            primary[4][2] = new ChannelInfo(TableStore.TableRef012);
            primary[5] = new ChannelInfo[3];
            primary[5][2] = new ChannelInfo(TableStore.TableRef015);
            primary[6] = new ChannelInfo[2];
            primary[6][0] = new ChannelInfo(TableStore.TableRef018);
            primary[6][1] = new ChannelInfo(TableStore.TableRef021);
            primary[7] = new ChannelInfo[3];
            primary[7][0] = new ChannelInfo(TableStore.TableRef024);
            primary[7][1] = new ChannelInfo(TableStore.TableRef027);
            primary[7][2] = new ChannelInfo(TableStore.TableRef030);
            // Must be built before FirstBooks below, which reads PrimaryTree; if that array were
            // moved above this line, the TrackEntry would receive null trees.
            PrimaryTree = new GridCopier(new GridCopier(primary));

            // Same pattern with ten rows: rows 1 to 6 fill only index 2, rows 7 and 8 fill both of
            // their two slots, and row 9 fills all three.
            ChannelInfo[][] secondary = new ChannelInfo[10][];
            secondary[0] = new ChannelInfo[1];
            secondary[1] = new ChannelInfo[3];
            secondary[1][2] = new ChannelInfo(TableStore.TableRef035);
            secondary[2] = new ChannelInfo[3];
            secondary[2][2] = new ChannelInfo(TableStore.TableRef038);
            secondary[3] = new ChannelInfo[3];
            secondary[3][2] = new ChannelInfo(TableStore.TableRef041);
            secondary[4] = new ChannelInfo[3];
            secondary[4][2] = new ChannelInfo(TableStore.TableRef044);
            secondary[5] = new ChannelInfo[3];
            secondary[5][2] = new ChannelInfo(TableStore.TableRef047);
            secondary[6] = new ChannelInfo[3];
            secondary[6][2] = new ChannelInfo(TableStore.TableRef050);
            secondary[7] = new ChannelInfo[2];
            secondary[7][0] = new ChannelInfo(TableStore.TableRef053);
            secondary[7][1] = new ChannelInfo(TableStore.TableRef056);
            secondary[8] = new ChannelInfo[2];
            secondary[8][0] = new ChannelInfo(TableStore.TableRef059);
            secondary[8][1] = new ChannelInfo(TableStore.TableRef062);
            secondary[9] = new ChannelInfo[3];
            secondary[9][0] = new ChannelInfo(TableStore.TableRef065);
            secondary[9][1] = new ChannelInfo(TableStore.TableRef068);
            secondary[9][2] = new ChannelInfo(TableStore.TableRef071);
            SecondaryTree = new GridCopier(new GridCopier(secondary));

            // One entry whose table reference and tree are each passed twice, once for each
            // matching slot of the TrackEntry constructor.
            FirstBooks = new TrackEntry[]
            {
                new TrackEntry(1, 0, 32, Constants.FirstKind, TableStore.TableRef032, TableStore.TableRef032, PrimaryTree, PrimaryTree)
            };
            SecondBooks = new TrackEntry[]
            {
                new TrackEntry(1, 0, 32, Constants.SecondKind, TableStore.TableRef073, TableStore.TableRef073, SecondaryTree, SecondaryTree)
            };

            // Index 0 holds the primary books and index 1 the secondary books; both groups use the
            // same group kind.
            Codebooks = new TrackGroup[2];
            Codebooks[0] = new TrackGroup(Constants.GroupKind, FirstBooks);
            Codebooks[1] = new TrackGroup(Constants.GroupKind, SecondBooks);
        }

        /// <summary>
        /// Runs after the static constructor, so SampleRates and Codebooks are already filled when
        /// they are passed here.
        /// </summary>
        public CodingTables()
        {
            // Several slots receive the same array twice (BandOffsets, States, IntTables, and new
            // pairs of LowLimits and HighLimits), and four slots get typed nulls, whose casts fix
            // the argument type.
            this.Config = 
                new
                    TableSet(
                        2, 
                        CodingTables.SampleRates, 
                        TableData.ScaleFactors, 
                        -1, 
                        8000, 
                        9000, 
                        TableData.BandOffsets, 
                        TableData.BandOffsets, 
                        TableData.GainSettings, 
                        CodecIndexData.StartIndexes, 
                        CodecIndexData.EndIndexes, 
                        TableData.States, 
                        (HashState[])null, 
                        TableData.States, 
                        TableData.Triples, 
                        TableData.IntTables, 
                        TableData.IntTables, 
                        (JaggedIntTable[])null, 
                        (JaggedIntTable[])null, 
                        CodecIndexData.ChannelIndexes, 
                        TableData.ChannelTables, 
                        TableData.Coefficients, 
                        (float[])null, 
                        new int[][] { TableData.LowLimits, TableData.LowLimits }, 
                        new int[][] { TableData.HighLimits, TableData.HighLimits }, 
                        CodecIndexData.BandIndexes, 
                        TableData.StepTable, 
                        TableData.ModeTable, 
                        TableData.LimitTable, 
                        CodecData.DefaultBits, 
                        TableData.LevelTable, 
                        TableData.ShiftTable, 
                        CodecPresets.DefaultWeights, 
                        CodecIndexData.PairIndexes, 
                        1, 
                        TableData.GroupTables, 
                        CodingTables.Codebooks);
        }
    }
}
