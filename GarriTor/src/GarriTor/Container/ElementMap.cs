using System;
using System.Linq;

namespace GarriTor.Container
{
    /// <summary>
    /// The class EBML element Map.
    /// </summary>
    public class ElementMap
    {
        /// <summary>
        /// The Corresponder. This should derive from <see cref="ElementBase" />
        /// </summary>
        public Type Corresponder;

        /// <summary>
        /// The default parameter. This can be <c>null</c>.
        /// </summary>
        public object DefaultParameter;

        /// <summary>
        /// The element identifier.
        /// </summary>
        public ElementType ElementId;

        /// <summary>
        /// The identifier data.
        /// </summary>
        public byte[] IdData;

        /// <summary>
        /// The maximum version.
        /// </summary>
        public int MaximumVersion = 3;

        /// <summary>
        /// The minimum version.
        /// </summary>
        public int MinimumVersion = 1;

        /// <summary>
        /// The webM supported.
        /// </summary>
        public bool WebMSupported;

        /// <summary>
        /// Instantiates this instance.
        /// </summary>
        /// <returns>Returns <see cref="ElementBase" /></returns>
        /// <exception cref="Exception">Invalid Element {elementId}</exception>
        public virtual ElementBase Instantiate()
        {
            // Corresponder must have a constructor taking this map, or this map plus
            // DefaultParameter. Otherwise Activator throws. A type that does not derive from
            // ElementBase yields null.
            if (this.Corresponder == null)
            {
                throw new Exception($"Invalid Element {ElementId}");
            }

            return Activator.CreateInstance(
                this.Corresponder,
                this.DefaultParameter == null ? new object[] { this } : new object[] { this, this.DefaultParameter }) as ElementBase;
        }

        /// <summary>
        /// Determines whether the specified data is match.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns><c>true</c> if the specified data is match; otherwise, <c>false</c>.</returns>
        public bool IsMatch(byte[] data)
        {
            // The comparison is exact byte by byte. An ID is never matched by a prefix or an
            // extension of itself.
            if (data.Length != this.IdData.Length)
            {
                return false;
            }

            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] != this.IdData[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return $"{ElementId}";
        }
    }
}
