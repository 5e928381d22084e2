/*
 * Sets the logic level of a chosen set of output pins. Control is stored in the base class's
 * control byte, and Pins is an observable collection that revalidates and notifies on every
 * change. Before rendering, RenderParameters folds the selected pins into one bit mask and stores
 * it as the base param. The base class then writes the actual bytes.
 */
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.PrivaZa.Functions.FuncWControlAndValue
{
	[ElGroup(ElGroup.Actions, ElGroup.ActionsWithOutputPins)]
	[ElItemLocalization(ElCulture.En, "Set logic level on the Output Pins", "Pins control")]
	[ElItemLocalization(ElCulture.Ru, "Установить на Выходных Контактах логический уровень", "Управление контактами")]
	[XmlType(TypeName = "OutputPins_Set")]
	public class PrivaZaFuncSetOutputPins : PrivaZaFuncWControlAndValueBase
	{
		[XmlElement]
		public ObservableCollection<SwiftOutputPins> Pins { get; }

		[XmlAttribute]
		public TOutputPinsControl Control
		{
			// Control has no field of its own; it is a typed view over the base class's m_nControl
			// byte.
			get { return (TOutputPinsControl)m_nControl; }
			set
			{
				m_nControl = (byte)value;
				OnPropertyChanged(nameof(Control));
			}
		}

		public PrivaZaFuncSetOutputPins() : base(FunSubID.ElFunSetRadioOutputPinState)
		{
			// A new instance starts in toggle mode.
			Control = TOutputPinsControl.ToggleOutputPins;

			Pins = new ObservableCollection<SwiftOutputPins>();
			// Validation and change notification fire on each add, remove or replace, so the
			// editor sees bad pin values immediately.
			Pins.CollectionChanged += (c, e) =>
				{
					OnValidated(Pins.ValidateEnumCollection(nameof(Pins)));
					OnPropertyChanged(nameof(Pins));
				};
		}
		public override ValidationObjectInfo Validate()
		{
			var nestedValidationResult = base.Validate();
			// Folds the pin check into the base result, so one report covers both.
			nestedValidationResult.NestedValidation(Pins.ValidateEnumCollection(nameof(Pins)));

			return nestedValidationResult;
		}

        public override void RenderParameters(Stream stream)
        {
            // An empty selection cannot be encoded, so rendering is refused with a
            // validation-style exception.
            if (Pins == null || Pins.Count == 0)
                throw new Objects.Exceptions.RenderExceptions.InvalidPropertyRenderException(this, nameof(Pins), Resources.Validation_ItemRequired);

            uint? pins = 0;
            // Pin values are OR-ed together, e.g. pins with values 1 and 4 give mask 5; duplicates
            // leave the mask unchanged.
            foreach (var pin in Pins)
                pins = pins | (uint)pin;
            // The mask must be stored in the base param before base.RenderParameters runs, because
            // that call writes the param.
            base.m_Param = pins.HasValue ? (PrivaZaParam)pins.Value : null;

            base.RenderParameters(stream);
        }
	}
}
