/*
 * Sets up a program action that copies the whole receive buffer into the transmit buffer. It has
 * one parameter slot, the transmit-buffer offset. The offset goes through the shared buffer-offset
 * check twice: once when a single property is validated and once when the whole object is
 * validated. Each time it is checked only if it has a value.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;


namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{

    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En,
        "Copy all the data from the receive buffer to the transmit buffer",
        "")]
    [ElItemLocalization(ElCulture.Ru,
        "Скопировать все данные из буфера приема в буфер передачи",
        "")]
    [XmlType("RxData_CopyAll_TxData")]
    public class PrivaZaFuncCopyAllRxDataToTxBuf : PrivaZaFincEx
    {
        /// <summary>
        /// The second base argument reserves one parameter slot. Slot 0 is then bound to the
        /// "TxBufOffset" name.
        /// </summary>
        public PrivaZaFuncCopyAllRxDataToTxBuf()
            : base(SwiftExFunID.CopyRxDataToTxBuf, 1)
        {
            ResetProperty("TxBufOffset", 0, this);
        }

        public PrivaZaParam TxBufOffset
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                // The binding is redone after the slot is replaced, so it works on the new
                // parameter object and not on the one made in the constructor.
                ResetProperty("TxBufOffset", 0, this);
                OnPropertyChanged("TxBufOffset");
            }
        }

        protected internal override void OnValidated(ValidationInfo validationInfo)
        {
            // If the parameter or its value is null, the offset check is skipped and only the base
            // validation runs.
            if (TxBufOffset?.ParamValue != null)
            {
                validationInfo.NestedValidation(PrivaZaValidationHelper.ValidatePropBufOffset("TxBufOffset",
                    (int) TxBufOffset.ParamValue));
            }

            base.OnValidated(validationInfo);
        }

        public override ValidationObjectInfo Validate()
        {
            // The base result comes first, and the offset check is nested into it.
            var info = base.Validate();

            if (TxBufOffset?.ParamValue != null)
            {
                info.NestedValidation(PrivaZaValidationHelper.ValidatePropBufOffset("TxBufOffset",
                    (int) TxBufOffset.ParamValue.Value));
            }

            return info;
        }
    }
}
