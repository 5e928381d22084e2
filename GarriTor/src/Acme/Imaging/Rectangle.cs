/*
 * Axis-aligned rectangle stored as two corner points, Top for the smaller coordinates and Bottom
 * for the larger. X, Y, Width, Height and Area are worked out from these on each read. Only
 * derived classes can change the corners, through the protected setters.
 */
namespace Acme.Imaging
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using GarriTor.Imaging;

    [DebuggerDisplay("({Top.X}, {Top.Y}) - ({Bottom.X}, {Bottom.Y})")]
    public class Rectangle
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Point topPoint;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Point bottomPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle(int left, int top, int right, int bottom)
        {
            // Each axis is sorted, so corners may be given in any order: Rectangle(5, 2, 1, 8)
            // gives Top (1, 2), Bottom (5, 8), Width 4, Height 6, Area 24.
            this.Top = new Point(left < right ? left : right, top < bottom ? top : bottom);
            this.Bottom = new Point(left < right ? right : left, top < bottom ? bottom : top);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle(Point top, Point bottom)
        {
            // Points are stored as given, without sorting, so Width or Height goes negative if
            // bottom lies left of or above top.
            this.Top = top;
            this.Bottom = bottom;
        }

        public Point Top
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.topPoint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                this.topPoint = value;
            }
        }

        public Point Bottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.bottomPoint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                this.bottomPoint = value;
            }
        }

        public int X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Top.X;
            }
        }

        public int Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Top.Y;
            }
        }

        public int Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Bottom.X - this.Top.X;
            }
        }

        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Bottom.Y - this.Top.Y;
            }
        }

        public int Area
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Width * this.Height;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Rectangle Rescale(double factorX, double factorY)
        {
            // The result is built through the point constructor, so the rescaled corners are not
            // sorted again.
            return new Rectangle(this.Top.Rescale(factorX, factorY), this.Bottom.Rescale(factorX, factorY));
        }
    }
}
