/*
 * Sets up a program action that sends the transmit buffer as a text message to a given radio. Two
 * parameter slots hold CAI (0) and RadioID (1). The two are validated as a pair, because each
 * helper check receives both values. When one of them is validated, the other is checked again
 * too, so both show a matching status. Whole-object validation runs both checks.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [ElItemLocalization(ElCulture.En,
        "Send data buffer as TMS to Radio",
        "")]
    [ElItemLocalization(ElCulture.Ru,
        "Послать данные буфера как Текстовое сообщение на заданное Радио",
        "")]
    [XmlType("TMS_TxData_Send_RemoteRadio")]
    public class PrivaZaFuncSendTMSTxBufToRadio : PrivaZaFincEx
    {
        public PrivaZaFuncSendTMSTxBufToRadio()
            : base(SwiftExFunID.SendTMSTxBuf, 2)
        {
            // The names bound here are the same strings that OnValidated compares against to
            // decide which pair check to run.
            ResetProperty("CAI", 0, this);
            ResetProperty("RadioID", 1, this);
        }


        public PrivaZaParam CAI
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                ResetProperty("CAI", 0, this);
                OnPropertyChanged("CAI");
            }
        }

        public PrivaZaParam RadioID
        {
            get { return Params[1]; }
            set
            {
                Params[1] = value;
                ResetProperty("RadioID", 1, this);
                OnPropertyChanged("RadioID");
            }
        }

        protected internal override void OnValidated(ValidationInfo validationInfo)
        {
            // The pair checks run only if the incoming result is already valid and is a
            // property-level result. In every other case, it goes straight to the base handler.
            if (validationInfo.IsValidly)
            {
                var prop = validationInfo as ValidationPropertyInfo;
                if (prop != null)
                {
                    if (prop.PropertyName.Equals("CAI"))
                    {
                        // The CAI check is nested into the incoming result. The RadioID check is
                        // handed to the base as a separate result, so RadioID's status is also
                        // updated.
                        validationInfo.NestedValidation(PrivaZaValidationHelper.ValidatePropCai("CAI",
                            CAI.ParamValue, RadioID.ParamValue));
                        base.OnValidated(PrivaZaValidationHelper.ValidatePropRadioId("RadioID",
                            CAI.ParamValue, RadioID.ParamValue));
                    }

                    if (prop.PropertyName.Equals("RadioID"))
                    {
                        // This mirrors the CAI branch. RadioID is nested into the incoming result,
                        // and CAI is re-checked separately.
                        validationInfo.NestedValidation(PrivaZaValidationHelper.ValidatePropRadioId("RadioID",
                            CAI.ParamValue, RadioID.ParamValue));

                        base.OnValidated(PrivaZaValidationHelper.ValidatePropCai("CAI",
                            CAI.ParamValue, RadioID.ParamValue));
                    }
                }
            }
            // The original result always reaches the base, including after either branch has run.
            base.OnValidated(validationInfo);
        }

        public override ValidationObjectInfo Validate()
        {
            var info = base.Validate();

            // Both checks receive both values, and nothing is skipped, unlike the null guards in
            // the buffer-copy actions.
            info.NestedValidation(PrivaZaValidationHelper.ValidatePropCai("CAI",
                CAI.ParamValue, RadioID.ParamValue));
            info.NestedValidation( PrivaZaValidationHelper.ValidatePropRadioId("RadioID",
                CAI.ParamValue, RadioID.ParamValue));
            return info;
        }
    }
}
