/*
 * Pairs one codec value with one four-character code string; both can be reassigned after
 * construction.
 */
namespace GarriTor.Container.AVI
{
    internal class AviFccCodecMap
    {
        public AviFccCodecMap(Codec codec, string fourCc)
        {
            Codec = codec;
            FourCc = fourCc;
        }

        public Codec Codec { get; set; }

        public string FourCc { get; set; }
    }
}
