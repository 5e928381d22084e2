/*
 * Abstract base for functions that send data to an IP endpoint. Slots 0, 1 and 2 hold the IP
 * address, port and protocol as constant param values. IP is kept as text; ValidateIp parses it
 * and, on success, writes the numeric address into slot 0, so the slot is refreshed each time IP
 * is set or Validate runs. The constructor sets the protocol to raw data.
 */
using System.Net;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
	public abstract class PrivaZaFuncSendToNetwork : PrivaZaFincEx
	{
		/// <summary>
		/// The low values 0x00 to 0x03 are the UDP-style protocols; the TCP options sit in the
		/// upper nibble, 0x10 to 0x30.
		/// </summary>
		public enum TDataProtocol
		{
			RawData = 0x00,
			SwiftRadioProtocol = 0x01,
			SwiftNetworkProtocol = 0x02,
			ForwardSwiftNetworkProtocol = 0x03,
			TcpRawData = 0x10,
			TcpConnect = 0x20,
			TcpDisconnect = 0x30,
		}

		protected const byte IpAddressParamIdx = 0;
		protected const byte PortParamIdx = 1;
		protected const byte ProtocolParamIdx = 2;

		
		protected PrivaZaFuncSendToNetwork(SwiftExFunID funSubId, int nParamCount) :
			base(funSubId, nParamCount)
		{
			Protocol = TDataProtocol.RawData;
		}

		private IPAddress _ipAddress;
		
		private string m_ipString = IPAddress.Any.ToString();
		/// <summary>
		/// IP:Port Addressing
		/// </summary>
		[XmlAttribute]
		public string IP
		{
			get { return m_ipString; }
			set
			{
				m_ipString = value;
				OnPropertyChanged(nameof(IP));
				OnValidated(ValidateIp());
			}
		}

		/// <summary>
		/// IP:Port Addressing
		/// </summary>
		[XmlAttribute]
		public ushort Port
		{
			// Throws if slot 1 holds no constant; the port is narrowed to 16 bits on read.
			get { return (ushort)Params[PortParamIdx].ParamValue.Value; }
			set
			{
				Params[PortParamIdx].ParamValue = value;
				OnPropertyChanged(nameof(Port));
			}
		}

		[XmlAttribute]
		public TDataProtocol Protocol
		{
			// The enum round-trips through the slot's unsigned value; the setter stores it and the
			// getter casts it back.
			get { return (TDataProtocol)(int)Params[ProtocolParamIdx].ParamValue.Value; }
			set
			{
				Params[ProtocolParamIdx].ParamValue = (uint)value;
				OnPropertyChanged(nameof(Protocol));
			}
		}

		private ValidationInfo ValidateIp()
		{
			// On failure, slot 0 keeps its previous value and only the validation result changes.
			if (IPAddress.TryParse(m_ipString, out _ipAddress))
			{
				var bytes = _ipAddress.GetAddressBytes();
				Params[IpAddressParamIdx].ParamValue = (uint)(bytes[0] << 24 |
															bytes[1] << 16 |
															bytes[2] << 8 |
															bytes[3]);

				return new ValidationPropertyInfo(nameof(IP), ValidationResults.Success);
			}

			return new ValidationPropertyInfo(nameof(IP), ValidationResults.Invalid, "Properties.Resources.Validation_WrongIP");
		}

		public override ValidationObjectInfo Validate()
		{
			var nestedValidationResult = base.Validate();
			// Re-running ValidateIp here also re-syncs slot 0 with the IP text.
			nestedValidationResult.NestedValidation(ValidateIp());

			return nestedValidationResult;
		}
	}
}
