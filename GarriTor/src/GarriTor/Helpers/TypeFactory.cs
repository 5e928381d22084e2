using System;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Creates a T through its public constructor that takes one argument of type A.
    /// </summary>
    public static class TypeFactory<T, A>
    {
        public static T Create(A argument)
        {
            return (T)Activator.CreateInstance(typeof(T), argument);
        }
    }

    /// <summary>
    /// Creates a T through its public constructor that takes arguments of types A and B.
    /// </summary>
    public static class TypeFactory<T, A, B>
    {
        public static T Create(A first, B second)
        {
            return (T)Activator.CreateInstance(typeof(T), first, second);
        }
    }
}
