/*
 * Generates a handler for a received user event message, filtering on zero, one or two event
 * parameters depending on the chosen event kind. Event, Parameter1 and Parameter2 serialize as XML
 * attributes and raise change notifications only when the value changes. The module's Action is
 * included first. The handler is then built, registered in the received-event list, started by the
 * Action and given the module's extra conditions.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;
using System;

namespace GALVETIX.PrivaZa.Modules.UserEvents
{
    /// <summary>
    /// Реперезентовет модуль, обрабатывающая пользовательские события с 2-я параметрами.
    /// </summary>
    [XmlType(UserEvent)]
    public class PrivaZaUserEventModule : PrivaZaEventModule
    {
        /// <summary>
        /// Условие которое определяет какое именно пользовательское событие из четырех возможно нужно обрабатывать
        /// </summary>
        private PrivaZaConditionReceivedEventMsg.TReceivedEvent m_event;

        /// <summary>
        /// Параметр по отношению к которому будет произведена фильтрация пользовательского события
        /// </summary>
        private uint m_parameter1;
        /// <summary>
        /// Параметр по отношению к которому будет произведена фильтрация пользовательского события
        /// </summary>
        private uint m_parameter2;

        public const string UserEvent = "UserEvent";

        [XmlIgnore]
        public override string TypeName
        {
            get
            {
                return UserEvent;
            }
        }

        [XmlAttribute]
        public PrivaZaConditionReceivedEventMsg.TReceivedEvent Event
        {
            get { return m_event; }
            set
            {
                if (m_event != value)
                {
                    m_event = value;
                    OnPropertyChanged("Event");
                }
            }
        }

        /// <summary>
        /// Read only for the WParam and W2Param event kinds. Its default of 0 makes those handlers
        /// match a parameter of 0 unless it is set.
        /// </summary>
        [XmlAttribute]
        public uint Parameter1
        {
            get { return m_parameter1; }
            set
            {
                if (m_parameter1 != value)
                {
                    m_parameter1 = value;
                    OnPropertyChanged("Parameter1");
                }
            }
        }
        
        /// <summary>
        /// Read only for the W2Param event kinds.
        /// </summary>
        [XmlAttribute]
        public uint Parameter2
        {
            get { return m_parameter2; }
            set
            {
                if (m_parameter2 != value)
                {
                    m_parameter2 = value;
                    OnPropertyChanged("Parameter2");
                }
            }
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            // Action is included before the handler is built, so its elements are already in cfg
            // even if an unsupported Event makes the switch below throw.
            Action.IncludeInternal(cfg);
            // Every handler starts with the condition that the received event equals Event; the
            // switch then adds the parameter filters.
            var handler = new PrivaZaHandler { Name = CresteStrongName("Handler"), SwiftConditions = { new PrivaZaConditionReceivedEventMsg { Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal, Message = m_event } } };
            // For example, TUserEventW2Param2 with Parameter1 = 5 and Parameter2 = 7 yields three
            // conditions: the event equals TUserEventW2Param2, EventParam1 equals 5 and
            // EventParam2 equals 7.
            switch (m_event)
            {
                // Events without parameters, including VarLenDebugData, get no filter beyond the
                // event match.
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.VarLenDebugData:
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.UserEvent1:
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.UserEvent2:
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.UserEvent3:
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.UserEvent4:
                    break;
                // Single-parameter events compare EventParam1 with Parameter1; Parameter2 is not
                // used.
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.UserEventWParam1:
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.UserEventWParam2:
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.UserEventWParam3:
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.UserEventWParam4:
                    handler.SwiftConditions.Add(new PrivaZaConditionGlobalLogical
                    {
                        FirstOperand = new PrivaZaParam { Variable = TGlobalVariable.EventParam1 },
                        Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        SecondOperand = new PrivaZaParam { ParamValue = m_parameter1 }
                    });
                    break;
                // Two-parameter events add one equality condition per parameter: EventParam1
                // against Parameter1 and EventParam2 against Parameter2.
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.TUserEventW2Param1:
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.TUserEventW2Param2:
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.TUserEventW2Param3:
                case PrivaZaConditionReceivedEventMsg.TReceivedEvent.TUserEventW2Param4:
                    handler.SwiftConditions.Add(new PrivaZaConditionGlobalLogical
                    {
                        FirstOperand = new PrivaZaParam { Variable = TGlobalVariable.EventParam1 },
                        Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        SecondOperand = new PrivaZaParam { ParamValue = m_parameter1 }
                    });

                    handler.SwiftConditions.Add(new PrivaZaConditionGlobalLogical
                    {
                        FirstOperand = new PrivaZaParam { Variable = TGlobalVariable.EventParam2 },
                        Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        SecondOperand = new PrivaZaParam { ParamValue = m_parameter2 }
                    });
                    break;
                // Any other event value throws InvalidPropertyRenderException naming the Event
                // property and its value, before the handler is registered.
                default:
                    throw new InvalidPropertyRenderException(this, "Event", string.Format("Value = {0}", (object) m_event));
            }
            // Registration comes before Action.Start and IncludeConditions, so both work on a
            // handler already in the received-event list.
            cfg.PrivaZaReceivedEventMsgHandlers.Add(handler);
            Action.Start(handler);
            IncludeConditions(cfg, handler);
            return cfg;
        }
    }
}
