/*
 * Wraps an ES descriptor in a full box. Parsing reads a base descriptor header from the box
 * reader, builds an EsDescriptor from it and calls its Parse. Writing serialises ES and lets the
 * base class add the box header.
 */
namespace GarriTor.MP4Toolkit
{
    public class ESDBox : FullBox
    {
        public EsDescriptor ES;

        public ESDBox(Box box)
            : base(box)
        {
            ReadDebugData();

            BaseDescriptor _bd = new BaseDescriptor(reader);
            ES = new EsDescriptor(_bd);
            ES.Parse();

            VerifyDebugData();
        }

        public ESDBox(byte Version)
            : base(BoxType.esds, Version, 0)
        {
            ES = new EsDescriptor();
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();
            // The returned writer replaces the empty one, so it carries the descriptor's output
            // into ReadFrom and the base call.
            writer = ES.WriteDescriptor(writer);
            writer.ReadFrom(hostWriter);
            return base.WriteBox(writer);
        }
    }
}
