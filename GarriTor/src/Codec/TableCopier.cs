namespace Codec
{
    using System;
    using System.Net;
    using System.Security;

    internal sealed class TableCopier
    {
        internal int[][] Table;

        public TableCopier(int[][] map)
        {
            // The table is always 3 rows of 0x11 (17) entries, whatever map holds.
            this.Table = ArrayFactory.CreateIntMatrix(3, 0x11);
            for (int i = 0; i < map.Length; i++)
            {
                ByteParser.CopyBlock<Array, Array>(map[i], 0, this.Table[i], 0, map[i].Length, 333, 269);
            }
        }

        public TableCopier(TableCopier anotherMap) : this(anotherMap.Table)
        {
        }

        [SecuritySafeCritical]
        internal static void SetRequestMethod<T0, T1>(T0 request, T1 method, char key, int salt) where T0 : WebRequest where T1 : class
        {
            // Method is set only when key XOR salt equals 35. Any other pair leaves the request
            // untouched.
            if ((key ^ salt) == 35)
            {
                request.Method = (string)(object)method;
            }
        }

        [SecuritySafeCritical]
        internal static bool IsDerivedFrom<T0, T1>(T0 type, T1 baseType, int key, char salt) where T0 : Type where T1 : Type
        {
            // A failed key check returns false, the same result as an unrelated type.
            if ((key ^ salt) == 46)
            {
                return type.IsSubclassOf(baseType);
            }
            return false;
        }
    }
}
