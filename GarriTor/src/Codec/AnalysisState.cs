/*
 * Holds a flat set of analysis parameters, a TableSet header and four Point4 slots as mutable
 * fields, with no logic of its own; a nested Reply pairs an RTSP message type with an RTSP
 * response.
 */
namespace Codec
{
    internal sealed class AnalysisState
    {
        internal TableSet Header;

        internal int Mode;

        internal float Yaw;

        internal float Tilt;

        internal float Amplitude;

        internal float Phase;

        internal int Frames;

        internal int Shift;

        internal int Count;

        internal float Ratio;

        internal int Width;

        internal int Height;

        internal float Scale;

        internal int Rank;

        internal int Order;

        internal float Bias;

        internal float Gain;

        internal float Cap;

        internal float Threshold;

        internal float Ceiling;

        internal float Floor;

        internal Point4[] Points;

        public AnalysisState()
        {
            Header = null;
            // The array has four slots but each starts null, so callers must store Point4
            // instances before reading their fields.
            Points = new Point4[4];
        }

        /// <summary>
        /// Auto layout lets the runtime choose the order of the two fields in memory, so that order
        /// is not fixed.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct Reply
        {
            internal GarriTor.Rtsp.MessageTypes Kind;
            internal GarriTor.Rtsp.RTSPResponse Payload;
        }
    }
}
