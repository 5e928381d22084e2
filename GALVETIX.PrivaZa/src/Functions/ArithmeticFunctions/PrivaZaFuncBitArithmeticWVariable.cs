/*
 * Encodes a bitwise operation on a global variable whose operand is another global variable. The
 * header marks operand type 4 (0x80). The target variable and action share a byte or use the 0x1F
 * escape. The operand variable's enum number is sent as a variable-length integer.
 */
using GALVETIX.Swift.Backbone;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.PrivaZa.Functions.ArithmeticFunctions
{
	[ElGroup(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
	[ElItemLocalization(ElCulture.En, "Bitwise Operation using the values of Global Variables")]
	[ElItemLocalization(ElCulture.Ru, "Битовые Операции с использованием двух Глобальных Переменных")]
	[XmlType(TypeName = "BitArithmetic_WVariable")]
	public class PrivaZaFuncBitArithmeticWVariable : PrivaZaFuncArithmetic
	{
		/// <summary>
		/// Six actions, numbered 0 to 5, fit the three upper bits of the variable byte; the Mask
		/// variants operate on a bit mask rather than a single bit index, as the names indicate.
		/// </summary>
		public enum BitArithmeticWVariable : byte
		{
			SetBit,
			ResetBit,
			ToggleBit,
			SetBitsMask,
			ResetBitsMask,
			ToggleBitsMask
		}

		private BitArithmeticWVariable m_action;
		private TGlobalVariable m_param;

		[XmlAttribute]
		public BitArithmeticWVariable Action
		{
			get { return m_action; }
			set
			{
				m_action = value;
				OnPropertyChanged(nameof(Action));
			}
		}

		[XmlAttribute]
		public TGlobalVariable Bit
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
			// 0x80 is 4 shifted left by 5, the operand type for a bitwise operation with a
			// variable operand.
			stream.WriteByte((byte)((int)FunID | 0x80));
			if ((byte)Variable < 0x1F)
			{
				stream.WriteByte((byte)((byte)Variable | ((byte)m_action << 5)));
			}
			else
			{
				stream.WriteByte((byte)(0x1F | ((byte)m_action << 5)));
				stream.WriteByte((byte)((byte)Variable - 0x1F));
			}
			// Sends the identifier of the variable named by Bit, not its runtime value.
			SwiftFormatter.PackU32var(stream, (uint)m_param);
		}
	}
}
