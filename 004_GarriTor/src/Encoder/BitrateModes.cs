/*
 * Encoder bitrate mode: Constant is zero, Variable is one.
 */
using System.Text;

namespace GarriTor.Encoder
{
    public enum BitrateMode
    {
        Constant,
        Variable
    };
}
