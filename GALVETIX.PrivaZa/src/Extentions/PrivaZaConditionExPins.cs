/*
 * Wraps a pin-state check so it can be edited and serialized as one element. At render time it
 * becomes one of two concrete pin conditions, chosen by Condition. This object keeps the pin list
 * and the On/Off choice. RenderParameters builds a fresh PrivaZaConditionPinsOn or
 * PrivaZaConditionPinsOff, copies the pins into it, gives it this object's parent and lets it
 * write the bytes. The pin list is validated on every collection change and again in Validate.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.PinsConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;
using ElGroup = GALVETIX.PrivaZa.Attributes.ElGroup;

namespace GALVETIX.PrivaZa.Extentions
{
    [Attributes.ElGroup(Attributes.ElGroup.CpsWrappers, Attributes.ElGroup.CpsWrappersConditions)]
    [Attributes.ElItemLocalization(Attributes.ElCulture.En, "[CPS] Pins Condition", "")]
    [XmlType("PinsCondition")]
    public class PrivaZaConditionExPins : PrivaZaCondition
    {
        public PrivaZaConditionExPins()
        {
            Pins = new ObservableCollection<SwiftInputPins>();
            // Pins has a private setter and is assigned only in this constructor, so this handler
            // stays attached to the list for the object's lifetime. Every later Add or Remove
            // raises the change notification and re-runs validation.
            Pins.CollectionChanged += (sender, e) =>
            {
                OnPropertyChanged("Pins");
                OnValidated(Pins.ValidateEnumCollection("Pins"));
            };
        }

        private PinsCheckConditions m_condition = PinsCheckConditions.On;

        [XmlAttribute]
        public PinsCheckConditions Condition
        {
            get { return m_condition; }
            set
            {
                if(m_condition != value)
                {
                    m_condition = value;
                    OnPropertyChanged("Condition");
                }
            }
        }

        [XmlElement]
        public ObservableCollection<SwiftInputPins> Pins { get; private set; }

        public override void RenderParameters(Stream stream, bool islast)
        {
            PrivaZaConditionPins elcondition;

            switch (m_condition)
            {
                case PinsCheckConditions.On:
                    elcondition = new PrivaZaConditionPinsOn();
                    break;

                case PinsCheckConditions.Off:
                    elcondition = new PrivaZaConditionPinsOff();
                    break;

                default:
                    // Reached only for Condition values outside On and Off, for example an integer
                    // cast to the enum.
                    throw new InvalidPropertyRenderException(this, "Condition", String.Format("Invalid value {0}.", m_condition));
            }

            // The wrapper's pins are added one by one to the new condition's own Pins collection,
            // in their current order.
            foreach (var pin in Pins)
            {
                elcondition.Pins.Add(pin);
            }

            // The temporary condition takes this object's parent so it renders in the same context
            // as the wrapper would.
            elcondition.SetParent(GetParent());

            elcondition.RenderParameters(stream, islast);
        }

        public override ValidationObjectInfo Validate()
        {
            var returnValue = base.Validate();

            returnValue.NestedValidation(Pins.ValidateEnumCollection("Pins"));

            return returnValue;
        }
    }
}
