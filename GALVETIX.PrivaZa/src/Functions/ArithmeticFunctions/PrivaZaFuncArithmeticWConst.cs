/*
 * Encodes an arithmetic operation between a global variable and a fixed unsigned constant. The
 * header byte carries the function ID with operand type 1 in bit 5. The variable/action bytes and
 * the variable-length constant follow, in the same layout as the other arithmetic functions.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.PrivaZa.Attributes;

namespace GALVETIX.PrivaZa.Functions.ArithmeticFunctions
{
	[ElGroup(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
	[ElItemLocalization(ElCulture.En, "Operations with numerical values of Global Variables")]
	[ElItemLocalization(ElCulture.Ru, "Операции с числовыми значениями Глобальных Переменных")]
	[XmlType(TypeName = "Arithmetic_WValue")]
	public class PrivaZaFuncArithmeticWConst : PrivaZaFuncArithmetic
	{
		public enum TArithmeticWConst : byte { Set, Inc, Dec, LogicalAnd, LogicalOr, LogicalXor, Mult, Div }

		private TArithmeticWConst _action;
		[XmlAttribute]
		public TArithmeticWConst Action
		{
			get { return _action; }
			set
			{
				_action = value;
				OnPropertyChanged(nameof(Action));
			}
		}

		private uint _param;
		[XmlAttribute("Value")]
		public uint Param
		{
			get { return _param; }
			set
			{
				_param = value;
				OnPropertyChanged(nameof(Param));
			}
		}

		public override void RenderParameters(Stream stream)
		{
			// 0x20 is 1 shifted left by 5, the operand-type slot the sibling classes fill with
			// 0x40, 0x60 and 0x80.
			stream.WriteByte((byte)((int)FunID | 0x20));

			// Same escape scheme as the sibling classes: values below 0x1F share a byte with the
			// action, larger ones use marker 0x1F plus a byte holding the excess.
			if ((byte)Variable < 0x1F)
			{
				stream.WriteByte((byte)((byte)Variable | ((byte)Action << 5)));
			}
			else
			{
				stream.WriteByte((byte)(0x1F | ((byte)Action << 5)));
				stream.WriteByte((byte)((byte)Variable - 0x1F));
			}

			// The constant is written in its variable-length packed form, so small values take
			// fewer bytes.
			SwiftFormatter.PackU32var(stream, Param);
		}
	}
}
