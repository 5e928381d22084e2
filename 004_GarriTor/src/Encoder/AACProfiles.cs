/*
 * AAC profile choices valued one to four, with MAIN lowest and LTP highest.
 */
using System.Text;

namespace GarriTor.Encoder
{
    public enum AACProfiles
    {
        LTP = 4,
        SRS = 3,
        LC = 2,
        MAIN = 1
    }
}
