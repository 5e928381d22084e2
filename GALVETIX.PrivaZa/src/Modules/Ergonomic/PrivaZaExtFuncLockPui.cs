/*
 * An action function that turns the PUI locker on or off by setting its global variable to
 * IsActive. Both paths call Initialize first, so the locker's variable and handler exist before
 * the variable is looked up by name.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Modules.Functions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.Ergonomic
{
  [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions)]
  [XmlType(TypeName = "LockPui")]
  public class PrivaZaExtFuncLockPui : PrivaZaModuleFunction
  {
    private bool m_isActive;

    [XmlAttribute]
    public bool IsActive
    {
      get { return m_isActive; }
      set
      {
        if (m_isActive != value)
        {
          m_isActive = value;
          OnPropertyChanged("IsActive");
        }
      }
    }

    public override void RenderParameters(System.IO.Stream stream)
    {
      var cfg = this.GetConfiguration();
      PrivaZaPuiLockerModule.Initialize(cfg);

      var fun = cfg.GlobalVariables[PrivaZaPuiLockerModule.VariableName].ElFunSet(m_isActive);
      // The set function is parented like this function and renders into the same stream, so the
      // output is that of a plain variable assignment.
      fun.SetParent(GetParent());
      fun.RenderParameters(stream);
    }

    internal override PrivaZaFunction ElFunExecute(PrivaZaConfiguration cfg)
    {
      PrivaZaPuiLockerModule.Initialize(cfg);
      return cfg.GlobalVariables[PrivaZaPuiLockerModule.VariableName].ElFunSet(m_isActive);
    }
  }
}
