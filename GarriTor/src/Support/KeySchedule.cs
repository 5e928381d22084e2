/*
 * Holds a 17-slot integer array, filled from a given array or copied from another instance.
 */
using System;

namespace Support
{
  internal sealed class KeySchedule
  {
    internal int[] Subkeys;

    public KeySchedule(int[] a)
    {
      this.Subkeys = new int[17];
      // Shorter inputs leave trailing zeros; inputs longer than 17 make Array.Copy throw.
      Array.Copy(a, 0, this.Subkeys, 0, a.Length);
    }

    public KeySchedule(KeySchedule a)
      : this(a.Subkeys)
    {
    }
  }
}
