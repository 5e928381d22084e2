/*
 * Abstract base for functions that send to a CAI and radio destination. Parameter slots 0, 1 and 2
 * are fixed as CAI, RadioID and Port. Each property reads and writes its own slot and reapplies
 * ResetProperty with that slot index. The constructor runs ResetProperty for all three slots up
 * front.
 */
using GALVETIX.PrivaZa.Attributes;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Objects;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
	public abstract class PrivaZaFuncSendToCai : PrivaZaFincEx
	{
		protected PrivaZaFuncSendToCai(SwiftExFunID funSubId, int paramCount) :
			base(funSubId, paramCount)
		{
			// The ResetProperty calls in the constructor index slots 0 to 2, so derived classes
			// must pass a paramCount of at least three.
			ResetProperty(nameof(CAI), 0, this);
			ResetProperty(nameof(RadioID), 1, this);
			ResetProperty(nameof(Port), 2, this);
		}
		
		public PrivaZaParam CAI
		{
			get { return Params[0]; }
			set
			{
				Params[0] = value;
				ResetProperty(nameof(CAI), 0, this);
				OnPropertyChanged(nameof(CAI));
			}
		}
		
		public PrivaZaParam RadioID
		{
			get { return Params[1]; }
			set
			{
				Params[1] = value;
				ResetProperty(nameof(RadioID), 1, this);
				OnPropertyChanged(nameof(RadioID));
			}
		}

		public PrivaZaParam Port
		{
			get { return Params[2]; }
			set
			{
				Params[2] = value;
				ResetProperty(nameof(Port), 2, this);
				OnPropertyChanged(nameof(Port));
			}
		}
	}
}
