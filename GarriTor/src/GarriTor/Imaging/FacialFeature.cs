/*
 * A single facial landmark: which kind of feature it is and the Point where it lies. Both values
 * are assigned once in the constructor through protected setters, so outside subclasses an
 * instance cannot change after creation.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Imaging
{
    public class FacialFeature
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private FacialFeatureType feature;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Point location;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FacialFeature(FacialFeatureType feature, Point location)
        {
            Feature = feature;
            Location = location;

        }

        public FacialFeatureType Feature
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return feature;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                feature = value;
            }
        }

        /// <summary>
        /// Point is a struct, so this getter returns a copy, and changing X or Y on that copy
        /// leaves the stored location unchanged.
        /// </summary>
        public Point Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return location;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                location = value;
            }
        }

    }
}
