/*
 * A segment between two Points, A and B, fixed at construction because both setters are protected.
 * Point is a struct, so each end is stored by value and later changes to the caller's variables do
 * not move the line.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Imaging
{
    public class Line
    {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Point a;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Point b;

        public Point A
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return a;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                a = value;
            }
        }

        public Point B
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return b;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                b = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Line(Point a, Point b)
        {
            A = a;
            B = b;
        }
    }
}
