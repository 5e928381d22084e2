/*
 * Generates a pin-triggered event handler: one input pin and a turn-on, turn-off or switch
 * condition on it, both set through XML attributes that raise change notifications only on a real
 * change. The handler is added to the pins-handler list. After that, the module's Action includes
 * its own elements and starts from the handler, and the module's extra conditions are attached to
 * it.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions.PinsConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.Telemetry
{
    [XmlType(TelemetryEvent)]
    public class PrivaZaTelemetryEventModule : PrivaZaEventModule
    {
        /// <summary>
        /// Defaults are a switch condition on Pin1.
        /// </summary>
        PinsConditions m_condition = PinsConditions.PinsSwitchCondition;
        SwiftInputPins m_pin = SwiftInputPins.Pin1;

        public const string TelemetryEvent = "TelemetryEvent";

        [XmlIgnore]
        public override string TypeName
        {
            get { return TelemetryEvent; }
        }

        [XmlAttribute]
        public PinsConditions Condition
        {
            get { return m_condition; }
            set
            {
                if (m_condition != value)
                {
                    m_condition = value;
                    OnPropertyChanged("Condition");
                }
            }
        }

        [XmlAttribute]
        public SwiftInputPins Pin
        {
            get { return m_pin; }
            set
            {
                if (m_pin != value)
                {
                    m_pin = value;
                    OnPropertyChanged("Pin");
                }
            }
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            var handler = new PrivaZaHandler { Name = CresteStrongName("Handler") };
            PrivaZaConditionPins condition;
            // Maps the enum to its condition class. Any other value, such as an undefined cast,
            // throws InvalidPropertyRenderException naming the Condition property and the value.
            switch (m_condition)
            {
                case PinsConditions.PinsTurnOnCondition:
                    condition = new PrivaZaConditionPinsTurnOn();
                    break;
                case PinsConditions.PinsTurnOffCondition:
                    condition = new PrivaZaConditionPinsTurnOff();
                    break;
                case PinsConditions.PinsSwitchCondition:
                    condition = new PrivaZaConditionPinsSwitch();
                    break;
                default:
                    throw new InvalidPropertyRenderException(this, "Condition", string.Format("Value = {0}", (object)m_condition));
            }
            // Only the single configured pin is added to the condition.
            condition.Pins.Add(m_pin);
            handler.SwiftConditions.Add(condition);
            cfg.SwiftPinsHandlers.Add(handler);

            // The handler is registered before Action includes itself and is started from it.
            // IncludeConditions then adds the module's conditions to that same handler.
            Action.IncludeInternal(cfg);
            Action.Start(handler);
            IncludeConditions(cfg, handler);
            return cfg;
        }
    }
}
