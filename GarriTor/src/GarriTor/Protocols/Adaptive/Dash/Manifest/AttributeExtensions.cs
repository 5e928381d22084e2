using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace GarriTor.Protocols.Adaptive.Dash.Manifest
{
    /// <summary>
    /// Defines an Extension to map names of <see cref="DashNamedAttribute"/> to real property name strings.
    /// </summary>
    internal static class AttributeExtensions
    {
        /// <summary>
        /// Gets the dash named attribute.
        /// </summary>
        /// <param name="prop">The <see cref="PropertyInfo" /> containing the attribute.</param>
        /// <returns>The <see cref="DashNamedAttribute" /> if found, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DashNamedAttribute GetDashNamedAttribute(PropertyInfo prop)
        {
            // Passing true also searches inherited attributes. Returns the first DashNamed
            // attribute, or null when there is none.
            return prop.GetCustomAttributes(true).OfType<DashNamedAttribute>().FirstOrDefault();
        }

        /// <summary>
        /// Gets the <see cref="DashNamedAttribute"/> of a property, if it exists.
        /// </summary>
        /// <param name="type">Type declaring the property.</param>
        /// <param name="nameOfProperty">The name of property to receive the named attribute for.</param>
        /// <returns>The <see cref="DashNamedAttribute" /> if found, otherwise null.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DashNamedAttribute GetDashNamedAttribute(this Type type, string nameOfProperty)
        {
            // GetProperty returns null for an unknown name and throws when the name is ambiguous.
            // A null property makes the private overload throw, so callers must pass an existing,
            // unambiguous property name.
            var dashNamedAttribute = GetDashNamedAttribute(type.GetProperty(nameOfProperty));
            return dashNamedAttribute;
        }
    }

    /// <summary>Integer helpers of the manifest writers.</summary>
    internal static class DashNumberExtensions
    {
        /// <summary>Euclid's algorithm: 1920 and 1080 give 120.</summary>
        public static int GreatestCommonDivisor(this int a, int b)
        {
            while (b != 0)
            {
                var t = b;
                b = a % b;
                a = t;
            }
            return Math.Abs(a);
        }
    }
}
