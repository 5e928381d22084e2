/*
 * A detected face: its bounding Rectangle and a list of facial feature points. Both properties
 * have protected setters, so outside code can't replace them. Callers still receive the list
 * itself from Features and can add points to it.
 */
using Acme.Imaging;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GarriTor.Imaging
{
    public class FaceWithFeatures
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Rectangle location;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<FacialFeature> features;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FaceWithFeatures(Rectangle location)
        {
            // The list is created before anything else, so Features is never null after
            // construction.
            features = new List<FacialFeature>();

            Location = location;

        }


        /// <summary>
        /// Only this constructor and subclasses can change the rectangle.
        /// </summary>
        public Rectangle Location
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

        /// <summary>
        /// Returns the stored list, not a copy, so additions by callers go into this face.
        /// </summary>
        public List<FacialFeature> Features
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return features;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                features = value;
            }
        }

    }
}
