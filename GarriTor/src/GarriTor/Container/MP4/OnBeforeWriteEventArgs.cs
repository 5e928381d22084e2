/*
 * Event data carrying a box and an absolute position. Code outside this assembly can read the
 * position, while both the getter and the setter of the box are public.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class OnBeforeWriteEventArgs : EventArgs
    {
        #region Fields

        private long absolutePosition;

        private Box dirtyBox;

        #endregion

        #region Properties

        public long AbsolutePosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return absolutePosition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { absolutePosition = value; }
        }

        public Box DirtyBox
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dirtyBox; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { dirtyBox = value; }
        }

        #endregion
    }
}
