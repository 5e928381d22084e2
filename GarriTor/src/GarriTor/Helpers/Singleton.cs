/*
 * Gives one shared, lazily built instance of any class with a public parameterless constructor;
 * the default Lazy<T> mode builds it once, on the first read of Instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Helpers
{
    public class Singleton<T>
        where T : class, new()
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private static readonly Lazy<T> instance = new Lazy<T>(() => new T());

        /// <summary>
        /// Keeps Singleton&lt;T&gt; itself from being created; only T is ever instantiated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Singleton()
        {
        }

        public static T Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return instance.Value; }
        }
    }
}
