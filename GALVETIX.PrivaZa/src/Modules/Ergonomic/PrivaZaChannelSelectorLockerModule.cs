/*
 * Blocks channel-changing buttons while a byte global variable is true. IncludeInternal adds that
 * variable and one input handler guarded by it. For each of seven button IDs it creates a pool
 * handler that matches the current input ID and sets it to its invalid value, and the main handler
 * calls each of these in turn. GetInstance and CheckInstance let other code find the module in a
 * configuration by its type name.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.Ergonomic
{
  [XmlType("ChannelSelectorLocker")]
  public class PrivaZaChannelSelectorLockerModule : PrivaZaConfigurationModule
  {
    public const String ChannelSelectorLocker = "ChannelSelectorLocker";

    public override String TypeName
    { get { return ChannelSelectorLocker; } }

    /// <summary>
    /// Null until the first include. Once it is set, later includes of the same instance return
    /// early and add nothing.
    /// </summary>
    internal PrivaZaGlobalVariable IsActive { get; private set; }

    /// <summary>
    /// Список кнопок, которые подлежат локу для MotorolaSolution MOTOTRBO
    /// https://emea.support.motorolasolutions.com/manage/documents.do?fileId=9716143
    /// </summary>
    public enum MototrboChannelSelectorButtons : ushort
    {
      /// <summary>
      /// Each value is a button ID that CreateButtonHandler compares directly with the PuiID global
      /// variable.
      /// </summary>
      BttnRotaryChannel         = 0x04,
      BttnModeChannelUp         = 0x52,
      BttnModeChannelDown       = 0x53,
      BttnRightArrow            = 0x82,
      BttnCombinedVolumeAndChannel = 0x5B,
      BttnUpArrow               = 0x87,
      BttnDownArrow             = 0x88
    };
    
    internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
    {
      if (null != IsActive)
        return cfg;

      // Packed as a byte; the enable handler's condition compares it with true.
      IsActive = cfg.GlobalVariables.Add(CreateStrongName("IsActive"), TPackAlgorithm.Byte);

      var enableHandler = new PrivaZaHandler
        {
          Name = ChannelSelectorLocker, 
          SwiftConditions = {IsActive.ElConEqual(true)}
        };

      //чтобы выполнялось всегда
      cfg.SwiftPhysicalUserInputHandlers.Add(enableHandler);

      // One pool handler per button, called from the enable handler in this order.
      CreateButtonHandler(cfg, enableHandler, MototrboChannelSelectorButtons.BttnRotaryChannel);
      CreateButtonHandler(cfg, enableHandler, MototrboChannelSelectorButtons.BttnModeChannelUp);
      CreateButtonHandler(cfg, enableHandler, MototrboChannelSelectorButtons.BttnModeChannelDown);
      CreateButtonHandler(cfg, enableHandler, MototrboChannelSelectorButtons.BttnRightArrow);
      CreateButtonHandler(cfg, enableHandler, MototrboChannelSelectorButtons.BttnCombinedVolumeAndChannel);
      CreateButtonHandler(cfg, enableHandler, MototrboChannelSelectorButtons.BttnUpArrow);
      CreateButtonHandler(cfg, enableHandler, MototrboChannelSelectorButtons.BttnDownArrow);

      return cfg;
    }

    private void CreateButtonHandler(PrivaZaConfiguration cfg, PrivaZaHandler mainHandler, MototrboChannelSelectorButtons button )
    { 
      var buttonHandler = new PrivaZaHandler
        {
          Name = CreateStrongName(button.ToString())
        };

      // The handler matches only when the current input is this button.
      buttonHandler.SwiftConditions.Add(TGlobalVariable.PuiID.ElConEqual((uint)button));
      // It sets PuiID to its invalid value, so the input no longer carries this button's ID.
      buttonHandler.SwiftFuns.Add(new PrivaZaFuncUnaryArithmetic {
        Variable = TGlobalRWVariable.PuiID,
        Action = PrivaZaFuncUnaryArithmetic.TUnaryArithmetic.InvalidValue
      });

      cfg.SwiftHandlersPool.Add(buttonHandler);
      // Each call to a button handler carries the HandlerHasNotExecuted prerequisite to continue.
      mainHandler.SwiftFuns.Add(buttonHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
    }

    public static PrivaZaChannelSelectorLockerModule GetInstance(PrivaZaConfiguration cfg)
    {
      // Looks the module up by its type name and casts it; CheckInstance tests the same key.
      return (PrivaZaChannelSelectorLockerModule)cfg.Modules[ChannelSelectorLocker];
    }

    public static Boolean CheckInstance(PrivaZaConfiguration cfg)
    {
      return cfg.Modules.Contains(ChannelSelectorLocker);
    }
  }
}
