/*
 * Bounding box of one blob in picture coordinates, grown one pixel at a time. Left and Top are
 * inclusive and Right and Bottom exclusive. The picture width is kept so a blob can map mask
 * indices back to coordinates.
 */
namespace Acme.Imaging
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    internal class BlobRectangle
    {
        public int Bottom;
        public int Left;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal int PictureHeight;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int PictureWidth;
        public int Right;
        public int Top;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BlobRectangle(int left, int top, int pictureWidth, int pictureHeight)
        {
            this.Top = top;
            this.Left = left;
            // A new box covers just the seed pixel, e.g. (3, 4) gives Left 3, Top 4, Right 4,
            // Bottom 5.
            this.Right = this.Left + 1;
            this.Bottom = this.Top + 1;
            this.PictureWidth = pictureWidth;
            this.PictureHeight = pictureHeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MinMaxDimensions(int x, int y)
        {
            this.Top = Math.Min(y, this.Top);
            this.Left = Math.Min(x, this.Left);
            // Right and Bottom stay one past the blob's last column and row.
            this.Bottom = Math.Max(y + 1, this.Bottom);
            this.Right = Math.Max(x + 1, this.Right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle ToRectangle()
        {
            // Right and Bottom go in as the far corner, so the rectangle's Width and Height count
            // pixels.
            return new Rectangle(this.Left, this.Top, this.Right, this.Bottom);
        }
    }
}
