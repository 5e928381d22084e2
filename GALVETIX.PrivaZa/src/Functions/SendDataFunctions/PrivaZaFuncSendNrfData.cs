/*
 * Sets up a program action that sends the transmit buffer to the NRF target. It is identified only
 * by its function id and has no parameter slots.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [ElItemLocalization(ElCulture.En,
    "Send data buffer to NRF",
         "Send Data to NRF")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать данные буфера в NRF",
        "Отправить данные в NRF")]
    [XmlType("TxData_Send_Nrf")]
    public class PrivaZaFuncSendNrfData : PrivaZaFincEx
    {
        /// <summary>
        /// With zero slots, there are no parameters to default or validate.
        /// </summary>
        public PrivaZaFuncSendNrfData()
            : base(SwiftExFunID.SendTxBufToNrf, 0)
        {

        }
    }
}
