/*
 * Abstract base for sends to an IP-capable peripheral. Port is stored as the constant value of
 * parameter slot 0.
 */
using System.Xml.Serialization;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
	public abstract class PrivaZaFuncSendToIpCapablePeripheral : PrivaZaFincEx
	{
		protected PrivaZaFuncSendToIpCapablePeripheral(SwiftExFunID funSubId, int nParamCount) :
			base(funSubId, nParamCount)
		{

		}


		/// <summary>
		/// IP:Port Addressing
		/// </summary>
		[XmlAttribute]
		public ushort Port
		{
			// Reads the nullable ParamValue with .Value, so this throws if slot 0 holds no
			// constant.
			get { return (ushort)Params[0].ParamValue.Value; }
			set
			{
				Params[0].ParamValue = value;
				OnPropertyChanged(nameof(Port));
			}
		}
	}
}
