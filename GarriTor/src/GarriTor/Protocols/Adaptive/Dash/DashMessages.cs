namespace GarriTor.Protocols.Adaptive.Dash
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:mpeg:dash:schema:mpd:2011")]
    public enum PresentationType
    {

        /// <remarks/>
        @static,

        /// <remarks/>
        @dynamic,
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:mpeg:dash:schema:mpd:2011")]
    public enum VideoScanType
    {

        /// <remarks/>
        progressive,

        /// <remarks/>
        interlaced,

        /// <remarks/>
        unknown,
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.w3.org/1999/xlink")]
    public enum actuateType
    {

        /// <remarks/>
        onLoad,

        /// <remarks/>
        onRequest,
    }
    public enum DashDynamicEdgeType
    {
        LiveEdge,
        Specific,
        Beginning
    }
    public enum DashProfileType
    {
        Full,
        IsoOnDemand,
        IsoLive,
        IsoMain,
        TsMain,
        TsSimple
    }

}
