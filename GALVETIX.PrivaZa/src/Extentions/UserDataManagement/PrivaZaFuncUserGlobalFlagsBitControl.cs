/*
 * Applies a bit operation to one fixed 32-bit flags variable, then stores user data. GetVariable
 * creates that variable on first use and also adds a restore-user-data start handler.
 * RenderParameters then reads the variable into UserVariable4, applies Action to the chosen bit
 * and writes the register back. The final store call follows the write, so the changed flags are
 * the ones stored.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extentions.UserDataManagement
{
  [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersConditions)]
  [ElItemLocalization(ElCulture.En, "[CPS] Bitwise Operations with numerical values of UserGlobalFlags", "")]
  [XmlType(TypeName = "BitArithmetic_UserGlobalFlags")]
  public class PrivaZaFuncUserGlobalFlagsBitControl : PrivaZaFunction
  {
    /// <summary>
    /// The configuration key is used exactly as spelled, so any existing configuration looks the
    /// variable up by this string.
    /// </summary>
    private const string c_flagsVariableName = "GlobalUserFlasg";
    private const TGlobalRWVariable m_operationRegister = TGlobalRWVariable.UserVariable4;

    private BitArithmeticWConst m_action;
    private byte m_param;

    [XmlAttribute]
    public BitArithmeticWConst Action
    {
      get { return m_action; }
      set { m_action = value; OnPropertyChanged("Action"); }
    }

    [XmlAttribute]
    public byte Bit
    {
      get
      {
        // Bit is one-based outside and zero-based inside. A stored 0 reads as Bit 1.
        return (byte)(m_param + 1);
      }
      set
      {
        // Setting Bit 1 stores 0. Setting Bit 0 wraps to a stored 255, because (byte)(0 - 1) is
        // 255.
        m_param = (byte)(value - 1);
        OnPropertyChanged("Bit");
      }
    }

    public override void RenderParameters(Stream stream)
    {
      // Rendering can change the configuration, since GetVariable adds the variable and a start
      // handler if they are absent.
      PrivaZaGlobalVariable var = GetVariable(this.GetConfiguration());

      PrivaZaExtFuncGetVariable get = var.ElFunGet(TGlobalRWVariable.UserVariable4);
      get.SetParent(GetParent());
      get.RenderParameters(stream);

      PrivaZaFuncBitArithmeticWConst operationFun = new PrivaZaFuncBitArithmeticWConst()
        {
          Variable = TGlobalRWVariable.UserVariable4,
          Action = m_action,
          Bit = m_param
        };
      operationFun.SetParent(GetParent());
      operationFun.RenderParameters(stream);

      PrivaZaExtFuncSetVariable set = var.ElFunSet(m_operationRegister);
      set.SetParent(GetParent());
      set.RenderParameters(stream);

      // The store is emitted after the write so the updated flags are included in the stored user
      // data.
      new PrivaZaFuncStoreUserData().RenderParameters(stream);
    }

    internal static PrivaZaGlobalVariable GetVariable(PrivaZaConfiguration cfg)
    {
      // The Contains check makes creation happen once per configuration, so the start handler is
      // added only once as well.
      if (!cfg.GlobalVariables.Contains(c_flagsVariableName))
      {
        // The flags are kept as one big-endian unsigned 32-bit value.
        cfg.GlobalVariables.Add(c_flagsVariableName, TPackAlgorithm.BeUInt32);
        cfg.SwiftStartHandlers.Add(new PrivaZaFuncRestoreUserData());
      }

      return cfg.GlobalVariables[c_flagsVariableName];
    }
  }
}
