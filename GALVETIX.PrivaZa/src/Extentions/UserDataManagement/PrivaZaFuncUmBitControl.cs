/*
 * Applies a bit operation to a named global variable as a read-modify-write. RenderParameters
 * emits three functions in order: a read of the variable into OperationRegister, a bit arithmetic
 * call on that register, and a write of the register back to the variable. The order matters,
 * because the write stores whatever the register holds after the operation. Each generated
 * function is given this function's parent before it renders. OperationRegister is used as scratch
 * space, so any value it held before is overwritten.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Attributes.References;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Objects.Validation;


namespace GALVETIX.PrivaZa.Extentions.UserDataManagement
{
  [ElItemLocalization(ElCulture.En, "Bitwise Operations with numerical values of Global Variables", "")]
  [ElItemLocalization(ElCulture.Ru, "Битовые Операции с числовыми значениями Глобальных Переменных", "")]
  [ElGroup(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
  [XmlType(TypeName = "BitArithmetic_ExtMemory")]
  public class PrivaZaFuncUmBitControl : PrivaZaFunction
  {
    /// <summary>
    /// UserVariable4 is the default scratch register, and it can be changed through
    /// OperationRegister.
    /// </summary>
    private TGlobalRWVariable m_operationRegister = TGlobalRWVariable.UserVariable4;

    private BitArithmeticWConst m_action;
    private uint m_param;
    private string m_extMemVariable;

    [XmlAttribute]
    [GlobalVariableReference]
    public string ExtMemVariable { get { return m_extMemVariable; } set { m_extMemVariable = value; OnPropertyChanged("ExtMemVariable");OnValidated(PrivaZaValidationHelper.ValidateVariableRef(this, "ExtMemVariable", m_extMemVariable));} }

    [XmlAttribute]
    public BitArithmeticWConst Action
    {
      get { return m_action; }
      set { m_action = value; OnPropertyChanged("Action"); }
    }

    [XmlAttribute]
    public TGlobalRWVariable OperationRegister
    {
      get { return m_operationRegister; }
      set { m_operationRegister = value; OnPropertyChanged("OperationRegister"); }
    }
    
    /// <summary>
    /// Bit is passed unchanged to the bit arithmetic function, with no one-based adjustment, unlike
    /// the flags variant.
    /// </summary>
    [XmlAttribute]
    public uint Bit
    {
      get { return m_param; }
      set
      {
        m_param = value;
        OnPropertyChanged("Bit");
      }
    }

    public override void RenderParameters(Stream stream)
    {
      PrivaZaGlobalVariable var = this.GetConfiguration().GlobalVariables[m_extMemVariable];

      // ElFunGet builds a read of this variable into the given register, so Action later acts on
      // the variable's current stored value.
      PrivaZaExtFuncGetVariable get = var.ElFunGet(m_operationRegister);
      get.SetParent(GetParent());
      get.RenderParameters(stream);


      PrivaZaFuncBitArithmeticWConst operationFun = new PrivaZaFuncBitArithmeticWConst()
      {
        Variable = m_operationRegister,
        Action = m_action,
        Bit = m_param
      };
      operationFun.SetParent(GetParent());
      operationFun.RenderParameters(stream);

      // The write uses the same register as the read, which carries the modified value back to the
      // variable.
      PrivaZaExtFuncSetVariable set = var.ElFunSet(m_operationRegister);
      set.SetParent(GetParent());
      set.RenderParameters(stream);
    }

    public override ValidationObjectInfo Validate()
    {
      ValidationObjectInfo result = base.Validate();
      // The reference check is reported through OnValidated; the returned result carries only the
      // base validation.
      OnValidated(PrivaZaValidationHelper.ValidateVariableRef(this, "ExtMemVariable", m_extMemVariable));
      return result;
    }
  }
}
