namespace GarriTor.Onvif {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// MANUAL auto focus can be used when auto focus operation is not available. AUTO mode means using of
    /// continuous auto focus. In that case auto focus will be suspended only during PTZ movements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    public enum AutoFocusMode {
        
        /// <remarks/>
        AUTO,
        
        /// <remarks/>
        MANUAL,
    }
}
