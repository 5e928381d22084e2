/*
 * Sends the transmit buffer to an IP endpoint using three parameter slots (IP, port, protocol).
 * The port defaults to 4180, and the protocol stays raw data as set by the base class.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
	[ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
	[ElItemLocalization(ElCulture.En, "Send data buffer to IP", "Send Data to IP")]
	[ElItemLocalization(ElCulture.Ru, "Послать данные буфера в IP", "Отправить данные в IP")]
	[XmlType(TypeName = "TxData_Send_IP")]
	public class PrivaZaFuncSendTxBufToNetwork : PrivaZaFuncSendToNetwork
	{
		public PrivaZaFuncSendTxBufToNetwork() : base(SwiftExFunID.SendTxBufToNetwork, 3)
		{
			Port = 4180;
		}
	}
}
