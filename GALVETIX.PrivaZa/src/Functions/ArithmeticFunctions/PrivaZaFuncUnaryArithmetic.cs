/*
 * Encodes a single-operand operation on a global variable: reset, increment, decrement or
 * InvalidValue. The header has operand type 0, and only the variable/action bytes follow, with no
 * operand payload. ToString renders the operation as a short C-like expression.
 */
using GALVETIX.PrivaZa.Attributes;
using System;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.PrivaZa.Functions.ArithmeticFunctions
{
	[ElGroup(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
	[ElItemLocalization(ElCulture.En, "Unary operations with Global Variables")]
	[ElItemLocalization(ElCulture.Ru, "Унарные операции с Глобальными Переменными")]
	[XmlType(TypeName = "Arithmetic_Unary")]
	public class PrivaZaFuncUnaryArithmetic : PrivaZaFuncArithmetic
	{
		/// <summary>
		/// InvalidValue is 7, the largest value the three action bits can carry; the device-side
		/// meaning is not defined here, and ToString displays it as "= -1".
		/// </summary>
		public enum TUnaryArithmetic : byte { Reset, Inc, Dec, InvalidValue = 7 }

		private TUnaryArithmetic m_action;
		
		[XmlAttribute]
		public TUnaryArithmetic Action
		{
			get { return m_action; }
			set
			{
				m_action = value;
				OnPropertyChanged(nameof(Action));
			}
		}

		public override void RenderParameters(Stream stream)
		{
			// OR-ing 0x00 leaves the operand-type bits at zero, the unary form.
			stream.WriteByte((byte)((int)FunID | 0x00));
			
			if ((byte)Variable < 0x1F)
			{
				stream.WriteByte((byte)((byte)Variable | ((byte)Action << 5)));
				// Returning here ends the record at one byte after the header, since unary
				// operations carry no operand.
				return;
			}

			stream.WriteByte((byte)(0x1F | ((byte)Action << 5)));
			stream.WriteByte((byte)((byte)Variable - 0x1F));
		}

		public override string ToString()
		{
			string funcStr;
			
			switch(m_action)
			{
				case TUnaryArithmetic.Reset:
					funcStr = " = 0";
					break;
				case TUnaryArithmetic.Inc:
					funcStr = "++";
					break;
				case TUnaryArithmetic.Dec:
					funcStr = "--";
					break;
				case TUnaryArithmetic.InvalidValue:
					funcStr = " = -1";
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			// Gives text such as "UserVariable1++" or "UserVariable1 = 0".
			return $"{Variable}{funcStr}";
		}
	}
}
