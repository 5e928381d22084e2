using System.Text;

namespace GarriTor.Encoder
{
    /// <summary>
    /// Higher numbers mean slower; HIGH_SPEED is zero.
    /// </summary>
    public enum H264Speed
    {
        LOW_SPEED = 3,
        MEDIUM_LOW = 2,
        MEDIUM_HIGH = 1,
        HIGH_SPEED = 0
    }
}
