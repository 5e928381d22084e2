namespace Codec
{
    using System.Runtime.CompilerServices;

    internal sealed partial class LookupTables2
    {
        /// <summary>
        /// These fields have no initializers and are not readonly, so each one holds its type's
        /// default value until code elsewhere assigns it, and any code in the assembly can replace
        /// it later. Because they are static, every decoder in the process reads the same
        /// instances. No locking is visible here, so a table swapped while another thread is
        /// decoding is not coordinated by this class.
        /// </summary>
        internal static PacketInfo TableRef001;
        /// <summary>
        /// Each long[] field is null until it is assigned, so indexing it before then throws
        /// NullReferenceException rather than returning zeros. The declaration fixes no length, and
        /// index bounds depend on whatever array is assigned, so readers have to stay within that
        /// array's Length. Array elements can be changed, and since the array is shared, writing
        /// one element changes it for every reader. Copy the array before changing it for local
        /// use.
        /// </summary>
        internal static long[] ValueTable002;
        internal static long[] ValueTable003;
        internal static long[] ValueTable004;
        internal static long[] ValueTable005;
        /// <summary>
        /// A PacketInfo field starts out as the default for its type: null if PacketInfo is a
        /// class, or a zeroed value if it is a struct. Treat the value as unset until something
        /// assigns it.
        /// </summary>
        internal static PacketInfo TableRef006;
        internal static long[] ValueTable007;
        internal static long[] ValueTable008;
        internal static PacketInfo TableRef009;
        internal static long[] ValueTable010;
        internal static long[] ValueTable011;
        internal static PacketInfo TableRef012;
        internal static long[] ValueTable013;
        internal static long[] ValueTable014;
        internal static PacketInfo TableRef015;
        internal static long[] ValueTable016;
        internal static long[] ValueTable017;
        internal static PacketInfo TableRef018;
        internal static long[] ValueTable019;
        internal static long[] ValueTable020;
        internal static PacketInfo TableRef021;
        internal static long[] ValueTable022;
        internal static long[] ValueTable023;
        internal static PacketInfo TableRef024;
        internal static long[] ValueTable025;
        internal static long[] ValueTable026;
        internal static PacketInfo TableRef027;
        internal static long[] ValueTable028;
        internal static long[] ValueTable029;
        internal static PacketInfo TableRef030;
        internal static long[] ValueTable031;
        internal static PacketInfo TableRef032;
        internal static long[] ValueTable033;
        internal static long[] ValueTable034;
        internal static PacketInfo TableRef035;
        internal static long[] ValueTable036;
        internal static long[] ValueTable037;
        internal static PacketInfo TableRef038;
        internal static long[] ValueTable039;
        internal static long[] ValueTable040;
        internal static PacketInfo TableRef041;
        internal static long[] ValueTable042;
        internal static long[] ValueTable043;
        internal static PacketInfo TableRef044;
        internal static long[] ValueTable045;
        internal static long[] ValueTable046;
        internal static PacketInfo TableRef047;
        internal static long[] ValueTable048;
        internal static long[] ValueTable049;
        internal static PacketInfo TableRef050;
        internal static long[] ValueTable051;
        internal static long[] ValueTable052;
        internal static PacketInfo TableRef053;
        internal static long[] ValueTable054;
        internal static long[] ValueTable055;
        internal static PacketInfo TableRef056;
        internal static long[] ValueTable057;
        internal static long[] ValueTable058;
        internal static PacketInfo TableRef059;
        internal static long[] ValueTable060;
        internal static long[] ValueTable061;
        internal static PacketInfo TableRef062;
        internal static long[] ValueTable063;
        internal static long[] ValueTable064;
        internal static PacketInfo TableRef065;
        internal static long[] ValueTable066;
        internal static long[] ValueTable067;
        internal static PacketInfo TableRef068;
        internal static long[] ValueTable069;
        internal static long[] ValueTable070;
        internal static PacketInfo TableRef071;
        internal static long[] ValueTable072;
        internal static PacketInfo TableRef073;
        /// <summary>
        /// Two PacketInfo fields are declared one after the other here, so the pattern of
        /// descriptors and value arrays is not regular. Look up each field by its own name instead
        /// of working it out from a neighbour's position or number.
        /// </summary>
        internal static PacketInfo TableRef074;
        internal static long[] ValueTable075;
        internal static long[] ValueTable076;
        internal static long[] ValueTable077;
        internal static long[] ValueTable078;
        internal static PacketInfo TableRef079;
        internal static long[] ValueTable080;
        internal static long[] ValueTable081;
        internal static PacketInfo TableRef082;
        internal static long[] ValueTable083;
        internal static long[] ValueTable084;
        internal static PacketInfo TableRef085;
        internal static long[] ValueTable086;
        internal static long[] ValueTable087;
        internal static PacketInfo TableRef088;
        internal static long[] ValueTable089;
        internal static long[] ValueTable090;
        internal static PacketInfo TableRef091;
        internal static long[] ValueTable092;
        internal static long[] ValueTable093;
        internal static PacketInfo TableRef094;
        internal static long[] ValueTable095;
        internal static long[] ValueTable096;
        internal static PacketInfo TableRef097;
        internal static long[] ValueTable098;
        internal static long[] ValueTable099;
        internal static PacketInfo TableRef100;
        internal static long[] ValueTable101;
        internal static long[] ValueTable102;
        internal static PacketInfo TableRef103;
        internal static long[] ValueTable104;
        internal static long[] ValueTable105;
        internal static PacketInfo TableRef106;
        internal static long[] ValueTable107;
        internal static long[] ValueTable108;
        internal static PacketInfo TableRef109;
        internal static long[] ValueTable110;
        internal static PacketInfo TableRef111;
        internal static long[] ValueTable112;
        internal static long[] ValueTable113;
        internal static PacketInfo TableRef114;
        internal static long[] ValueTable115;
        internal static long[] ValueTable116;
        internal static PacketInfo TableRef117;
        internal static long[] ValueTable118;
        internal static long[] ValueTable119;
        internal static PacketInfo TableRef120;
        internal static long[] ValueTable121;
        internal static long[] ValueTable122;
        internal static PacketInfo TableRef123;
        internal static long[] ValueTable124;
        internal static long[] ValueTable125;
        internal static PacketInfo TableRef126;
        internal static long[] ValueTable127;
        internal static long[] ValueTable128;
        internal static PacketInfo TableRef129;
        internal static long[] ValueTable130;
        internal static long[] ValueTable131;
        internal static PacketInfo TableRef132;
        internal static long[] ValueTable133;
        internal static long[] ValueTable134;
        internal static PacketInfo TableRef135;
        internal static long[] ValueTable136;
        internal static long[] ValueTable137;
        internal static PacketInfo TableRef138;
        internal static long[] ValueTable139;
        internal static long[] ValueTable140;
        internal static PacketInfo TableRef141;
        internal static long[] ValueTable142;
        internal static long[] ValueTable143;
        internal static PacketInfo TableRef144;
        internal static long[] ValueTable145;
        internal static long[] ValueTable146;
        internal static PacketInfo TableRef147;
        internal static long[] ValueTable148;
        internal static PacketInfo TableRef149;
    }
}
