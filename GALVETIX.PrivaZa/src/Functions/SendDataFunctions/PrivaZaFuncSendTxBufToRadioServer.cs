/*
 * Sets up a program action that sends the transmit buffer to a radio server. It has no parameter
 * slots.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
   [ElItemLocalization(ElCulture.En,
"Send data buffer to RadioServer TRBOnet",
         "")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать данные буфера на Радиосервер TRBOnet",
        "")]
    [XmlType("TxData_Send_RadioServer")]
    public class PrivaZaFuncSendTxBufToRadioServer:PrivaZaFincEx
    {
        /// <summary>
        /// This uses the same function id as the radio-targeted send but declares zero slots, so no
        /// CAI, RadioID, Port or mode is supplied.
        /// </summary>
        public PrivaZaFuncSendTxBufToRadioServer()
            : base(SwiftExFunID.SendTxBufToRadio, 0)
        {
            
        }
    }
}
