using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace GALVETIX.Audio.Utils
{
    /// <summary>
    /// Creates instances through a compiled constructor call kept per type, so classes made over
    /// and over (coders, devices) skip reflection after the first one.
    /// </summary>
    public static class ClassCache
    {
        private static Dictionary<Type, Func<object>> m_creators = new Dictionary<Type, Func<object>>();

        /// <summary>
        /// Starts with an empty cache.
        /// </summary>
        public static void Initialize()
        {
            lock (m_creators)
            {
                m_creators.Clear();
            }
        }

        public static T CreateInstance<T>() where T : class
        {
            Func<object> creator;
            lock (m_creators)
            {
                if (!m_creators.TryGetValue(typeof(T), out creator))
                {
                    creator = Expression.Lambda<Func<object>>(Expression.New(typeof(T))).Compile();
                    m_creators.Add(typeof(T), creator);
                }
            }
            return (T)creator();
        }
    }
}
