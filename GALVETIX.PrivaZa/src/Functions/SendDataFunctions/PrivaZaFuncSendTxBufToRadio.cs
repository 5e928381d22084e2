/*
 * Sets up a program action that sends the transmit buffer to a given radio. Four parameter slots
 * hold CAI (0), RadioID (1), Port (2) and the delivery mode (3). The first three are replaceable
 * parameter objects bound by name. The mode is a plain enum number written into slot 3.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [ElItemLocalization(ElCulture.En,
"Send data buffer to Radio",
     "Send Data to Radio")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать данные буфера на заданное Радио",
        "Отправить данные на Радио")]
    [XmlType("TxData_Send_RemoteRadio")]
    public class PrivaZaFuncSendTxBufToRadio : PrivaZaFincEx
    {
        public PrivaZaFuncSendTxBufToRadio()
            : base(SwiftExFunID.SendTxBufToRadio, 4)
        {
            // The mode is set before any name binding and defaults to SingleData, which is 0.
            Function = DataFunction.SingleData;
            ResetProperty("CAI", 0, this);
            ResetProperty("RadioID", 1, this);
            ResetProperty("Port", 2, this);
        }

        /// <summary>
        /// The listed values are the exact numbers stored in slot 3. No member has the value 4.
        /// </summary>
        public enum DataFunction
        {
            SingleData = 0,
            PriorityData = 1,
            ImmediateData = 2,
            SingleUnbufferedData = 3,
            ImmediateUnbufferedData = 5
        }

        public PrivaZaParam CAI
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                ResetProperty("CAI", 0, this);
                OnPropertyChanged("CAI");
            }
        }

        public PrivaZaParam RadioID
        {
            get { return Params[1]; }
            set
            {
                Params[1] = value;
                ResetProperty("RadioID", 1, this);
                OnPropertyChanged("RadioID");
            }
        }

        public PrivaZaParam Port
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                ResetProperty("Port", 2, this);
                OnPropertyChanged("Port");
            }
        }

        public DataFunction Function
        {
            // The stored number is cast straight to the enum, so a value such as 4 reads back as
            // an unnamed mode.
            get { return (DataFunction)Params[3].ParamValue; }
            set
            {
                // The mode is written into the existing slot's value as a uint, so the slot object
                // is not replaced and needs no rebinding.
                Params[3].ParamValue = (uint)value;
                OnPropertyChanged("Function");
            }
        }
    }
}
