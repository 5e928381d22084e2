/*
 * Sets up a program action that sends an event with one parameter to an IP-capable peripheral. It
 * builds on the IP-peripheral send base, which supplies Port. It declares three slots: slot 1
 * holds the event id as a byte, and slot 2 holds one replaceable parameter object. The event is
 * serialized as the "Event" XML attribute.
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
        "Send Event With 1 Parameter to IpCapablePeripheral",
        "Send Event With 1 Parameter to IpCapablePeripheral")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать событие с 1м параметром в IpCapablePeripheral",
        "Отправить событие с 1м параметром в IpCapablePeripheral")]
    [XmlType("EventWParam_Send_IpCapablePeripheral")]
    public class PrivaZaFuncSendEventWParamToIpCapablePeripheral : PrivaZaFuncSendToIpCapablePeripheral
    {
        public PrivaZaFuncSendEventWParamToIpCapablePeripheral()
            : base(SwiftExFunID.SendEventToIpCapablePeripheral, 3)
        {
            // The defaults are the first one-parameter user event and port 7104. After they are
            // set, slot 2 is bound to the "Parameter" name.
            Event = SwiftEvents.TEventWParamID.UserEventWParam1;
            Port = 7104;
            ResetProperty("Parameter", 2, this);
        }


        [XmlAttribute("Event")]
        public SwiftEvents.TEventWParamID Event
        {
            // Only the low byte of slot 1 is read as the event id.
            get { return (SwiftEvents.TEventWParamID) (byte) Params[1].ParamValue; }
            set
            {
                Params[1].ParamValue = (byte) value;
                OnPropertyChanged("Event");
            }
        }

        public PrivaZaParam Parameter
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                // The slot is rebound after replacement so the name follows the new parameter
                // object.
                ResetProperty("Parameter",2,this);
                OnPropertyChanged("Parameter");
            }
        }
    }
}
