using System;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// allows to represent a pair of fields like a Value and a Type, for use as a return value of a function.
    /// The underlying value can be named.
    /// </summary>
    /// <typeparam name="T1">The type of the first object to return.</typeparam>
    /// <typeparam name="T2">The type of the second object to return.</typeparam>
    public class TwoTuple<T1, T2>
    {
        /// <summary>
        /// The first object of the tuple.
        /// </summary>
        public T1 Value1;

        /// <summary>
        /// The second object of the tuple.
        /// </summary>
        public T2 Value2;
    }

    /// <summary>
    /// allows to represent three fields like a Value, a Type, and a ParentBox, for use as a return value of a function.
    /// The underlying value can be named.
    /// </summary>
    /// <typeparam name="T1">The type of the first object to return.</typeparam>
    /// <typeparam name="T2">The type of the second object to return.</typeparam>
    /// <typeparam name="T3">The type of the third object to return.</typeparam>
    public class ThreeTuple<T1, T2, T3>
    {
        /// <summary>
        /// The first object of the tuple.
        /// </summary>
        public T1 Value1;

        /// <summary>
        /// The second object of the tuple.
        /// </summary>
        public T2 Value2;

        /// <summary>
        /// The third object of the tuple.
        /// </summary>
        public T3 Value3;
    }
}
