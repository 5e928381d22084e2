/*
 * Writes a value into an array element whose index is held in a register at run time. Before its
 * own parameters, RenderParameters emits three arithmetic functions that build the element address
 * in UserDataBufOffset. Parameter 0 then refers to that register instead of a constant address.
 * The arithmetic output comes first in the stream, so the offset is computed before the write uses
 * it.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extentions.UserDataManagement
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
  [XmlType(TypeName = "UserDataManaged_VarIdx_Write_Array")]
  public class PrivaZaExtFuncWriteArrayVarIdx : PrivaZaFuncPackDataUdVariable
  {
    /// <summary>
    /// This field holds a register selector, not a numeric position, so no range validation is
    /// applied to it.
    /// </summary>
    private TGlobalRWVariable m_index;

    public PrivaZaExtFuncWriteArrayVarIdx() : base(SwiftExFunID.ValueToUserData)
    {
      Params[0].ParamValue = 0;
      Params[1].ParamValue = 0;
      this.ResetProperty("Value", 2, this);
    }
    
    [XmlAttribute]
    public TGlobalRWVariable Index
    {
      get { return m_index; }
      set
      {
        m_index = value;
        OnPropertyChanged("Index");
      }
    }

    public PrivaZaParam Value
    {
      get { return Params[2]; }
      set
      {
        Params[2] = value;
        this.ResetProperty("Value", 2, this);
        OnPropertyChanged("Value");
      }
    }
    public override void RenderParameters(Stream stream)
    {
      PrivaZaGlobalMemoryArray var = (PrivaZaGlobalMemoryArray) this.GetConfiguration().GlobalVariables[Variable];

      // The steps are UserDataBufOffset = Index register, then times the element size, then plus
      // the array address. With the register holding 3, element size 2 and Address 0x40, the
      // result is 3*2+0x40 = 0x46.
      new PrivaZaFuncArithmeticWVariable()
      {
        Variable = TGlobalRWVariable.UserDataBufOffset,
        Action = PrivaZaFuncArithmeticWVariable.TArithmeticWVariable.Set,
        Param = (TGlobalVariable) Index
      }.RenderParameters(stream);

      new PrivaZaFuncArithmeticWConst()
      {
        Variable = TGlobalRWVariable.UserDataBufOffset,
        Action = PrivaZaFuncArithmeticWConst.TArithmeticWConst.Mult,
        Param = var.GetElementSize()
      }.RenderParameters(stream);

      new PrivaZaFuncArithmeticWConst()
      {
        Variable = TGlobalRWVariable.UserDataBufOffset,
        Action = PrivaZaFuncArithmeticWConst.TArithmeticWConst.Inc,
        Param = (ushort) var.Address
      }.RenderParameters(stream);

      // Params[0] is set through Variable rather than ParamValue, so the offset is read from
      // UserDataBufOffset at execution time.
      Params[0].Variable = TGlobalVariable.UserDataBufOffset;
      Params[1].ParamValue = (uint) var.VariableType;

      base.RenderParameters(stream);
    }
    
  }
}
