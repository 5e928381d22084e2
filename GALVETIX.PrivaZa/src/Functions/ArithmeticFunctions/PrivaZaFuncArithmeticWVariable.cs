/*
 * Encodes an arithmetic operation whose operand is a second global variable rather than a
 * constant. The header tags the operand type as 2 via 0x40. The target variable and action are
 * packed like the other arithmetic functions, and the operand variable's numeric identifier is
 * sent as a variable-length integer.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums.GlobalVariable;

namespace GALVETIX.PrivaZa.Functions.ArithmeticFunctions
{
	[ElGroup(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
	[ElItemLocalization(ElCulture.En, "Operation using the values of Global Variables")]
	[ElItemLocalization(ElCulture.Ru, "Операции с использованием двух Глобальных Переменных")]
	[XmlType(TypeName = "Arithmetic_WVariable")]
	public class PrivaZaFuncArithmeticWVariable : PrivaZaFuncArithmetic
	{
		public enum TArithmeticWVariable : byte { Set, Inc, Dec, LogicalAnd, LogicalOr, LogicalXor, Mult, Div }

		private TArithmeticWVariable m_action;
		[XmlAttribute]
		public TArithmeticWVariable Action
		{
			get { return m_action; }
			set
			{
				m_action = value;
				OnPropertyChanged(nameof(Action));
			}
		}

		private TGlobalVariable m_param;
		[XmlAttribute("Parameter")]
		public TGlobalVariable Param
		{
			get { return m_param; }
			set
			{
				m_param = value;
				OnPropertyChanged(nameof(Param));
			}
		}

		public override void RenderParameters(Stream stream)
		{
			// 0x40 is 2 shifted left by 5, marking the operand as another global variable.
			stream.WriteByte((byte)((int)FunID | 0x40));

			// Target variables 0x1F and above need the marker byte plus a second byte, e.g. 0x20
			// is sent as the marker then 0x01.
			if ((byte)Variable < 0x1F)
			{
				stream.WriteByte((byte)((byte)Variable | ((byte)Action << 5)));
			}
			else
			{
				stream.WriteByte((byte)(0x1F | ((byte)Action << 5)));
				stream.WriteByte((byte)((byte)Variable - 0x1F));
			}

			// The operand is sent as its enum number, not its runtime value, so reordering
			// TGlobalVariable changes the emitted bytes.
			SwiftFormatter.PackU32var(stream, (uint)Param);
		}
	}
}
