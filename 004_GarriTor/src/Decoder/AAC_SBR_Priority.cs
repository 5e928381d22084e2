/*
 * Two SBR priority choices: Quality is zero, Performance is one.
 */
namespace GarriTor.Decoder
{
    public enum AAC_SBR_Priority
    {
        Performance = 1,

        Quality = 0
    }
}
