/*
 * Holds an object descriptor's extension flag, ID and stream count as plain public fields, with no
 * parsing or writing logic of its own.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class ObjectDescriptor
    {

    #region Fields

        public bool ExtensionFlag;
        public ushort ObjectDescriptionID;
        public ushort StreamCount;

        #endregion

    #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectDescriptor()
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectDescriptor(MP4StreamReader sr)
        {
           
        }

        #endregion
    }
}
