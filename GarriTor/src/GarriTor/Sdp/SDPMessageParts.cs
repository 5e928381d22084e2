namespace GarriTor.Sdp
{
    /// <summary>
    /// Interface that defines the necessary methods for a message appendix
    /// </summary>
    public interface IMessageAppendix
    {
        /// <summary>
        /// Parses the provided string
        /// </summary>
        /// <param name="stringToParse">String to Parse</param>
        /// <returns>True If Parsing Of Provided String Was Not Encountered</returns>
        bool Parse(string stringToParse);

        /// <summary>
        /// Provides this Object As A String
        /// </summary>
        /// <returns>String Representation Of This Object</returns>
        string ToString();
    }


    /// <summary>
    /// Enumeration of available SDP field types
    /// </summary>
    public enum SdpFieldType
    {
        /// <summary>
        /// An SDP attribute
        /// </summary>
        Attribute,

        /// <summary>
        /// An SDP bandwidth line
        /// </summary>
        Bandwidth,

        /// <summary>
        /// An SDP connection line
        /// </summary>
        Connection,

        /// <summary>
        /// An SDP Email address
        /// </summary>
        Email,

        /// <summary>
        /// An SDP phone number
        /// </summary>
        Phone,

        /// <summary>
        /// An SDP media section
        /// </summary>
        Media,

        /// <summary>
        /// An SDP origin section
        /// </summary>
        Origin,

        /// <summary>
        /// An SDP info section
        /// </summary>
        Info,

        /// <summary>
        /// An SDP session section
        /// </summary>
        Session,

        /// <summary>
        /// An SDP timing section
        /// </summary>
        Time,

        /// <summary>
        /// An SDP Uri section
        /// </summary>
        Uri,

        /// <summary>
        /// An SDP version section
        /// </summary>
        Version
    }

}
