namespace Codec{internal sealed partial class LookupTables{internal static Table SlotSet001;internal static long[]
SlotValues002,Lookup,SlotValues004,SlotValues005;internal static Table SlotSet006;internal static long[]SlotValues007,SlotValues008;internal static Table
SlotSet009;internal static long[]SlotValues010,SlotValues011;internal static Table SlotSet012;internal static long[]SlotValues013,
SlotValues014;internal static Table SlotSet015;internal static long[]SlotValues016,SlotValues017;internal static Table SlotSet018;
/// <summary>
/// Every field is static, internal and not readonly, so all users share one copy, and any code in
/// the assembly can replace a table or change its elements. None has an initializer here, and field
/// order across partial files is unspecified, so no declaration order may be relied on.
/// </summary>
internal static long[]SlotValues019,SlotValues020;internal static Table SlotSet021;internal static long[]SlotValues022,SlotValues023
;internal static Table SlotSet024;internal static long[]SlotValues025,SlotValues026;internal static Table SlotSet027;
/// <summary>
/// Most sets are followed by two arrays, but SlotSet030, SlotSet071, SlotSet109 and SlotSet147 have
/// one each, and SlotSet001 has four, with Lookup in the place of number 003.
/// </summary>
internal static long[]SlotValues028,SlotValues029;internal static Table SlotSet030;internal static long[]SlotValues031;
internal static Table SlotSet032;internal static long[]SlotValues033,SlotValues034;internal static Table SlotSet035;
internal static long[]SlotValues036,SlotValues037;internal static Table SlotSet038;internal static long[]SlotValues039,SlotValues040;
internal static Table SlotSet041;internal static long[]SlotValues042,SlotValues043;internal static Table SlotSet044;
internal static long[]SlotValues045,SlotValues046;internal static Table SlotSet047;internal static long[]SlotValues048,SlotValues049;
internal static Table SlotSet050;internal static long[]SlotValues051,SlotValues052;internal static Table SlotSet053;
internal static long[]SlotValues054,SlotValues055;internal static Table SlotSet056;internal static long[]SlotValues057,SlotValues058
;internal static Table SlotSet059;internal static long[]SlotValues060,SlotValues061;internal static Table SlotSet062;
internal static long[]SlotValues063,SlotValues064;internal static Table SlotSet065;internal static long[]SlotValues066,SlotValues067
;internal static Table SlotSet068;internal static long[]SlotValues069,SlotValues070;internal static Table SlotSet071;
/// <summary>
/// SlotSet073 has no arrays between it and SlotSet074, and the four arrays after SlotSet074 go with
/// it by position only, since nothing in the types links an array to a set.
/// </summary>
internal static long[]SlotValues072;internal static Table SlotSet073;internal static Table SlotSet074;internal
 static long[]SlotValues075,SlotValues076,SlotValues077,SlotValues078;internal static Table SlotSet079;internal static long[]SlotValues080,
SlotValues081;internal static Table SlotSet082;internal static long[]SlotValues083,SlotValues084;internal static Table SlotSet085;
internal static long[]SlotValues086,SlotValues087;internal static Table SlotSet088;internal static long[]SlotValues089,SlotValues090;
internal static Table SlotSet091;internal static long[]SlotValues092,SlotValues093;internal static Table SlotSet094;
internal static long[]SlotValues095,SlotValues096;internal static Table SlotSet097;internal static long[]SlotValues098,SlotValues099;
internal static Table SlotSet100;internal static long[]SlotValues101,SlotValues102;internal static Table SlotSet103;
internal static long[]SlotValues104,SlotValues105;internal static Table SlotSet106;internal static long[]SlotValues107,SlotValues108;
internal static Table SlotSet109;internal static long[]SlotValues110;internal static Table SlotSet111;internal 
static long[]SlotValues112,SlotValues113;internal static Table SlotSet114;internal static long[]SlotValues115,SlotValues116;internal 
static Table SlotSet117;internal static long[]SlotValues118,SlotValues119;internal static Table SlotSet120;internal static 
long[]SlotValues121,SlotValues122;internal static Table SlotSet123;internal static long[]SlotValues124,SlotValues125;internal static 
Table SlotSet126;internal static long[]SlotValues127,SlotValues128;internal static Table SlotSet129;internal static long[]
SlotValues130,SlotValues131;internal static Table SlotSet132;internal static long[]SlotValues133,SlotValues134;internal static Table SlotSet135
;internal static long[]SlotValues136,SlotValues137;internal static Table SlotSet138;internal static long[]SlotValues139,
SlotValues140;internal static Table SlotSet141;internal static long[]SlotValues142,SlotValues143;internal static Table SlotSet144
;internal static long[]SlotValues145,SlotValues146;internal static Table SlotSet147;internal static long[]SlotValues148;
/// <summary>
/// SlotSet149 ends the list with no arrays after it.
/// </summary>
internal static Table SlotSet149;}}
