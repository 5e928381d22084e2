/*
 * Binds a button and a press state to an event action. IncludeInternal first records a trace event
 * and adds the action. It then asks the buttons core for a handler matching the button and state,
 * attaches the module's own conditions to that handler, and starts the action from it.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Modules.Core;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.Ergonomic
{
  [XmlType("ButtonStatus")]
  public class PrivaZaButtonStatusModule : PrivaZaEventModule
  {
    private ButtonControlOpcode m_button;
    private PuiStates m_buttonState = PuiStates.Press;
    public const String ButtonStatus = "ButtonStatus";

    [XmlIgnore]
    public override string TypeName
    { get { return ButtonStatus; } }

    [XmlAttribute]
    public ButtonControlOpcode Button
    {
      get { return m_button; }
      set
      {
        if (m_button != value)
        {
          m_button = value;
          OnPropertyChanged("Button");
        }
      }
    }

    [XmlAttribute]
    public PuiStates ButtonState
    {
      get { return m_buttonState; }
      set
      {
        if (m_buttonState != value)
        {
          m_buttonState = value;
          OnPropertyChanged("ButtonState");
        }
      }
    }

    public override bool CanTraceState()
    {
      return true;
    }

    internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
    {
      // The trace parameter shifts the button code left by two bits and ORs in the state. For
      // example, button 0x10 with state 1 gives 0x40 | 1 = 0x41.
      TraceEvent(new PrivaZaFuncTraceExtendedEvent
      {
        Event = PrivaZaFuncTraceExtendedEvent.ExtendedEvents.Button,
        Param = (((uint)m_button) << 2) | (byte)m_buttonState
      });

      Action.IncludeInternal(cfg);
      // The handler name passed to the buttons core is the action's type name and name joined by a
      // dot.
      var handler = PrivaZaButtonsCoreModule.AddButtonHandler(cfg, m_button, m_buttonState, Action.TypeName + "." + Action.Name);

      IncludeConditions(cfg, handler);

      Action.Start(handler);

      return cfg;
    }
  }
}
