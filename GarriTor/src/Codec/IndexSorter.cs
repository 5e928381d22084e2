/*
 * Produces, for the run of e floats starting at offset d in c, the indices of those values ordered
 * by descending absolute value, written into a at b+d onward. SortIndices picks the path. Exactly
 * 8 values go through a four-element decision tree applied twice, then one merge. Exactly 32 go
 * through four such eight-blocks merged pairwise in two rounds. Any other count uses a shell sort.
 * Every path stores indices into c (d through d+e-1) rather than values, and leaves c unchanged.
 */
using System;

namespace Codec
{
    internal sealed partial class IndexSorter
    {
        /// <summary>
        /// Writes into d[a..a+3] the positions a..a+3 ordered by descending magnitude of
        /// b[c+a..c+a+3], using at most five comparisons and no swaps. The first test splits on v2
        /// against v3, and each branch then places v0 and v1 relative to that pair.
        /// </summary>
        private static void SortFourIndices(int a, float[] b, int c, int[] d)
        {
            float v0 = Math.Abs(b[c + a]);
            float v1 = Math.Abs(b[c + a + 1]);
            float v2 = Math.Abs(b[c + a + 2]);
            float v3 = Math.Abs(b[c + a + 3]);

            if (v2 >= v3)
            {
                if (v0 >= v1)
                {
                    if (v0 >= v2)
                    {
                        // With magnitudes 5, 1, 3, 2 the path is v2>=v3, v0>=v1, v0>=v2, then
                        // v1<v2 and v1<v3, giving order 0, 2, 3, 1.
                        if (v1 >= v2) SetOrder(d, a, 0, 1, 2, 3);
                        else if (v1 >= v3) SetOrder(d, a, 0, 2, 1, 3);
                        else SetOrder(d, a, 0, 2, 3, 1);
                    }
                    else if (v0 >= v3)
                    {
                        if (v1 >= v3) SetOrder(d, a, 2, 0, 1, 3);
                        else SetOrder(d, a, 2, 0, 3, 1);
                    }
                    else SetOrder(d, a, 2, 3, 0, 1);
                }
                else
                {
                    if (v1 >= v2)
                    {
                        if (v0 >= v2) SetOrder(d, a, 1, 0, 2, 3);
                        else if (v0 >= v3) SetOrder(d, a, 1, 2, 0, 3);
                        else SetOrder(d, a, 1, 2, 3, 0);
                    }
                    else if (v1 >= v3)
                    {
                        if (v0 >= v3) SetOrder(d, a, 2, 1, 0, 3);
                        else SetOrder(d, a, 2, 1, 3, 0);
                    }
                    else SetOrder(d, a, 2, 3, 1, 0);
                }
            }
            else
            {
                if (v0 >= v1)
                {
                    if (v0 >= v3)
                    {
                        if (v1 >= v3) SetOrder(d, a, 0, 1, 3, 2);
                        else if (v1 >= v2) SetOrder(d, a, 0, 3, 1, 2);
                        else SetOrder(d, a, 0, 3, 2, 1);
                    }
                    else if (v0 >= v2)
                    {
                        if (v1 >= v2) SetOrder(d, a, 3, 0, 1, 2);
                        else SetOrder(d, a, 3, 0, 2, 1);
                    }
                    else SetOrder(d, a, 3, 2, 0, 1);
                }
                else
                {
                    if (v1 >= v3)
                    {
                        if (v0 >= v3) SetOrder(d, a, 1, 0, 3, 2);
                        else if (v0 >= v2) SetOrder(d, a, 1, 3, 0, 2);
                        else SetOrder(d, a, 1, 3, 2, 0);
                    }
                    else if (v1 >= v2)
                    {
                        if (v0 >= v2) SetOrder(d, a, 3, 1, 0, 2);
                        else SetOrder(d, a, 3, 1, 2, 0);
                    }
                    else SetOrder(d, a, 3, 2, 1, 0);
                }
            }
        }

        /// <summary>
        /// Stores offsets relative to the group start a, so when called from MergeEightIndices the
        /// results stay in 0..7.
        /// </summary>
        private static void SetOrder(int[] d, int a, int first, int second, int third, int fourth)
        {
            d[a] = a + first;
            d[a + 1] = a + second;
            d[a + 2] = a + third;
            d[a + 3] = a + fourth;
        }

        /// <summary>
        /// Orders c[d..d+7] by magnitude: each half of four gets the decision tree, then a
        /// two-pointer merge writes indices, shifted by d, into a[b+d..b+d+7].
        /// </summary>
        internal static void MergeEightIndices(int[] a, int b, float[] c, int d)
        {
            int[] sorted = new int[8];
            SortFourIndices(0, c, d, sorted);
            SortFourIndices(4, c, d, sorted);

            int left = 0, right = 4;
            for (int f = 0; f < 8; f++)
            {
                int pick;
                // Right is taken only when its magnitude is strictly larger, so on a tie the first
                // half's index comes first. Once one half is used up, the other drains. A NaN on
                // either side makes the >= false and takes right.
                if (right < 8 && (left >= 4 || !(Math.Abs(c[d + sorted[left]]) >= Math.Abs(c[d + sorted[right]]))))
                    pick = right++;
                else
                    pick = left++;
                a[b + d + f] = sorted[pick] + d;
            }
        }

        /// <summary>
        /// Builds four sorted runs of eight in place in a. It then merges runs 0-7 with 8-15 and
        /// 16-23 with 24-31 into the scratch array merged, and finally merges both sixteen-runs
        /// back into a[b+d..b+d+31].
        /// </summary>
        internal static void MergeThirtyTwoIndices(int[] a, int b, float[] c, int d)
        {
            int[] merged = new int[32];
            for (int f = 0; f < 32; f += 8)
                MergeEightIndices(a, b, c, d + f);

            // From here a holds indices into c that already include d, so magnitudes are read as
            // c[a[...]] without adding d again.
            b += d;

            int left = 0, right = 8;
            for (int f = 0; f < 16; f++)
            {
                int pick;
                if (right < 16 && (left >= 8 || !(Math.Abs(c[a[b + left]]) >= Math.Abs(c[a[b + right]]))))
                    pick = right++;
                else
                    pick = left++;
                merged[f] = a[b + pick];
            }

            left = 16;
            right = 24;
            for (int f = 16; f < 32; f++)
            {
                int pick;
                if (right < 32 && (left >= 24 || !(Math.Abs(c[a[b + left]]) >= Math.Abs(c[a[b + right]]))))
                    pick = right++;
                else
                    pick = left++;
                merged[f] = a[b + pick];
            }

            left = 0;
            right = 16;
            for (int f = 0; f < 32; f++)
            {
                int pick;
                if (right < 32 && (left >= 16 || !(Math.Abs(c[merged[left]]) >= Math.Abs(c[merged[right]]))))
                    pick = right++;
                else
                    pick = left++;
                a[b + f] = merged[pick];
            }
        }

        /// <summary>
        /// Fills a[b+d..b+d+f-1] with d..d+f-1, then shell-sorts those indices by descending
        /// magnitude of c.
        /// </summary>
        internal static void ShellSortIndices(int[] a, int b, float[] c, int d, int f)
        {
            b += d;
            for (int p = 0; p < f; p++)
                a[b + p] = p + d;

            // Uses the 3h+1 gap sequence. For f=20 the loop stops at 40, dividing gives 13, and
            // the extra step gives 4, so passes use gaps 4 then 1. For f=0 the gap becomes 0 and
            // no pass runs.
            int gap = 1;
            while (gap <= f)
                gap = gap * 3 + 1;
            gap /= 3;
            if (gap >= 4)
                gap /= 3;

            while (gap > 0)
            {
                for (int l = gap; l < f; l++)
                {
                    // Gapped insertion swaps backwards while the earlier element is strictly
                    // smaller. The final pass, with gap 1, leaves the whole run in descending
                    // order.
                    for (int n = l - gap; n >= 0; n -= gap)
                    {
                        int first = a[b + n];
                        int second = a[b + n + gap];
                        if (Math.Abs(c[first]) >= Math.Abs(c[second]))
                            break;
                        a[b + n] = second;
                        a[b + n + gap] = first;
                    }
                }
                gap /= 3;
            }
        }

        /// <summary>
        /// e is the count. Only 8 and 32 take the merge paths; all other counts, including 0, fall
        /// to the shell sort.
        /// </summary>
        internal static void SortIndices(int[] a, int b, float[] c, int d, int e)
        {
            if (e == 8) { MergeEightIndices(a, b, c, d); return; }
            if (e == 32) { MergeThirtyTwoIndices(a, b, c, d); return; }
            ShellSortIndices(a, b, c, d, e);
        }
    }
}
