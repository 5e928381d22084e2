/*
 * Common base for SDP line fields: each subclass sets FieldType and implements Parse and ToString
 * for its own line.
 */
namespace GarriTor.Sdp
{
    public abstract class SdpBaseField
    {
        private SdpFieldType fieldType;

        public abstract bool Parse(string stringToParse);

        public SdpFieldType FieldType
        {
            get
            {
                return fieldType;
            }

            set
            {
                fieldType = value;
            }
        }

        /// <summary>
        /// Subclasses override this to emit their full line; the base writes nothing.
        /// </summary>
        public override string ToString()
        {
            return "";
        }

        protected SdpBaseField()
        {
        }
    }
}
