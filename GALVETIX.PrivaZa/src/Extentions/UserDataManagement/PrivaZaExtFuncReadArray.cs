/*
 * Read and write functions for global variables and fixed array elements in user data. Each class
 * fills the three base parameters at render time: parameter 0 is the address, parameter 1 is the
 * variable type and parameter 2 is the register or value. The array variants add an Index that is
 * validated when it is set, when Validate runs and again when parameters are rendered. Reads use
 * the value-from-user-data function ID; writes use value-to-user-data.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Exceptions;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extentions.UserDataManagement
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
  [XmlType(TypeName = "UserDataManaged_Read_Array")]
  public class PrivaZaExtFuncReadArray : PrivaZaFuncPackDataUdVariable
  {
    /// <summary>
    /// This is a constant element position fixed in the configuration, unlike the register-held
    /// index in the VarIdx variant.
    /// </summary>
    private ushort m_index;

    public PrivaZaExtFuncReadArray() : base(SwiftExFunID.ValueFromUserData)
    {
      Params[0].ParamValue = 0;
      Params[1].ParamValue = 0;
      Register = TGlobalRWVariable.UserVariable1;
    }

    [XmlAttribute]
    public ushort Index
    {
      get { return m_index; }
      set
      {
        m_index = value;
        OnPropertyChanged("Index");
        // Index is validated against the current Variable, so setting Index before Variable checks
        // it against whatever name was set earlier.
        OnValidated(PrivaZaGlobalMemoryArray.ValidateIndex(this, Variable, Index, "Index"));
      }
    }
    
    [XmlAttribute("Register")]
    public TGlobalRWVariable Register
    {
      get { return (TGlobalRWVariable) (byte) Params[2].ParamValue.Value; }
      set
      {
        Params[2].ParamValue = (uint) (byte) value;
        OnPropertyChanged("Register");
      }
    }

    public override ValidationObjectInfo Validate()
    {
      ValidationObjectInfo result = base.Validate();
      // The index check is merged into the base result, which already holds the variable-reference
      // check.
      result.NestedValidation(PrivaZaGlobalMemoryArray.ValidateIndex(this, Variable, Index, "Index"));
      return result;
    }

    public override void RenderParameters(Stream stream)
    {
      // The explicit cast throws InvalidCastException if the named variable is not a
      // PrivaZaGlobalMemoryArray.
      PrivaZaGlobalMemoryArray var = (PrivaZaGlobalMemoryArray) this.GetConfiguration().GlobalVariables[Variable];

      // Index is zero-based and Lenth is a count. With Lenth 4, Index 3 passes (4 > 4 is false),
      // while Index 4 throws with the value 5.
      if (Index + 1 > var.Lenth)
      {
        throw new IndexOutOfRangeRenderException(this, "Index", Index + 1);
      }

      // The element address is the array start plus Index times the element size. For example,
      // Address 0x100, Index 2 and element size 4 give 0x108, truncated to 16 bits.
      Params[0].ParamValue = (uint) (ushort) (var.Address + Index * var.GetElementSize());
      Params[1].ParamValue = (uint) var.VariableType;

      base.RenderParameters(stream);
    }
  }

  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
  [XmlType(TypeName = "UserDataManaged_Write_Variable")]
  public class PrivaZaExtFuncSetVariable : PrivaZaFuncPackDataUdVariable
  {
    public PrivaZaExtFuncSetVariable() : base(SwiftExFunID.ValueToUserData)
    {
      Params[0].ParamValue = 0;
      Params[1].ParamValue = 0;
      // This call runs again in the Value setter each time parameter slot 2 is replaced by a new
      // PrivaZaParam.
      this.ResetProperty("Value", 2, this);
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
      // There is no array cast here, so any kind of global variable is written at its base
      // address.
      PrivaZaGlobalVariable var = this.GetConfiguration().GlobalVariables[Variable];

      Params[0].ParamValue = (uint) (ushort) var.Address;
      Params[1].ParamValue = (uint) var.VariableType;

      base.RenderParameters(stream);
    }
  }

  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
  [XmlType(TypeName = "UserDataManaged_Write_Array")]
  public class PrivaZaExtFuncWriteArray : PrivaZaFuncPackDataUdVariable
  {
    private ushort m_index;

    public PrivaZaExtFuncWriteArray() : base(SwiftExFunID.ValueToUserData)
    {
      Params[0].ParamValue = 0;
      Params[1].ParamValue = 0;
      this.ResetProperty("Value", 2, this);
    }

    [XmlAttribute]
    public ushort Index
    {
      get { return m_index; }
      set
      {
        m_index = value;
        OnPropertyChanged("Index");
        OnValidated(PrivaZaGlobalMemoryArray.ValidateIndex(this, Variable, Index, "Index"));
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

    public override ValidationObjectInfo Validate()
    {
      ValidationObjectInfo result = base.Validate();
      result.NestedValidation(PrivaZaGlobalMemoryArray.ValidateIndex(this, Variable, Index, "Index"));
      return result;
    }

    public override void RenderParameters(Stream stream)
    {
      PrivaZaGlobalMemoryArray var = (PrivaZaGlobalMemoryArray) this.GetConfiguration().GlobalVariables[Variable];

      // This is the same zero-based bound as in the read variant: Index must be below Lenth or
      // rendering stops with IndexOutOfRangeRenderException.
      if (Index + 1 > var.Lenth)
      {
        throw new IndexOutOfRangeRenderException(this, "Index", Index + 1);
      }

      Params[0].ParamValue = (uint) (ushort) (var.Address + Index * var.GetElementSize());
      Params[1].ParamValue = (uint) var.VariableType;


      base.RenderParameters(stream);
    }
  }
}
