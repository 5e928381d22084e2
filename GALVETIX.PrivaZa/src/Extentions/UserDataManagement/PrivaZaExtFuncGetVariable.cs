/*
 * Reads a named global variable from user data into a register. RenderParameters looks the
 * variable up in the configuration by name. It puts the variable's address in parameter 0 and its
 * type in parameter 1, then lets the base class write the parameters. Parameter 2 holds the target
 * register as a byte.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extentions.UserDataManagement
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
  [XmlType(TypeName = "UserDataManaged_Read_Variable")]
  public class PrivaZaExtFuncGetVariable : PrivaZaFuncPackDataUdVariable
  {
    public PrivaZaExtFuncGetVariable() : base(SwiftExFunID.ValueFromUserData)
    {
      Params[0].ParamValue = 0;
      Params[1].ParamValue = 0;
      Register = TGlobalRWVariable.UserVariable1;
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

    public override void RenderParameters(Stream stream)
    {
      PrivaZaGlobalVariable var = this.GetConfiguration().GlobalVariables[Variable];

      // The cast to ushort keeps only the low 16 bits of the address, so an address of 0x10004
      // renders as 0x0004.
      Params[0].ParamValue = (uint) (ushort) var.Address;
      Params[1].ParamValue = (uint) var.VariableType;

      base.RenderParameters(stream);
    }
  }
}
