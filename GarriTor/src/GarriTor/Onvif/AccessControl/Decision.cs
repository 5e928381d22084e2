using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace GarriTor.Onvif.AccessControl
{
    [Serializable]
    [XmlType(Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    [GeneratedCode("System.Xml", "4.7.2046.0")]
    public enum Decision
    {
        Granted,

        Denied,
    }
}
