/*
 * Fires an event action when the tracked channel, and optionally the zone, matches.
 * IncludeInternal traces the pair and adds the action. It then builds a pool handler whose
 * conditions compare ChannelStateCore's zone and channel variables, registers that handler with
 * ChannelStateCore, and starts the action from it.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Modules.Core;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.Ergonomic

{
  [XmlType("ChannelStatus")]
  public class PrivaZaChannelStatusModule : PrivaZaEventModule
  {
    private ushort m_channel = 1;
    private ushort m_zone = 0;
    public const String ChannelStatus = "ChannelStatus";

    [XmlIgnore]
    public override string TypeName
    { get { return ChannelStatus; } }

    [XmlAttribute]
    public ushort Channel
    {
      get { return m_channel; }
      set
      {
        // These setters notify on every assignment, even when the value is unchanged.
        m_channel = value;
        OnPropertyChanged("Channel");
      }
    }

    [XmlAttribute]
    public ushort Zone
    {
      get { return m_zone; }
      set
      {
        m_zone = value;
        OnPropertyChanged("Zone");
      }
    }

    public override bool CanTraceState()
    {
      return true;
    }

    internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
    {
      // Zone goes in the high 16 bits and channel in the low 16; zone 2 with channel 5 gives
      // 0x00020005.
      TraceEvent(new PrivaZaFuncTraceExtendedEvent
      {
        Event = PrivaZaFuncTraceExtendedEvent.ExtendedEvents.Channel,
        Param = ((uint)m_zone << 16) | m_channel
      });

      Action.IncludeInternal(cfg);

      var handler = new PrivaZaHandler
      {
        Name = CresteStrongName("Handler")
      };

      // Zone 0 adds no zone condition, so the channel matches in any zone.
      if (m_zone != 0)
        handler.SwiftConditions.Add(ChannelStateCore.GetZoneGlobalVariable(cfg).ElConEqual((uint)m_zone));

      handler.SwiftConditions.Add(ChannelStateCore.GetChannelGlobalVariable(cfg).ElConEqual((uint)m_channel));

      cfg.SwiftHandlersPool.Add(handler);

      ChannelStateCore.RegisterEvent(cfg, handler);

      Action.Start(handler);

      IncludeConditions(cfg, handler);

      return cfg;
    }
  }
}
