/*
 * Two H.263 framing choices, named after RFC 2190 and RFC 2429.
 */
using System.Text;

namespace GarriTor.Encoder
{
    public enum H263FramingTypes
    {
        RFC_2190,
        RFC_2429
    };
}
