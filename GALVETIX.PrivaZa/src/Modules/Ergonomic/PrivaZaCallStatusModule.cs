/*
 * Reacts to call state broadcasts. IncludeInternal builds one handler per module that fires when
 * the broadcast reason is a call state change and the call state equals CallState. AddressType
 * narrows this further to a call type and, for radio or group targets, to the Address range. The
 * handler packs the address, call type and state into one word and stores it in a per-instance
 * global variable, which is also the trace event parameter, and then starts the action. An
 * optional debug handler that shows the raw call variables on the display is shared by all
 * instances and added to a configuration at most once.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.Ergonomic
{
  [XmlType("CallStatus")]
  public class PrivaZaCallStatusModule : PrivaZaEventModule, IEnableDebugOutput
  {
    private SwiftCallStates m_callState = SwiftCallStates.StartedIncoming;
    private RadioTargets m_addressType;
    private PrivaZaRange<uint> m_address = new PrivaZaRange<uint>(1, 16776415, 1, 16776415);
    public const String CallStatus = "CallStatus";
    private bool m_enableDebugOutput;

    [XmlIgnore]
    public override string TypeName
    { get { return CallStatus; } }

    [XmlAttribute]
    public SwiftCallStates CallState
    {
      get { return m_callState; }
      set
      {
        if (m_callState != value)
        {
          m_callState = value;
          OnPropertyChanged("CallState");
        }
      }
    }

    [XmlAttribute]
    public RadioTargets AddressType
    {
      get { return m_addressType; }
      set
      {
        if (m_addressType != value)
        {
          m_addressType = value;
          OnPropertyChanged("AddressType");
        }
      }
    }
    /// <summary>
    /// Unlike the other properties, Address raises no change notification. Since it has no
    /// XmlAttribute, XmlSerializer writes it as a child element.
    /// </summary>
    public PrivaZaRange<uint> Address { get { return m_address; } set { m_address = value; } }

    [XmlAttribute]
    public bool EnableDebugOutput
    {
      get { return m_enableDebugOutput; }
      set
      {
        if (m_enableDebugOutput != value)
        {
          m_enableDebugOutput = value;
          OnPropertyChanged("EnableDebugOutput");
        }
      }
    }

    public override bool CanTraceState()
    {
      return true;
    }

    /// <summary>
    /// Static, so one handler object and one name serve every CallStatus module. IncludeInternal
    /// checks this name to avoid adding the handler twice.
    /// </summary>
    private static readonly string m_debugHandlerName = string.Format("{0}.Debug", CallStatus);
    /// <summary>
    /// Each function writes one call variable, through a format string, into its own display
    /// region, four regions in all.
    /// </summary>
    private static readonly PrivaZaHandler m_debugHandler = new PrivaZaHandler
    {
      Name = m_debugHandlerName,
      SwiftFuns =
      {
        TGlobalVariable.CallType.ElFunDisplay(TDisplayTextRegion.Region1, 10, "Call type: %d"),
        TGlobalVariable.CallState.ElFunDisplay(TDisplayTextRegion.Region2, 10, "Call state: %d"),
        TGlobalVariable.CallRadioAddress.ElFunDisplay(TDisplayTextRegion.Region3, 10, "Radio ID: %d"),
        TGlobalVariable.CallGroup.ElFunDisplay(TDisplayTextRegion.Region4, 10, "Group ID: %d"),
      }
    };

    internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
    {
      // Per-instance 32-bit variable given to the trace event and set from UserVariable3 at the
      // end of the handler.
      var count = cfg.GlobalVariables.Add(CresteStrongName("CallId"), TPackAlgorithm.BeUInt32);
      TraceEvent(new PrivaZaFuncTraceExtendedEvent
      {
        Event = PrivaZaFuncTraceExtendedEvent.ExtendedEvents.Call,
        Param = count
      });

      Action.IncludeInternal(cfg);

      var handler = new PrivaZaHandler
      {
        Name = CresteStrongName("Handler"),
        SwiftConditions =
        {
          new PrivaZaConditionReasonOfEvent()
          {
            Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
            Reason = EventReason.CallStateBrdcst,
          },
          TGlobalVariable.CallState.ElConEqual((uint)m_callState)
        }
      };
      // Each case chooses what feeds UserVariable3 before packing: the radio address, the group,
      // or zero. For Radio, Group, BrdcstCapMax and the phone cases, the enum's numeric value is
      // compared directly with the call type variable.
      switch (m_addressType)
      {
        // Any adds no call type or address condition, so every call in the chosen state matches.
        case RadioTargets.Any:
          handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunSet(TGlobalVariable.CallRadioAddress));
          break;

        case RadioTargets.Radio:
          handler.SwiftConditions.Add(TGlobalVariable.CallType.ElConEqual((uint)m_addressType));
          // Only Radio and Group apply the Address range, to the radio address and to the group
          // respectively.
          m_address.Include(TGlobalVariable.CallRadioAddress, handler);
          handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunSet(TGlobalVariable.CallRadioAddress));
          break;

        case RadioTargets.Group:
          handler.SwiftConditions.Add(TGlobalVariable.CallType.ElConEqual((uint)m_addressType));
          m_address.Include(TGlobalVariable.CallGroup, handler);
          handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunSet(TGlobalVariable.CallGroup));
          break;

        // All-call uses a fixed call type value and a lower bound on the group variable instead of
        // the Address range.
        case RadioTargets.AllCall:
          handler.SwiftConditions.Add(TGlobalVariable.CallType.ElConEqual(6));
          handler.SwiftConditions.Add(TGlobalVariable.CallGroup.ElConGreaterOrEqual(0xFFfff0));
          handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunSet(TGlobalVariable.CallRadioAddress));
          break;
        case RadioTargets.BrdcstCapMax:
          handler.SwiftConditions.Add(TGlobalVariable.CallType.ElConEqual((uint)m_addressType));
          handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunSet(TGlobalVariable.CallRadioAddress));
          break;
        case RadioTargets.Phone:
        case RadioTargets.GroupPhone:
          handler.SwiftConditions.Add(TGlobalVariable.CallType.ElConEqual((uint)m_addressType));
          // Phone calls put zero in the address part, so the packed word keeps only the call type
          // and state bits.
          handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunSet(0));
          break;

        default:
          // Any other RadioTargets value ends the include with an exception, before any handler is
          // added for this module.
          throw new System.ArgumentOutOfRangeException("m_addressType", m_addressType, null);
      }

      // Packs a status word: address shifted left by 8 bits, then OR'ed with UserVariable4 (the
      // call type shifted left by 4) and the call state. Example: address 5, state 2 gives
      // 0x500 | 2 = 0x502 before the call type bits.
      handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunMult(0x100));

      // Worked with the call type included: address 5, type 2, state 3 gives 0x500, then 0x20 in
      // UserVariable4, 0x520 after the first OR, and 0x523 after the second.
      handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable4.ElFunSet(TGlobalVariable.CallType));
      handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable4.ElFunMult(0x10)); // CallType << 4

      handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunOr(TGlobalRWVariable.UserVariable4));
      handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunOr(TGlobalVariable.CallState));


      // Copying the packed word into this instance's own global variable keeps it after the shared
      // user variables are reused.
      handler.SwiftFuns.Add(count.ElFunSet(TGlobalRWVariable.UserVariable3));

      cfg.RadioStatusBrdcstHandlers.Add(handler);
      Action.Start(handler);

      IncludeConditions(cfg, handler);

      if (m_enableDebugOutput)
      {
        // The name check keeps a second debug-enabled CallStatus module from adding the shared
        // handler again.
        if (cfg.RadioStatusBrdcstHandlers.Count(h => h.Name.Equals(m_debugHandlerName)) == 0)
          cfg.RadioStatusBrdcstHandlers.Add(m_debugHandler);
      }

      return cfg;
    }
  }
}
