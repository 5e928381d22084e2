namespace Codec
{
    #region FrameGeometry Class

    /// <summary>
    /// This class represents the position and size of a frame together with its scale factors.
    /// </summary>
    internal sealed class FrameGeometry
    {
        internal int Left;
        internal int Top;
        internal int Width;
        internal int Height;
        internal float ScaleX;
        internal float ScaleY;

        /// <summary>
        /// Leaves position, size and both scale factors at zero, so scaling by this geometry yields
        /// zero.
        /// </summary>
        public FrameGeometry() {

        }

        /// <summary>
        /// Stores the values exactly as given, with no range or sign checks.
        /// </summary>
        public FrameGeometry(int left, int top, int width, int height, float scaleX, float scaleY)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
            this.ScaleX = scaleX;
            this.ScaleY = scaleY;
        }
    } // FrameGeometry
    #endregion
}
