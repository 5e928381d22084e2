/*
 * Declares part of the decoder's context state. It holds fixed integer scan tables owned by each
 * instance, static tables shared by all instances, and changeable header values. Those values
 * include table indices, slice height, rounding, field order and skip settings.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;

using GarriTor.Common;
using GarriTor.Rtp;

namespace GarriTor.WMVP
{
    public partial class Decoder
    {
        #region MSWmv2Context Fields

        /// <summary>
        /// Public, so code outside the decoder can read or overwrite this index directly.
        /// </summary>
        public int    ffIdx;

        /// <summary>
        /// 0, 8,16,24, 1, 9,17,25, 2,10,18,26, 3,11,19,27
        /// </summary>
        readonly int[]  wmv2_scantableA = { 0, 8, 16, 24, 1, 9, 17, 25, 2, 10, 18, 26, 3, 11, 19, 27 };
        /// <summary>
        /// 48,56,33,49,57,34,50,58,35,43,51,59,44,52,60,36
        /// </summary>
        readonly int[] wmv2_scantableB = { 48, 56, 33, 49, 57, 34, 50, 58, 35, 43, 51, 59, 44, 52, 60, 36 };

        /// <summary>
        /// These 32 values are the same as the last 32 entries of wmv2_scantableAdd, whose first 16
        /// entries equal wmv2_scantableA.
        /// </summary>
        readonly int[]   wmv2_scantableAddA1 = { 20,4,12,21, 5,13,22, 6,14,23, 7,15,28,36,29,37, 30,38,31,39,44,52,45,53, 46,54,47,55,60,61,62,63 };

        /// <summary>
        /// Mostly from wmv2_scantableA
        /// First 16(0-15) as is. 48   More from wmv2_scantableA
        /// ,32, 40,48,56,33,41, 49,57,34,42, 50,58,35,43, 51,59,20, 4,12,21
        /// 5,13,22, 6,14,23, 7,15,28,36,29,37, 30,38,31,39,44,52,45,53, 46,54,47,55,60,61,62,63
        /// </summary>
        readonly int[] wmv2_scantableAdd =
        { 
            0, 8, 16, 24, 1, 9, 17, 25, 2, 10, 18, 26, 3, 11, 19, 27,
            48,32, 40,48,56,33,41, 49,57,34,42, 50,58,35,43, 51,59,20, 4,12,21,
            5,13,22, 6,14,23, 7,15,28,36,29,37, 30,38,31,39,44,52,45,53, 46,54,47,55,60,61,62,63
        };

        /// <summary>
        /// Begins with two zeros and ends with eight zeros after the entry 63; the values in
        /// between are the same ones found in wmv2_scantableMod.
        /// </summary>
        readonly int[] wmv2_scantableBMod = {
                0, 0, 8, 16, 24, 1, 9, 17, 25, 2, 10, 18, 26, 3, 11, 19, 27, 40, 48, 56, 33, 41, 49, 57, 34,
                42, 50, 58, 35, 43, 51, 59, 20, 4, 12, 21, 5, 13, 22, 6, 14, 23, 7, 15, 28, 36, 29, 37, 30, 38, 31, 39, 44, 52, 45, 53,
                46, 54, 47, 55, 60, 61, 62, 63, 0, 0, 0, 0, 0, 0, 0, 0
            };

        /// <summary>
        /// Holds exactly the same values as wmv2_scantableBMod but is a separate array, so writing
        /// an element of one leaves the other unchanged; readonly only stops the field itself from
        /// being reassigned.
        /// </summary>
        readonly int[] wmv2_scantableMod = {
                0, 0, 8, 16, 24, 1, 9, 17, 25, 2, 10, 18, 26, 3, 11, 19, 27, 40, 48, 56, 33, 41, 49, 57, 34,
                42, 50, 58, 35, 43, 51, 59, 20, 4, 12, 21, 5, 13, 22, 6, 14, 23, 7, 15, 28, 36, 29, 37, 30, 38, 31, 39, 44, 52, 45, 53,
                46, 54, 47, 55, 60, 61, 62, 63, 0, 0, 0, 0, 0, 0, 0, 0
        };

             
              
        int message_type;

        /// <summary>
        /// These static readonly tables are shared by every Decoder instance and can only be
        /// assigned in a static field initializer or static constructor.
        /// </summary>
        static readonly int[]       idxlist;
        static readonly int[]  alt_scantable;
        static readonly int[]          scan3;
        
       
        static readonly int[] wmv2_scantable_i0;
        static readonly int[] wmv2_scantable_i1;

        /// <summary>
        /// Stored as a bool, so only two index values are possible, unlike the byte-sized
        /// cbp_table_index.
        /// </summary>
        bool  dc_table_index;
        byte   cbp_table_index;
        int   slice_height;
        int   esacpred;
        int   per_mb_rl_table;
        
        int   rl_table_index;
        int   inter_intra_pred;
        int   mspel_bit;
        int   flipflop_rounding;

        int   j_type_bit;
        int   j_type;
       
        bool  top_field_first;
        int   qdelta;
        int   ttfrm;
        int   use_skip_mb_code;
        int   slice_code;
        
        int   skip_bits;
        
        int   last;  // Used for VLC. How many bits to be read.
        int   ifsym; // Used for VLC. 
        int   irunsym; // Used for VLC
        #endregion // MSWmv2Context Fields

        /// <summary>
        /// Every new decoder instance starts with permutation type zero.
        /// </summary>
        private int idctPermutationType = 0;
        
    }
}
