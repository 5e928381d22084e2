/*
 * Adds, once per configuration, a byte variable and a pool handler that sets PuiID to its invalid
 * value whenever the variable is true, and attaches that handler to the buttons core. Initialize
 * runs the same include on demand. has_module detects an earlier include by the variable's name.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.Ergonomic
{
  [XmlType("PuiLocker")]
  public class PrivaZaPuiLockerModule : PrivaZaConfigurationModule
  {
    public const string PuiLocker = "PuiLocker";
    internal static readonly string VariableName = PuiLocker + ".IsActive";

    public override string TypeName
    { get { return PuiLocker; } }

    internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
    {
      // Presence is judged by the variable, so a second module instance, or an Initialize call
      // after an include, adds nothing.
      if (has_module(cfg)) return cfg;
      
      var variable = cfg.GlobalVariables.Add(VariableName, TPackAlgorithm.Byte);

      var handler = new PrivaZaHandler
      {
        Name = PuiLocker,
        SwiftConditions = {variable.ElConEqual(true)},
        SwiftFuns =
        {
          new PrivaZaFuncUnaryArithmetic {
            Action = PrivaZaFuncUnaryArithmetic.TUnaryArithmetic.InvalidValue,
            Variable = TGlobalRWVariable.PuiID
          }
        }
      };

      cfg.SwiftHandlersPool.Add(handler);

      PrivaZaButtonsCoreModule.AttachPuiLocker(cfg, handler);
      return cfg;
    }

    internal static void Initialize(PrivaZaConfiguration cfg)
    {
      if (!has_module(cfg))
        new PrivaZaPuiLockerModule().IncludeInternal(cfg);
    }

    private static bool has_module(PrivaZaConfiguration cfg)
    {
      return cfg.GlobalVariables.Contains(VariableName);
    }
  }
}
