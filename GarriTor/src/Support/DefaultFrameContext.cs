/*
 * Builds a FrameContext for each DefaultFrameContext instance from a fixed argument list. It also
 * declares a large set of static fields: quantizer tables, long[] tables with their block
 * descriptors, probability sets, precomputed tables, endpoint arrays and index tables. Most
 * arguments come from Flags2, Constants2 and Limits; from this class only Scales and IndexTables
 * are passed, and they are read when an instance is constructed. None of the static fields has an
 * initializer here, so each stays null until other code assigns it, and an instance built before
 * then passes null in those two slots.
 */
namespace Support
{
	internal sealed partial class DefaultFrameContext
	{
		/// <summary>
		/// This is a field initializer, so every new DefaultFrameContext constructs its own
		/// FrameContext before any constructor body runs. Context is public and not readonly, so
		/// code holding the instance can replace it later. Arguments bind by position only, and two
		/// arguments of the same type can be swapped without a compile error.
		/// Flags2.PrimarySchedules fills two slots, so both refer to one array object. Each
		/// instance gets new outer int[2][] arrays, with OffsetsA and StepsA at index 0 and
		/// OffsetsB and StepsB at index 1; the inner arrays still belong to Flags2.
		/// </summary>
		public FrameContext Context = new FrameContext(
			11,
			Scales,
			Flags2.InverseScales,
			-1,
			40000,
			50000,
			Flags2.IndexMasks,
			Flags2.MinimumCounts,
			Flags2.BandTables,
			Constants2.PartialMasks,
			Constants2.PartialRotations,
			Flags2.PrimarySchedules,
			Flags2.SecondarySchedules,
			Flags2.PrimarySchedules,
			Flags2.DecodeContexts,
			Flags2.TablesA,
			Flags2.TablesB,
			Flags2.TablesC,
			Flags2.TablesD,
			Constants2.CountValues,
			Flags2.Helpers,
			Flags2.PrimaryWeights,
			Flags2.SecondaryWeights,
			new int[2][] { Flags2.OffsetsA, Flags2.OffsetsB },
			new int[2][] { Flags2.StepsA, Flags2.StepsB },
			Flags2.IndexSteps,
			Flags2.FloatIndexSteps,
			Flags2.CountScales,
			Flags2.CostsA,
			Flags2.CostsB,
			Flags2.CostsC,
			Flags2.CostsD,
			Limits.Proportion,
			Constants2.Dimension,
			2,
			Flags2.RangeLimit,
			IndexTables
		);

		/// <summary>
		/// Scales is passed to the FrameContext constructor as an ordinary argument, so each
		/// Context receives the array reference Scales holds at that moment. Assigning a new array
		/// to Scales afterwards does not change the argument an existing Context was given. Before
		/// any assignment the field is null.
		/// </summary>
		internal static float[] Scales;
		/// <summary>
		/// QuantizerA, QuantizerB and QuantizerC share one type. Being internal and static, each
		/// holds a single value for the whole assembly, and any code in the assembly can reassign
		/// it.
		/// </summary>
		internal static QuantizerTable QuantizerA;
		internal static QuantizerTable QuantizerB;
		internal static QuantizerTable QuantizerC;
		/// <summary>
		/// Tables and descriptors are declared in groups of one or two long[] fields followed by
		/// one BlockDescriptor: Table001 alone precedes Descriptor001, while Table002 and Table003
		/// precede Descriptor002. The grouping is only declaration order; nothing in these
		/// declarations links a table to the descriptor after it.
		/// </summary>
		internal static long[] Table001;
		/// <summary>
		/// Descriptors are numbered without gaps from Descriptor001 to Descriptor151, one closing
		/// each group, so the descriptor number counts the groups so far.
		/// </summary>
		internal static BlockDescriptor Descriptor001;
		/// <summary>
		/// Table002 and Table003 show the common two-table form, which 129 of the 151 groups
		/// follow.
		/// </summary>
		internal static long[] Table002;
		internal static long[] Table003;
		internal static BlockDescriptor Descriptor002;
		internal static long[] Table004;
		internal static long[] Table005;
		internal static BlockDescriptor Descriptor003;
		internal static long[] Table006;
		internal static long[] Table007;
		internal static BlockDescriptor Descriptor004;
		internal static long[] Table008;
		internal static long[] Table009;
		internal static BlockDescriptor Descriptor005;
		internal static long[] Table010;
		internal static long[] Table011;
		internal static BlockDescriptor Descriptor006;
		internal static long[] Table012;
		internal static long[] Table013;
		internal static BlockDescriptor Descriptor007;
		internal static long[] Table014;
		internal static long[] Table015;
		internal static BlockDescriptor Descriptor008;
		internal static long[] Table016;
		internal static long[] Table017;
		internal static BlockDescriptor Descriptor009;
		internal static long[] Table018;
		internal static long[] Table019;
		internal static BlockDescriptor Descriptor010;
		internal static long[] Table020;
		internal static long[] Table021;
		internal static BlockDescriptor Descriptor011;
		/// <summary>
		/// Table022 and Table023 each form a single-table group, ahead of Descriptor012 and
		/// Descriptor013. Most single-table groups come in adjacent pairs like this, which is why
		/// table numbers run ahead of descriptor numbers unevenly.
		/// </summary>
		internal static long[] Table022;
		internal static BlockDescriptor Descriptor012;
		internal static long[] Table023;
		internal static BlockDescriptor Descriptor013;
		internal static long[] Table024;
		internal static long[] Table025;
		internal static BlockDescriptor Descriptor014;
		internal static long[] Table026;
		internal static long[] Table027;
		internal static BlockDescriptor Descriptor015;
		internal static long[] Table028;
		internal static long[] Table029;
		internal static BlockDescriptor Descriptor016;
		internal static long[] Table030;
		internal static long[] Table031;
		internal static BlockDescriptor Descriptor017;
		internal static long[] Table032;
		internal static long[] Table033;
		internal static BlockDescriptor Descriptor018;
		internal static long[] Table034;
		internal static long[] Table035;
		internal static BlockDescriptor Descriptor019;
		internal static long[] Table036;
		internal static long[] Table037;
		internal static BlockDescriptor Descriptor020;
		internal static long[] Table038;
		internal static long[] Table039;
		internal static BlockDescriptor Descriptor021;
		internal static long[] Table040;
		internal static long[] Table041;
		internal static BlockDescriptor Descriptor022;
		internal static long[] Table042;
		internal static long[] Table043;
		internal static BlockDescriptor Descriptor023;
		internal static long[] Table044;
		internal static BlockDescriptor Descriptor024;
		internal static long[] Table045;
		internal static BlockDescriptor Descriptor025;
		internal static long[] Table046;
		internal static long[] Table047;
		internal static BlockDescriptor Descriptor026;
		internal static long[] Table048;
		internal static long[] Table049;
		internal static BlockDescriptor Descriptor027;
		internal static long[] Table050;
		internal static long[] Table051;
		internal static BlockDescriptor Descriptor028;
		internal static long[] Table052;
		internal static long[] Table053;
		internal static BlockDescriptor Descriptor029;
		internal static long[] Table054;
		internal static long[] Table055;
		internal static BlockDescriptor Descriptor030;
		internal static long[] Table056;
		internal static long[] Table057;
		internal static BlockDescriptor Descriptor031;
		internal static long[] Table058;
		internal static long[] Table059;
		internal static BlockDescriptor Descriptor032;
		internal static long[] Table060;
		internal static long[] Table061;
		internal static BlockDescriptor Descriptor033;
		internal static long[] Table062;
		internal static long[] Table063;
		internal static BlockDescriptor Descriptor034;
		internal static long[] Table064;
		internal static long[] Table065;
		internal static BlockDescriptor Descriptor035;
		internal static long[] Table066;
		internal static BlockDescriptor Descriptor036;
		internal static long[] Table067;
		internal static BlockDescriptor Descriptor037;
		internal static long[] Table068;
		internal static long[] Table069;
		internal static BlockDescriptor Descriptor038;
		internal static long[] Table070;
		internal static long[] Table071;
		internal static BlockDescriptor Descriptor039;
		internal static long[] Table072;
		internal static long[] Table073;
		internal static BlockDescriptor Descriptor040;
		internal static long[] Table074;
		internal static long[] Table075;
		internal static BlockDescriptor Descriptor041;
		internal static long[] Table076;
		internal static long[] Table077;
		internal static BlockDescriptor Descriptor042;
		internal static long[] Table078;
		internal static long[] Table079;
		internal static BlockDescriptor Descriptor043;
		internal static long[] Table080;
		internal static long[] Table081;
		internal static BlockDescriptor Descriptor044;
		internal static long[] Table082;
		internal static long[] Table083;
		internal static BlockDescriptor Descriptor045;
		internal static long[] Table084;
		internal static long[] Table085;
		internal static BlockDescriptor Descriptor046;
		internal static long[] Table086;
		internal static long[] Table087;
		internal static BlockDescriptor Descriptor047;
		internal static long[] Table088;
		internal static BlockDescriptor Descriptor048;
		internal static long[] Table089;
		internal static BlockDescriptor Descriptor049;
		internal static long[] Table090;
		internal static long[] Table091;
		internal static BlockDescriptor Descriptor050;
		internal static long[] Table092;
		internal static long[] Table093;
		internal static BlockDescriptor Descriptor051;
		internal static long[] Table094;
		internal static long[] Table095;
		internal static BlockDescriptor Descriptor052;
		internal static long[] Table096;
		internal static long[] Table097;
		internal static BlockDescriptor Descriptor053;
		internal static long[] Table098;
		internal static long[] Table099;
		internal static BlockDescriptor Descriptor054;
		internal static long[] Table100;
		internal static long[] Table101;
		internal static BlockDescriptor Descriptor055;
		internal static long[] Table102;
		internal static long[] Table103;
		internal static BlockDescriptor Descriptor056;
		internal static long[] Table104;
		internal static long[] Table105;
		internal static BlockDescriptor Descriptor057;
		internal static long[] Table106;
		internal static long[] Table107;
		internal static BlockDescriptor Descriptor058;
		internal static long[] Table108;
		internal static long[] Table109;
		internal static BlockDescriptor Descriptor059;
		internal static long[] Table110;
		internal static BlockDescriptor Descriptor060;
		internal static long[] Table111;
		internal static BlockDescriptor Descriptor061;
		internal static long[] Table112;
		internal static long[] Table113;
		internal static BlockDescriptor Descriptor062;
		internal static long[] Table114;
		internal static long[] Table115;
		internal static BlockDescriptor Descriptor063;
		internal static long[] Table116;
		internal static long[] Table117;
		internal static BlockDescriptor Descriptor064;
		internal static long[] Table118;
		internal static long[] Table119;
		internal static BlockDescriptor Descriptor065;
		internal static long[] Table120;
		internal static long[] Table121;
		internal static BlockDescriptor Descriptor066;
		internal static long[] Table122;
		internal static long[] Table123;
		internal static BlockDescriptor Descriptor067;
		internal static long[] Table124;
		internal static long[] Table125;
		internal static BlockDescriptor Descriptor068;
		internal static long[] Table126;
		internal static long[] Table127;
		internal static BlockDescriptor Descriptor069;
		internal static long[] Table128;
		internal static long[] Table129;
		internal static BlockDescriptor Descriptor070;
		internal static long[] Table130;
		internal static long[] Table131;
		internal static BlockDescriptor Descriptor071;
		internal static long[] Table132;
		internal static long[] Table133;
		internal static BlockDescriptor Descriptor072;
		internal static long[] Table134;
		internal static long[] Table135;
		internal static BlockDescriptor Descriptor073;
		internal static long[] Table136;
		internal static long[] Table137;
		internal static BlockDescriptor Descriptor074;
		/// <summary>
		/// Table138 and Table139 stand alone before Descriptor075 and Descriptor076, another
		/// adjacent pair of single-table groups. By this point the table count, 139, exceeds the
		/// descriptor count, 76, by the 63 two-table groups seen so far.
		/// </summary>
		internal static long[] Table138;
		internal static BlockDescriptor Descriptor075;
		internal static long[] Table139;
		internal static BlockDescriptor Descriptor076;
		internal static long[] Table140;
		internal static long[] Table141;
		internal static BlockDescriptor Descriptor077;
		internal static long[] Table142;
		internal static long[] Table143;
		internal static BlockDescriptor Descriptor078;
		internal static long[] Table144;
		internal static long[] Table145;
		internal static BlockDescriptor Descriptor079;
		internal static long[] Table146;
		internal static long[] Table147;
		internal static BlockDescriptor Descriptor080;
		internal static long[] Table148;
		internal static long[] Table149;
		internal static BlockDescriptor Descriptor081;
		internal static long[] Table150;
		internal static long[] Table151;
		internal static BlockDescriptor Descriptor082;
		internal static long[] Table152;
		internal static long[] Table153;
		internal static BlockDescriptor Descriptor083;
		internal static long[] Table154;
		internal static long[] Table155;
		internal static BlockDescriptor Descriptor084;
		internal static long[] Table156;
		internal static long[] Table157;
		internal static BlockDescriptor Descriptor085;
		internal static long[] Table158;
		internal static long[] Table159;
		internal static BlockDescriptor Descriptor086;
		internal static long[] Table160;
		internal static long[] Table161;
		internal static BlockDescriptor Descriptor087;
		internal static long[] Table162;
		internal static long[] Table163;
		internal static BlockDescriptor Descriptor088;
		internal static long[] Table164;
		internal static long[] Table165;
		internal static BlockDescriptor Descriptor089;
		internal static long[] Table166;
		internal static BlockDescriptor Descriptor090;
		internal static long[] Table167;
		internal static BlockDescriptor Descriptor091;
		internal static long[] Table168;
		internal static long[] Table169;
		internal static BlockDescriptor Descriptor092;
		internal static long[] Table170;
		internal static long[] Table171;
		internal static BlockDescriptor Descriptor093;
		internal static long[] Table172;
		internal static long[] Table173;
		internal static BlockDescriptor Descriptor094;
		internal static long[] Table174;
		internal static long[] Table175;
		internal static BlockDescriptor Descriptor095;
		internal static long[] Table176;
		internal static long[] Table177;
		internal static BlockDescriptor Descriptor096;
		internal static long[] Table178;
		internal static long[] Table179;
		internal static BlockDescriptor Descriptor097;
		internal static long[] Table180;
		internal static long[] Table181;
		internal static BlockDescriptor Descriptor098;
		internal static long[] Table182;
		internal static long[] Table183;
		internal static BlockDescriptor Descriptor099;
		internal static long[] Table184;
		internal static long[] Table185;
		internal static BlockDescriptor Descriptor100;
		internal static long[] Table186;
		internal static long[] Table187;
		internal static BlockDescriptor Descriptor101;
		internal static long[] Table188;
		internal static long[] Table189;
		internal static BlockDescriptor Descriptor102;
		internal static long[] Table190;
		internal static long[] Table191;
		internal static BlockDescriptor Descriptor103;
		internal static long[] Table192;
		internal static long[] Table193;
		internal static BlockDescriptor Descriptor104;
		/// <summary>
		/// Table194, Table195 and Table196 each stand alone before Descriptor105, Descriptor106 and
		/// Descriptor107. This is the only run of three single-table groups in a row.
		/// </summary>
		internal static long[] Table194;
		internal static BlockDescriptor Descriptor105;
		internal static long[] Table195;
		internal static BlockDescriptor Descriptor106;
		internal static long[] Table196;
		internal static BlockDescriptor Descriptor107;
		internal static long[] Table197;
		internal static long[] Table198;
		internal static BlockDescriptor Descriptor108;
		internal static long[] Table199;
		internal static long[] Table200;
		internal static BlockDescriptor Descriptor109;
		internal static long[] Table201;
		internal static long[] Table202;
		internal static BlockDescriptor Descriptor110;
		internal static long[] Table203;
		internal static long[] Table204;
		internal static BlockDescriptor Descriptor111;
		internal static long[] Table205;
		internal static long[] Table206;
		internal static BlockDescriptor Descriptor112;
		internal static long[] Table207;
		internal static long[] Table208;
		internal static BlockDescriptor Descriptor113;
		internal static long[] Table209;
		internal static long[] Table210;
		internal static BlockDescriptor Descriptor114;
		internal static long[] Table211;
		internal static long[] Table212;
		internal static BlockDescriptor Descriptor115;
		internal static long[] Table213;
		internal static long[] Table214;
		internal static BlockDescriptor Descriptor116;
		internal static long[] Table215;
		internal static long[] Table216;
		internal static BlockDescriptor Descriptor117;
		internal static long[] Table217;
		internal static long[] Table218;
		internal static BlockDescriptor Descriptor118;
		internal static long[] Table219;
		internal static long[] Table220;
		internal static BlockDescriptor Descriptor119;
		internal static long[] Table221;
		internal static long[] Table222;
		internal static BlockDescriptor Descriptor120;
		internal static long[] Table223;
		internal static long[] Table224;
		internal static BlockDescriptor Descriptor121;
		internal static long[] Table225;
		internal static long[] Table226;
		internal static BlockDescriptor Descriptor122;
		internal static long[] Table227;
		internal static BlockDescriptor Descriptor123;
		internal static long[] Table228;
		internal static BlockDescriptor Descriptor124;
		internal static long[] Table229;
		internal static long[] Table230;
		internal static BlockDescriptor Descriptor125;
		internal static long[] Table231;
		internal static long[] Table232;
		internal static BlockDescriptor Descriptor126;
		internal static long[] Table233;
		internal static long[] Table234;
		internal static BlockDescriptor Descriptor127;
		internal static long[] Table235;
		internal static long[] Table236;
		internal static BlockDescriptor Descriptor128;
		internal static long[] Table237;
		internal static long[] Table238;
		internal static BlockDescriptor Descriptor129;
		internal static long[] Table239;
		internal static long[] Table240;
		internal static BlockDescriptor Descriptor130;
		internal static long[] Table241;
		internal static long[] Table242;
		internal static BlockDescriptor Descriptor131;
		internal static long[] Table243;
		internal static long[] Table244;
		internal static BlockDescriptor Descriptor132;
		internal static long[] Table245;
		internal static long[] Table246;
		internal static BlockDescriptor Descriptor133;
		internal static long[] Table247;
		internal static long[] Table248;
		internal static BlockDescriptor Descriptor134;
		internal static long[] Table249;
		internal static long[] Table250;
		internal static BlockDescriptor Descriptor135;
		internal static long[] Table251;
		internal static long[] Table252;
		internal static BlockDescriptor Descriptor136;
		internal static long[] Table253;
		internal static long[] Table254;
		internal static BlockDescriptor Descriptor137;
		internal static long[] Table255;
		internal static long[] Table256;
		internal static BlockDescriptor Descriptor138;
		internal static long[] Table257;
		internal static long[] Table258;
		internal static BlockDescriptor Descriptor139;
		internal static long[] Table259;
		/// <summary>
		/// Descriptor140 follows Table259 alone, a single-table group with no single-table
		/// neighbour, unlike most such groups above.
		/// </summary>
		internal static BlockDescriptor Descriptor140;
		internal static long[] Table260;
		internal static long[] Table261;
		internal static BlockDescriptor Descriptor141;
		internal static long[] Table262;
		internal static long[] Table263;
		internal static BlockDescriptor Descriptor142;
		internal static long[] Table264;
		internal static long[] Table265;
		internal static BlockDescriptor Descriptor143;
		internal static long[] Table266;
		internal static long[] Table267;
		internal static BlockDescriptor Descriptor144;
		internal static long[] Table268;
		internal static long[] Table269;
		internal static BlockDescriptor Descriptor145;
		internal static long[] Table270;
		internal static long[] Table271;
		internal static BlockDescriptor Descriptor146;
		internal static long[] Table272;
		internal static long[] Table273;
		internal static BlockDescriptor Descriptor147;
		internal static long[] Table274;
		internal static long[] Table275;
		internal static BlockDescriptor Descriptor148;
		internal static long[] Table276;
		internal static long[] Table277;
		internal static BlockDescriptor Descriptor149;
		internal static long[] Table278;
		internal static long[] Table279;
		internal static BlockDescriptor Descriptor150;
		internal static long[] Table280;
		/// <summary>
		/// Descriptor151 closes the list after a single table. With contiguous numbering and one or
		/// two tables per group, the last table number minus the descriptor count gives the
		/// two-table groups: 280 − 151 = 129. The remaining 151 − 129 = 22 descriptors have one
		/// table each.
		/// </summary>
		internal static BlockDescriptor Descriptor151;
		/// <summary>
		/// Unlike the numbered fields, ProbabilitySets holds its ProbabilityTables in one array, so
		/// their count is the length of whatever array is assigned to it.
		/// </summary>
		internal static ProbabilityTables[] ProbabilitySets;
		/// <summary>
		/// Eleven PrecomputedTable fields, Precomputed01 to Precomputed11, each hold a single
		/// object rather than an array.
		/// </summary>
		internal static PrecomputedTable Precomputed01;
		internal static PrecomputedTable Precomputed02;
		internal static PrecomputedTable Precomputed03;
		internal static PrecomputedTable Precomputed04;
		internal static PrecomputedTable Precomputed05;
		internal static PrecomputedTable Precomputed06;
		internal static PrecomputedTable Precomputed07;
		internal static PrecomputedTable Precomputed08;
		internal static PrecomputedTable Precomputed09;
		internal static PrecomputedTable Precomputed10;
		internal static PrecomputedTable Precomputed11;
		/// <summary>
		/// Eleven EndpointDescriptor arrays, Endpoints01 to Endpoints11, match the Precomputed
		/// fields in count. Each is a separate array whose length is set by whatever assigns it.
		/// </summary>
		internal static EndpointDescriptor[] Endpoints01;
		internal static EndpointDescriptor[] Endpoints02;
		internal static EndpointDescriptor[] Endpoints03;
		internal static EndpointDescriptor[] Endpoints04;
		internal static EndpointDescriptor[] Endpoints05;
		internal static EndpointDescriptor[] Endpoints06;
		internal static EndpointDescriptor[] Endpoints07;
		internal static EndpointDescriptor[] Endpoints08;
		internal static EndpointDescriptor[] Endpoints09;
		internal static EndpointDescriptor[] Endpoints10;
		internal static EndpointDescriptor[] Endpoints11;
		/// <summary>
		/// IndexTables is the only static field besides Scales that the Context initializer reads,
		/// as its final argument. As with Scales, each FrameContext receives the reference the
		/// field holds at construction, and reassigning IndexTables later does not change that
		/// argument.
		/// </summary>
		internal static IndexTable[] IndexTables;
	}
}
