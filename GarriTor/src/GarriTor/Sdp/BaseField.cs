/*
 * Abstract base for one parsed SDP field: a FieldType plus name, value, separator, raw line and
 * comment strings. Each subclass supplies Parse and reports whether the text was accepted.
 */
namespace GarriTor.Sdp
{
    public abstract class BaseField
    {
        public FieldTypes FieldType { get; set; }

        public override string ToString()
        {
            return Support.DashUriSource.ႣႨ(null, 9, 1624528792, 5);
        }

        internal string FieldName;

        internal string FieldValue;

        internal string Separator;

        internal string RawLine;

        internal string Comment;

        public abstract bool Parse(string stringToParse);
    }
}
