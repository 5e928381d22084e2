/*
 * Gathers a large set of shared static tables (arrays of ints, floats and longs, plus arrays of
 * structured entries) and, on construction, bundles a chosen subset of them into one TableSet
 * stored on the instance, along with several constants and members of other Codec types. The
 * static fields belong to the type, so every LookupTables instance sees the same arrays. Whatever
 * those fields hold when the constructor runs is what gets passed on. A field never assigned is
 * still null at that point, so the tables need to be filled before the first instance is created.
 */
namespace Codec
{
	internal sealed partial class LookupTables
	{
		/// <summary>
		/// Built by the constructor, so each instance gets its own TableSet, though the array
		/// references it was given are the shared static ones.
		/// </summary>
		public Codec.TableSet State;
		/// <summary>
		/// Numeric tables shared by all instances; the constructor passes several of them, such as
		/// Offsets, Indices, Weights and Gains, straight into TableSet.
		/// </summary>
		internal static int[] Offsets;
		internal static int[] Indices;
		internal static int[] Ranks;
		internal static int[] Masks;
		internal static int[][] Groups;
		internal static float[] Weights;
		internal static float[] Biases;
		internal static float[] Scales;
		internal static float[] Gains;
		internal static float[] Thresholds;
		internal static Codec.QuantTable[] Nodes;
		internal static float[] Rates;
		internal static Codec.GainParams[] Edges;
		internal static Codec.HashState[] Layers;
		internal static Codec.JaggedIntTable[] RangesA;
		internal static Codec.JaggedIntTable[] RangesB;
		internal static Codec.JaggedIntTable[] RangesC;
		internal static Codec.ValueTriple[] Cells;
		internal static float[] Coefficients;
		internal static int[] SourcesA;
		internal static int[] SourcesB;
		internal static int[] Steps;
		internal static int[] Counters;
		/// <summary>
		/// Each numbered series is a long keys array, in most cases a long values array of the same
		/// name, and a ChannelInfo; the grouping of the three is by name.
		/// </summary>
		internal static long[] SeriesOneKeys;
		internal static long[] SeriesOneValues;
		internal static Codec.ChannelInfo SeriesOneIndex;
		internal static long[] SeriesTwoKeys;
		internal static long[] SeriesTwoValues;
		internal static Codec.ChannelInfo SeriesTwoIndex;
		internal static long[] SeriesThreeKeys;
		internal static long[] SeriesThreeValues;
		internal static Codec.ChannelInfo SeriesThreeIndex;
		internal static long[] SeriesFourKeys;
		internal static long[] SeriesFourValues;
		internal static Codec.ChannelInfo SeriesFourIndex;
		internal static long[] SeriesFiveKeys;
		internal static long[] SeriesFiveValues;
		internal static Codec.ChannelInfo SeriesFiveIndex;
		internal static long[] SeriesSixKeys;
		internal static long[] SeriesSixValues;
		internal static Codec.ChannelInfo SeriesSixIndex;
		internal static long[] SeriesSevenKeys;
		internal static long[] SeriesSevenValues;
		internal static Codec.ChannelInfo SeriesSevenIndex;
		internal static long[] SeriesEightKeys;
		internal static long[] SeriesEightValues;
		internal static Codec.ChannelInfo SeriesEightIndex;
		internal static long[] SeriesNineKeys;
		internal static long[] SeriesNineValues;
		internal static Codec.ChannelInfo SeriesNineIndex;
		internal static long[] SeriesTenKeys;
		internal static long[] SeriesTenValues;
		internal static Codec.ChannelInfo SeriesTenIndex;
		internal static long[] SeriesElevenKeys;
		internal static long[] SeriesElevenValues;
		internal static Codec.ChannelInfo SeriesElevenIndex;
		internal static long[] SeriesTwelveKeys;
		internal static long[] SeriesTwelveValues;
		internal static Codec.ChannelInfo SeriesTwelveIndex;
		/// <summary>
		/// Thirteen and Fourteen, like TwentySeven, TwentyEight and FortyFour further down, have a
		/// keys array and a ChannelInfo but no values array.
		/// </summary>
		internal static long[] SeriesThirteenKeys;
		internal static Codec.ChannelInfo SeriesThirteenIndex;
		internal static long[] SeriesFourteenKeys;
		internal static Codec.ChannelInfo SeriesFourteenIndex;
		internal static long[] SeriesFifteenKeys;
		internal static long[] SeriesFifteenValues;
		internal static Codec.ChannelInfo SeriesFifteenIndex;
		internal static long[] SeriesSixteenKeys;
		internal static long[] SeriesSixteenValues;
		internal static Codec.ChannelInfo SeriesSixteenIndex;
		internal static long[] SeriesSeventeenKeys;
		internal static long[] SeriesSeventeenValues;
		internal static Codec.ChannelInfo SeriesSeventeenIndex;
		internal static long[] SeriesEighteenKeys;
		internal static long[] SeriesEighteenValues;
		internal static Codec.ChannelInfo SeriesEighteenIndex;
		internal static long[] SeriesNineteenKeys;
		internal static long[] SeriesNineteenValues;
		internal static Codec.ChannelInfo SeriesNineteenIndex;
		internal static long[] SeriesTwentyKeys;
		internal static long[] SeriesTwentyValues;
		internal static Codec.ChannelInfo SeriesTwentyIndex;
		internal static long[] SeriesTwentyOneKeys;
		internal static long[] SeriesTwentyOneValues;
		internal static Codec.ChannelInfo SeriesTwentyOneIndex;
		internal static long[] SeriesTwentyTwoKeys;
		internal static long[] SeriesTwentyTwoValues;
		internal static Codec.ChannelInfo SeriesTwentyTwoIndex;
		internal static long[] SeriesTwentyThreeKeys;
		internal static long[] SeriesTwentyThreeValues;
		internal static Codec.ChannelInfo SeriesTwentyThreeIndex;
		internal static long[] SeriesTwentyFourKeys;
		internal static long[] SeriesTwentyFourValues;
		internal static Codec.ChannelInfo SeriesTwentyFourIndex;
		internal static long[] SeriesTwentyFiveKeys;
		internal static long[] SeriesTwentyFiveValues;
		internal static Codec.ChannelInfo SeriesTwentyFiveIndex;
		internal static long[] SeriesTwentySixKeys;
		internal static long[] SeriesTwentySixValues;
		internal static Codec.ChannelInfo SeriesTwentySixIndex;
		internal static long[] SeriesTwentySevenKeys;
		internal static Codec.ChannelInfo SeriesTwentySevenIndex;
		internal static long[] SeriesTwentyEightKeys;
		internal static Codec.ChannelInfo SeriesTwentyEightIndex;
		internal static long[] SeriesTwentyNineKeys;
		internal static long[] SeriesTwentyNineValues;
		internal static Codec.ChannelInfo SeriesTwentyNineIndex;
		/// <summary>
		/// From thirty on, the fields drop the Series prefix but keep the same keys, values and
		/// ChannelInfo grouping, so search by the bare number when looking for these.
		/// </summary>
		internal static long[] ThirtyKeys;
		internal static long[] ThirtyValues;
		internal static Codec.ChannelInfo ThirtyIndex;
		internal static long[] ThirtyOneKeys;
		internal static long[] ThirtyOneValues;
		internal static Codec.ChannelInfo ThirtyOneIndex;
		internal static long[] ThirtyTwoKeys;
		internal static long[] ThirtyTwoValues;
		internal static Codec.ChannelInfo ThirtyTwoIndex;
		internal static long[] ThirtyThreeKeys;
		internal static long[] ThirtyThreeValues;
		internal static Codec.ChannelInfo ThirtyThreeIndex;
		internal static long[] ThirtyFourKeys;
		internal static long[] ThirtyFourValues;
		internal static Codec.ChannelInfo ThirtyFourIndex;
		internal static long[] ThirtyFiveKeys;
		internal static long[] ThirtyFiveValues;
		internal static Codec.ChannelInfo ThirtyFiveIndex;
		internal static long[] ThirtySixKeys;
		internal static long[] ThirtySixValues;
		internal static Codec.ChannelInfo ThirtySixIndex;
		internal static long[] ThirtySevenKeys;
		internal static long[] ThirtySevenValues;
		internal static Codec.ChannelInfo ThirtySevenIndex;
		internal static long[] ThirtyEightKeys;
		internal static long[] ThirtyEightValues;
		internal static Codec.ChannelInfo ThirtyEightIndex;
		internal static long[] ThirtyNineKeys;
		internal static long[] ThirtyNineValues;
		internal static Codec.ChannelInfo ThirtyNineIndex;
		internal static long[] FortyKeys;
		internal static long[] FortyValues;
		internal static Codec.ChannelInfo FortyIndex;
		internal static long[] FortyOneKeys;
		internal static long[] FortyOneValues;
		internal static Codec.ChannelInfo FortyOneIndex;
		internal static long[] FortyTwoKeys;
		internal static long[] FortyTwoValues;
		internal static Codec.ChannelInfo FortyTwoIndex;
		internal static long[] FortyThreeKeys;
		internal static long[] FortyThreeValues;
		internal static Codec.ChannelInfo FortyThreeIndex;
		internal static long[] FortyFourKeys;
		internal static Codec.ChannelInfo FortyFourIndex;
		internal static Codec.GridCopier MatrixA;
		internal static Codec.GridCopier MatrixB;
		internal static Codec.GridCopier MatrixC;
		/// <summary>
		/// TrackEntry sets and the TrackGroup array; of the fields from MatrixA down, only BiasSet
		/// reaches TableSet, as its final argument.
		/// </summary>
		internal static Codec.TrackEntry[] WeightSetA;
		internal static Codec.TrackEntry[] WeightSetB;
		internal static Codec.TrackEntry[] WeightSetC;
		internal static Codec.TrackGroup[] BiasSet;
		/// <summary>
		/// Runs the base object constructor, then builds State in a single call; it does no checks
		/// of its own, so null or short static tables are handed to TableSet as they are.
		/// </summary>
		public LookupTables()
			: base()
		{
			// Several positions receive the same reference: Layers three times in a row, RangesA
			// twice and Thresholds twice, and each of the two new jagged arrays holds SourcesA
			// twice or SourcesB twice. Those two outer jagged arrays are allocated afresh on every
			// construction, while their rows are the shared statics. Arguments are matched by
			// position, so swapping two arrays of the same type still compiles but changes which
			// table fills which slot without any error.
			this.State = new Codec.TableSet(3, Weights, Gains, 2, 15000, 19000, Offsets, Indices, Edges, Codec.CodecIndexData.Ⴗ, Codec.CodecIndexData.Ⴓ, Layers, Layers, Layers, Cells, RangesB, RangesA, RangesA, RangesC, Codec.CodecIndexData.Ⴈ, Codec.GroupTable.Ⴗ, Thresholds, Thresholds, new int[][] { SourcesA, SourcesA }, new int[][] { SourcesB, SourcesB }, Coefficients, Steps, Counters, Rates, Codec.CodecData.bfm, Scales, Nodes, Codec.CodecPresets.awk, Codec.CodecIndexData.Ⴄ, 2, Groups, BiasSet);
			return;
		}
	}
}
