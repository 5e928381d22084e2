/*
 * Forwards the transmit buffer to an IP endpoint. It uses the same function ID as plain sending
 * but adds a fourth parameter slot for the sender.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
	[ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
	[ElItemLocalization(ElCulture.En, "Forward data buffer to IP", "Forward Data to IP")]
	[ElItemLocalization(ElCulture.Ru, "Переслать данные буфера в IP", "Переслать данные в IP")]
	[XmlType(TypeName = "TxData_Forward_IP")]
	public class PrivaZaFuncForwardTxBufToNetwork : PrivaZaFuncSendToNetwork
	{
		public PrivaZaFuncForwardTxBufToNetwork() :
			base(SwiftExFunID.SendTxBufToNetwork, 4)
		{
			// Defaults differ from the base: port 4180 and the Swift network protocol instead of
			// raw data.
			Port = 4180;
			Protocol = TDataProtocol.SwiftNetworkProtocol;
		}
		
		public PrivaZaParam Sender
		{
			// Slot 3 follows the IP, port and protocol slots 0 to 2 defined by the base class.
			get { return Params[3]; }
			set
			{
				Params[3] = value;
				ResetProperty(nameof(Sender), 3, this);
				OnPropertyChanged(nameof(Sender));
			}
		}
	}
}
