/*
 * Sets up a program action that sends the transmit buffer as a text message to a radio server. It
 * has no parameter slots.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
   [ElItemLocalization(ElCulture.En,
"Send data buffer as TMS to RadioServer TRBOnet",
         "Send TMS_Data to Radioserver")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать данные буфера как Текстовое сообщение на Радиосервер TRBOnet",
        "Отправить данные TMS на Радиосервер")]
    [XmlType("TMS_TxData_Send_RadioServer")]
    public class PrivaZaFuncSendTMSTxBufToRadioServer:PrivaZaFincEx
    {
        /// <summary>
        /// This uses the same function id as the radio-targeted text action but declares zero
        /// slots, so it carries no CAI or RadioID.
        /// </summary>
        public PrivaZaFuncSendTMSTxBufToRadioServer()
            : base(SwiftExFunID.SendTMSTxBuf, 0)
        {
            
        }
    }
}
