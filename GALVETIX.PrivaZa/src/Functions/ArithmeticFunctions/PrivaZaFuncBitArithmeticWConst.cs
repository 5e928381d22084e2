/*
 * Encodes a bitwise operation on a global variable with a constant operand. The header's
 * operand-type field is 3 (0x60). The variable/action layout matches the other arithmetic
 * functions, and the Bit value is packed as a variable-length integer. RenderParameters reads the
 * backing fields directly instead of the properties.
 */
using GALVETIX.Swift.Backbone;
using GALVETIX.PrivaZa.Attributes;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.PrivaZa.Functions.ArithmeticFunctions
{
	[ElGroup(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
	[ElItemLocalization(ElCulture.En, "Bitwise Operations with numerical values of Global Variables")]
	[ElItemLocalization(ElCulture.Ru, "Битовые Операции с числовыми значениями Глобальных Переменных")]
	[XmlType(TypeName = "BitArithmetic_WValue")]
	public class PrivaZaFuncBitArithmeticWConst : PrivaZaFuncArithmetic
	{
		private BitArithmeticWConst m_action;
		private uint m_param;

		[XmlAttribute]
		public BitArithmeticWConst Action
		{
			get { return m_action; }
			set
			{
				m_action = value;
				OnPropertyChanged(nameof(Action));
			}
		}

		[XmlAttribute]
		public uint Bit
		{
			get { return m_param; }
			set
			{
				m_param = value;
				OnPropertyChanged(nameof(Bit));
			}
		}

		public override void RenderParameters(Stream stream)
		{
			// 0x60 is 3 shifted left by 5, the bitwise-with-constant operand type.
			stream.WriteByte((byte)((int)FunID | 0x60));
			if ((byte)Variable < 0x1F)
			{
				// The action value is shifted into bits 5 to 7, so only values 0 to 7 survive the
				// byte cast intact.
				stream.WriteByte((byte)((byte)Variable | ((byte)m_action << 5)));
			}
			else
			{
				stream.WriteByte((byte)(0x1F | ((byte)m_action << 5)));
				stream.WriteByte((byte)((byte)Variable - 0x1F));
			}
			// Bit is emitted exactly as stored; no range check ties it to a bit position.
			SwiftFormatter.PackU32var(stream, m_param);
		}
	}
}
