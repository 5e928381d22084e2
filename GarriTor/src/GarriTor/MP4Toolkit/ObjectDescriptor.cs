/*
 * Holds an object descriptor's ID, stream count and extension flag. Neither constructor sets them,
 * so each stays zero or false.
 */
namespace GarriTor.MP4Toolkit
{
    public class ObjectDescriptor
    {
        public ushort ObjectDescriptionID;
        public ushort StreamCount;

        public bool ExtensionFlag;

        public ObjectDescriptor()
        {

        }


        public ObjectDescriptor(MP4StreamReader sr)
        {
        }
    }
}
