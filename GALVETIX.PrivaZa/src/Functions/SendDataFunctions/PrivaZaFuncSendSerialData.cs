/*
 * Sets up a program action that sends the transmit buffer to a serial port. One parameter slot
 * stores which port to use. The port is serialized as the "PortId" XML attribute.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [ElItemLocalization(ElCulture.En,
        "Send data buffer to Serial Port",
         "Send Data to Serial Port")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать данные буфера в Serial Port",
        "Отправить данные в Serial Port")]
    [XmlType("TxData_Send_SerialPort")]
    public class PrivaZaFuncSendSerialData:PrivaZaFincEx
    {
        public PrivaZaFuncSendSerialData()
            :base(SwiftExFunID.SendTxBufToSerialPort,1)
        {
            // The default port is UART, stored as 0.
            Params[0].ParamValue = (uint) SerialPortId.UART;
        }
        
        /// <summary>
        /// The member order gives the stored numbers: UART 0, RS232 1, RS485 2.
        /// </summary>
        public enum SerialPortId
        {
            UART,
            RS232,
            RS485
        }

        [XmlAttribute("PortId")]
        public SerialPortId PortId
        {
            // The stored number is cast straight to the enum, so a value above 2 becomes an
            // unnamed port id.
            get{return (SerialPortId)Params[0].ParamValue;}
            set
            {
                Params[0].ParamValue = (uint) value;
                OnPropertyChanged("PortId");
            }
        }

    }
}
