using System.Text;

namespace GarriTor.Encoder
{
    /// <summary>
    /// Higher numbers mean slower; HighSpeed is zero.
    /// </summary>
    public enum H264Speed
    {
        LowSpeed = 3,
        MediumLow = 2,
        MediumHigh = 1,
        HighSpeed = 0
    }
}
