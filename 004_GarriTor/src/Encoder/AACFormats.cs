/*
 * Two AAC stream container choices for the encoder: ADTS or ADIF.
 */
using System.Text;

namespace GarriTor.Encoder
{
    public enum AACFormats
    {
        ADTS,
        ADIF
    }
}
