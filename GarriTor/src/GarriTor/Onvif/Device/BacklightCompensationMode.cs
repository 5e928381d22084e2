namespace GarriTor.Onvif {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// ON turns and keeps on backlight compensation in forced mode. Off turns it off in forced mode. Internally
    /// on mode may be implemented as additional light or as different image handling, e.g. tone mapping.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    public enum BacklightCompensationMode {
        
        /// <remarks/>
        OFF,
        
        /// <remarks/>
        ON,
    }
}
