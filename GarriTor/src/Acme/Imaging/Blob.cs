/*
 * Holds one connected region found by the blob counter: its label id, a bounding box and a mask
 * with one flag per picture pixel, indexed as y * width + x. The counter fills BlobRect and
 * DataPoints, then calls Normalize to copy the box into the public Rectangle, which stays null
 * until then. GetPointList turns the mask back into coordinates.
 */
namespace Acme.Imaging
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using GarriTor.Imaging;

    public class Blob
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal BlobRectangle BlobRect;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool[] DataPoints;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int id;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Rectangle rectangle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Blob(int maximumDataPoints, int id, BlobRectangle blobrect)
        {
            this.Id = id;
            this.BlobRect = blobrect;
            // The mask spans the whole picture, not just the box, so the counter can set it by raw
            // pixel index.
            this.DataPoints = new bool[maximumDataPoints];
        }

        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
            }
        }

        public Rectangle Rectangle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.rectangle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.rectangle = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Normalize()
        {
            this.Rectangle = this.BlobRect.ToRectangle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Point> GetPointList()
        {
            // The scan runs from the box's top-left index to its bottom-right index, that one
            // included, taking in full rows between them and testing the mask at each.
            int l = this.BlobRect.Left + (this.BlobRect.PictureWidth * this.BlobRect.Top);
            int k = this.BlobRect.Right + (this.BlobRect.PictureWidth * this.BlobRect.Bottom) + 1;
            // Right and Bottom lie one past the box, so k can run past the picture's last index;
            // the clamp keeps the loop inside the mask.
            k = Math.Min(k, this.DataPoints.Length);
            List<Point> pointList = new List<Point>();
            for (int i = l; i < k; i++) 
            {
                // Pixels beside the box in these rows have false flags, so only the blob's own
                // points are added, in row order. Example: width 10, Left 2, Top 1, Right 4,
                // Bottom 3 tests indices 12 to 34, and index 23 gives point (3, 2).
                if (this.DataPoints[i])
                {
                    int w = i % this.BlobRect.PictureWidth;
                    int h = i / this.BlobRect.PictureWidth;
                    pointList.Add(new Point(w, h));
                }
            }
            return pointList;
        }
    }
}
