/*
 * Encodes an arithmetic operation whose operand is a PrivaZaParam. The operand type is chosen at
 * render time from whether the param holds a constant value. RenderParameters writes three things
 * in order: a header byte with the function ID and operand type, one or two bytes packing the
 * target variable with the action, and the param as a variable-length unsigned integer. The Param
 * setter binds the param to this object so it knows its owner and property name. ToString prints
 * the operation as an expression.
 */
using GALVETIX.Swift.Backbone;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Objects;
using System;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.PrivaZa.Functions.ArithmeticFunctions
{
	[ElGroup(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
	[ElItemLocalization(ElCulture.En, "Arithmetic Operation")]
	[ElItemLocalization(ElCulture.Ru, "Arithmetic Операции")]
	[XmlType(TypeName = "Arithmetic")]
	
	public class PrivaZaFuncArithmeticEx : PrivaZaFuncArithmetic
	{
		/// <summary>
		/// There are eight values, 0 to 7, so an action always fits the top three bits of the
		/// variable byte built in RenderParameters.
		/// </summary>
		public enum ArithmeticWVariable : byte { Set, Add, Sub, LogicalAnd, LogicalOr, LogicalXor, Mult, Div }

		private ArithmeticWVariable m_action;
		private PrivaZaParam m_param;
			public PrivaZaFuncArithmeticEx()
			{
				// Assigning through the property rather than the field runs the setter, so the new
				// param is bound to this owner from the start.
				Param = new PrivaZaParam();
			}


			[XmlAttribute]
		public ArithmeticWVariable Action
		{
			get { return m_action; }
			set
			{
				m_action = value;
				OnPropertyChanged(nameof(Action));
			}
		}
		public PrivaZaParam Param
		{
			get { return m_param; }
			set
			{
				m_param = value;
                // A null param is stored without binding, but RenderParameters dereferences Param,
                // so rendering requires a non-null value.
                if(m_param != null)
                {
                    m_param.OwnerPropertyName = "Param";
                    m_param.SetParent(this);
                }
				OnPropertyChanged(nameof(Param));
			}

		}

		public override void RenderParameters(Stream stream)
		{
			ArithmeticType type;

			// A constant param is tagged WConst and anything else WVariable; Param.ToUint supplies
			// the payload in both cases.
			if (Param.ParamValue.HasValue)
				type = ArithmeticType.WConst;
			else
				type = ArithmeticType.WVariable;

			stream.WriteByte((byte)((int)FunID | ((byte)type << 5)));

			// Variables 0 to 0x1E fit the low five bits; 0x1F is the escape marker, so higher
			// variables send the excess in a second byte, e.g. variable 0x25 gives the marker byte
			// then 0x06.
			if ((byte) Variable < 0x1F)
			{
				stream.WriteByte((byte)((byte)Variable | ((byte)Action << 5)));
			}
			else
			{
				stream.WriteByte((byte)(0x1F | ((byte)Action << 5)));
				stream.WriteByte((byte)((byte)Variable - 0x1F));
			}

			SwiftFormatter.PackU32var(stream, Param.ToUint());
		}

		public override string ToString()
		{
			string funcStr;
			switch (Action)
			{
				case ArithmeticWVariable.Add:
					funcStr = "+";
					break;
				case ArithmeticWVariable.Set:
					funcStr = "=";
					break;
				case ArithmeticWVariable.Sub:
					funcStr = "-";
					break;
				case ArithmeticWVariable.LogicalAnd:
					funcStr = "&";
					break;
				case ArithmeticWVariable.LogicalOr:
					funcStr = "|";
					break;
				case ArithmeticWVariable.LogicalXor:
					funcStr = "^";
					break;
				case ArithmeticWVariable.Mult:
					funcStr = "*";
					break;
				case ArithmeticWVariable.Div:
					funcStr = "/";
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			// Produces text such as "UserVariable1 + " followed by the param's own text; an action
			// outside the eight enum values throws before this point.
			return string.Format("{0} {1} {2}", Variable, funcStr, Param);
		}
	}
}
