/*
 * Holds the faces found by one detection run. The list is created empty in the constructor and the
 * field is readonly, so it is never replaced and callers add to or read Faces directly.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GarriTor.Imaging
{
    public class FaceDetectionResult
    {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly List<FaceWithFeatures> faces;

        /// <summary>
        /// Returns the stored list itself, so changes made through it show in this result.
        /// </summary>
        public List<FaceWithFeatures> Faces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return faces;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FaceDetectionResult()
        {
            faces = new List<FaceWithFeatures>();
        }
    }
}
