/*
 * Describes a buffer of value-type elements seen through an Offset and a Count over a backing
 * array, which can be pinned to an IntPtr and unpinned; the non-generic base only reports the
 * array length.
 */
namespace GarriTor
{
    using System;

    // Buffer related stuff
    public interface IOffsetBuffer
    {
        int GetArrayLength();
    }

    public interface IOffsetBuffer<T> : IOffsetBuffer where T : struct
    {
        T[] Array
        {
            get;
        }
        int Count
        {
            get;
            set;
        }
        int Offset
        {
            get;
            set;
        }
        T this[int index] { get; set; }

        IntPtr Pin();

        void Unpin();

        void Push();

        void Pop();
    }
}
