/*
 * Sets up a program action that sends the transmit buffer over a Bluetooth serial link. It is
 * identified only by its function id and has no parameter slots.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [ElItemLocalization(ElCulture.En,
"Send data buffer to Bluetooth",
         "Send Data to Bluetooth")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать данные буфера в Bluetooth",
        "Отправить данные в Bluetooth")]
    [XmlType("TxData_Send_Bluetooth")]
    public class PrivaZaFuncSendBluetoothSerialData : PrivaZaFincEx
    {
        /// <summary>
        /// A count of 0 means no parameter slots, so nothing needs binding.
        /// </summary>
        public PrivaZaFuncSendBluetoothSerialData()
            : base(SwiftExFunID.SendTxBufToBluetoothSerial, 0)
        {

        }
    }
}
