namespace GarriTor.Sdp
{
    /// <summary>
    ///     Extended <see cref="SessionDescription" /> and <see cref="MediaDescription" /> for attribute metadata.
    /// </summary>
    public class AttributeKeyValue
    {
        /// <summary>
        /// Starts Key and Value as empty strings rather than null.
        /// </summary>
        public AttributeKeyValue()
        {
            Key = "";
            Value = "";
        }

        public string Key { get; set; }
        public string Value { get; set; }
    }
}
