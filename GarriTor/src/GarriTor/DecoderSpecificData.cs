/*
 * Wraps decoder-specific bytes, which can be built from a hex string, a byte array or an existing
 * buffer, and hands them back either as hex text or as a buffer.
 */
using System;
using GarriTor.Helpers;

namespace GarriTor
{
    public class DecoderSpecificData : IDecoderSpecificData
    {
        protected OffsetBuffer<Byte> OriginalData;

        public DecoderSpecificData(String stringRepresentation)
        {
            // The string is parsed with the HexStringToByteArray helper. ToStringRepresentation
            // turns the bytes back into text with ToHexString.
            OriginalData = new OffsetBuffer<Byte>(stringRepresentation.HexStringToByteArray());
        }

        public DecoderSpecificData(OffsetBuffer<Byte> binaryPresentation)
        {
            OriginalData = binaryPresentation;
        }

        public DecoderSpecificData(Byte[] binaryPresentation)
            : this(new OffsetBuffer<Byte>(binaryPresentation))
        {
        }

        /// <summary>
        /// The output type is ignored here, and the hex of the stored bytes is always returned.
        /// Derived classes may override this to honour it.
        /// </summary>
        public virtual string ToStringRepresentation(DecoderSpecificDataOutputType outputType)
        {
            return OriginalData.ToHexString();
        }

        public virtual OffsetBuffer<Byte> ToBinaryRepresentation(DecoderSpecificDataOutputType outputType)
        {
            return OriginalData;
        }
    }
}
