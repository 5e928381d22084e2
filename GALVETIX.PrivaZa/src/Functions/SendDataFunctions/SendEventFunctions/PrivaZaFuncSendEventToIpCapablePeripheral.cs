/*
 * Sets up a program action that sends a plain event to an IP-capable peripheral. It builds on the
 * IP-peripheral send base, which supplies Port. This class stores the event id as a byte in slot 1
 * and declares two slots in total. The event is serialized as the "Event" XML attribute.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Properties;


namespace GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    [ElItemLocalization(ElCulture.En,
        "Send Event to IpCapablePeripheral",
        "Send Event to IpCapablePeripheral")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать событие в IpCapablePeripheral",
        "Отправить событие в IpCapablePeripheral")]
    [XmlType("Event_Send_IpCapablePeripheral")]
    public class PrivaZaFuncSendEventToIpCapablePeripheral : PrivaZaFuncSendToIpCapablePeripheral
    {
        public PrivaZaFuncSendEventToIpCapablePeripheral()
            : base(SwiftExFunID.SendEventToIpCapablePeripheral, 2)
        {
            // The defaults are the first user event and port 7104. Slot 0 is not touched here.
            Event = SwiftEvents.TEventID.UserEvent1;
            Port = 7104;
        }


        [XmlAttribute("Event")]
        public SwiftEvents.TEventID Event
        {
            // Only the low byte of the stored value is used as the event id.
            get { return (SwiftEvents.TEventID) (byte) Params[1].ParamValue; }
            set
            {
                // The event is written as a byte into the existing slot's value, so no name
                // binding is involved.
                Params[1].ParamValue = (byte) value;
                OnPropertyChanged("Event");
            }
        }
    }
}
