/*
 * Sets up a program action that copies a chosen span of the receive buffer into the transmit
 * buffer. Three parameter slots hold the transmit offset (0), the data length (1) and the receive
 * offset (2). Each slot is a replaceable parameter object that is bound back to its property name
 * whenever it is set. Validation passes all three values through the same buffer-offset check.
 * Per-property validation does this in the order transmit offset, receive offset, length, and
 * whole-object validation in the order length, receive offset, transmit offset. In both, a slot
 * without a value is skipped.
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
        "Copy the data from the receive buffer to the transmit buffer, with parameters",
        "")]
    [ElItemLocalization(ElCulture.Ru,
        "Скопировать данные из буфера приема в буфер передачи, с указанием параметров",
        "")]
    [XmlType("RxData_Copy_TxData")]
    public class PrivaZaFuncCopyRxDataToTxBuf : PrivaZaFincEx
    {
        public PrivaZaFuncCopyRxDataToTxBuf()
            : base(SwiftExFunID.CopyRxDataToTxBuf, 3)
        {
            // The slot indexes given here must match the indexes the property getters read. For
            // example, DataLength reads Params[1], so it is bound with index 1.
            ResetProperty("TxBufOffset", 0, this);
            ResetProperty("DataLength", 1, this);
            ResetProperty("RxDataOffset", 2, this);
        }

        public PrivaZaParam TxBufOffset
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                // The slot is rebound after replacement so the name stays attached to the new
                // object.
                ResetProperty("TxBufOffset", 0, this);
                OnPropertyChanged("TxBufOffset");
            }
        }

        public PrivaZaParam DataLength
        {
            get { return Params[1]; }
            set
            {
                Params[1] = value;
                ResetProperty("DataLength", 1, this);
                OnPropertyChanged("DataLength");
            }
        }

        public PrivaZaParam RxDataOffset
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                ResetProperty("RxDataOffset", 2, this);
                OnPropertyChanged("RxDataOffset");
            }
        }

        protected internal override void OnValidated(ValidationInfo validationInfo)
        {
            // Each of the three checks runs only when its parameter value is present. After them,
            // the base handler gets the same info object.
            if (TxBufOffset?.ParamValue != null)
            {
                validationInfo.NestedValidation(PrivaZaValidationHelper.ValidatePropBufOffset("TxBufOffset",
                    (int) TxBufOffset.ParamValue.Value));
            }

            if (RxDataOffset?.ParamValue != null)
            {
                validationInfo.NestedValidation(PrivaZaValidationHelper.ValidatePropBufOffset("RxDataOffset",
                    (int) RxDataOffset.ParamValue.Value));
            }

            if (DataLength?.ParamValue != null)
            {
                // The length goes through the same check as the two offsets, under its own
                // property name.
                validationInfo.NestedValidation(PrivaZaValidationHelper.ValidatePropBufOffset("DataLength",
                    (int) DataLength.ParamValue.Value));
            }
            base.OnValidated(validationInfo);
        }

        public override ValidationObjectInfo Validate()
        {
            // These checks use plain member access on the parameter, so only a null value is
            // skipped here, not a null parameter object.
            var info = base.Validate();
            if (DataLength.ParamValue != null)
            {
                info.NestedValidation(PrivaZaValidationHelper.ValidatePropBufOffset("DataLength",
                    (int) DataLength.ParamValue.Value));
            }

            if (RxDataOffset.ParamValue != null)
            {
                info.NestedValidation(PrivaZaValidationHelper.ValidatePropBufOffset("RxDataOffset",
                    (int) RxDataOffset.ParamValue.Value));
            }

            if (TxBufOffset.ParamValue != null)
            {
                info.NestedValidation(PrivaZaValidationHelper.ValidatePropBufOffset("TxBufOffset",
                    (int) TxBufOffset.ParamValue.Value));
            }

            return info;
        }
    }
}
