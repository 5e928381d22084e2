/*
 * Base for the arithmetic-family functions. It fixes the function ID to Arithmetic and holds the
 * target read/write global variable, which defaults to UserVariable1 and raises a change
 * notification whenever it is set.
 */
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using System.Xml.Serialization;

namespace GALVETIX.PrivaZa.Functions.ArithmeticFunctions
{
	[XmlInclude(typeof(PrivaZaFuncArithmeticEx))]
	public abstract class PrivaZaFuncArithmetic : PrivaZaFunction
	{
		public PrivaZaFuncArithmetic() : base(SwiftFunID.Arithmetic) { }

		private TGlobalRWVariable _variable = TGlobalRWVariable.UserVariable1;
		[XmlAttribute]
		public TGlobalRWVariable Variable
		{
			get { return _variable; }
			set
			{
				_variable = value;
				OnPropertyChanged("Variable");
			}
		}

	}
}
