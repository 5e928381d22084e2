/*
 * Sets up a program action that sends an event with two parameters to an IP-capable peripheral. It
 * builds on the IP-peripheral send base, which supplies Port. It declares four slots: slot 1 holds
 * the event id as a byte, and slots 2 and 3 hold two replaceable parameter objects bound by name.
 * The event is serialized as the "Event" XML attribute.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    [ElItemLocalization(ElCulture.En,
        "Send Event With 2 Parameters to IpCapablePeripheral",
        "Send Event With 2 Parameters to IpCapablePeripheral")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать событие с 2мя параметрами в IpCapablePeripheral",
        "Отправить событие с 2мя параметрами в IpCapablePeripheral")]
    [XmlType("EventW2Param_Send_IpCapablePeripheral")]
    public class PrivaZaFuncSendEventW2ParamToIpCapablePeripheral : PrivaZaFuncSendToIpCapablePeripheral
    {
        public PrivaZaFuncSendEventW2ParamToIpCapablePeripheral()
            : base(SwiftExFunID.SendEventToIpCapablePeripheral, 4)
        {
            // The event and port defaults are set before the parameter slots are bound. The port
            // is 7104, the same as in the other event actions.
            Event = SwiftEvents.TEventW2ParamID.TUserEventW2Param1;
            Port = 7104;
            // The indexes 2 and 3 must match the slots read by Parameter1 and Parameter2.
            ResetProperty("Parameter1", 2, this);
            ResetProperty("Parameter2", 3, this);
        }


        [XmlAttribute("Event")]
        public SwiftEvents.TEventW2ParamID Event
        {
            // The event type here is the two-parameter event enum, so its values come from a
            // different set than the plain and one-parameter events.
            get { return (SwiftEvents.TEventW2ParamID) (byte) Params[1].ParamValue; }
            set
            {
                Params[1].ParamValue = (byte) value;
                OnPropertyChanged("Event");
            }
        }

        public PrivaZaParam Parameter1
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                // The slot is rebound after replacement so "Parameter1" stays attached to the new
                // object.
                ResetProperty("Parameter1", 2, this);
                OnPropertyChanged("Parameter1");
            }
        }

        public PrivaZaParam Parameter2
        {
            get { return Params[3]; }
            set
            {
                // The same rebinding is done for the second parameter, in slot 3.
                Params[3] = value;
                ResetProperty("Parameter2", 3, this);
                OnPropertyChanged("Parameter2");
            }
        }
    }
}
