/*
 * A mutable integer 2D coordinate with helpers that scale or clamp it. Each helper returns a new
 * Point and leaves this one unchanged.
 */
using System.Runtime.CompilerServices;
using GarriTor.Helpers;

namespace GarriTor.Imaging
{
    public struct Point
    {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int x;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int y;

        /// <summary>
        /// The fields are assigned through the property setters, which C# allows here only because
        /// this constructor, like any struct constructor, must first assign every field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return x;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                x = value;
            }
        }

        public int Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return y;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                y = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point Rescale(double factorX, double factorY)
        {
            // The int cast truncates toward zero, so (3, -3) rescaled by 0.5 gives (1, -1),
            // because 1.5 becomes 1 and -1.5 becomes -1.
            return new Point((int)(factorX * X), (int)(factorY * Y));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point Clamp(int minX, int maxX, int minY, int maxY)
        {
            // Each axis is clamped on its own; the arguments are ordered as the min and max for X,
            // then the min and max for Y.
            return new Point(IntHelpers.Clamp(X, minX, maxX), IntHelpers.Clamp(Y, minY, maxY));
        }

    }
}
