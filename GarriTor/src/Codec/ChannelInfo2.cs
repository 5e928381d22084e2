/*
 * Plain holder for six per-channel settings. Its fields are read directly by ResidueConfig, which
 * uses Depth to decide whether to compute anything at all.
 */
namespace Codec
{
    internal sealed class ChannelInfo2
    {
        internal int Channels;
        internal int Width;
        internal int Height;
        internal int Depth;
        internal float Ratio;
        internal float Gain;

        public ChannelInfo2()
        {
        }

        /// <summary>
        /// Stores the arguments as given, without checking them, so zero or negative sizes reach
        /// ResidueConfig unchanged.
        /// </summary>
        public ChannelInfo2(int channels, int width, int height, int depth, float ratio, float gain)
        {
            Channels = channels;
            Width = width;
            Height = height;
            this.Depth = depth;
            Ratio = ratio;
            Gain = gain;
        }
    }
}
