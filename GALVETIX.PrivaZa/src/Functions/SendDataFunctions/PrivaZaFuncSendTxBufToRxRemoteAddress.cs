/*
 * Sets up a program action that sends the transmit buffer to a network destination. It declares
 * three parameter slots, sets all of them to zero, and exposes none of them as properties.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [ElItemLocalization(ElCulture.En,
        "Send data buffer to RxRemoteAddress RxRemotePort",
        "Send Data to RxRemoteAddress RxRemotePort")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать данные буфера в RxRemoteAddress RxRemotePort",
        "Отправить данные в RxRemoteAddress RxRemotePort")]
    [XmlType("TxData_Send_RxRemoteAddress")]
    public class PrivaZaFuncSendTxBufToRxRemoteAddress : PrivaZaFincEx
    {
        public PrivaZaFuncSendTxBufToRxRemoteAddress()
            : base(SwiftExFunID.SendTxBufToNetwork, 3)
        {
            // The three slots are set to 0 one by one. No name binding is made for them here.
            Params[0].ParamValue = 0;
            Params[1].ParamValue = 0;
            Params[2].ParamValue = 0;
        }
    }
}
