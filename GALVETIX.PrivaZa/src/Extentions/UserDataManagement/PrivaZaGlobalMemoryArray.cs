using System;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Functions.PackDataFunctions.PackDataUdVarFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extentions.UserDataManagement
{
    /// <summary>
    /// Common memory array.
    /// </summary>
    [XmlType(TypeName = "MemoryArray")]
    public class PrivaZaGlobalMemoryArray : PrivaZaGlobalVariable
    {
        #region Members

        private ushort m_lenth;
        /// <summary>
        /// The length of the array.
        /// </summary>
        [XmlAttribute]
        public ushort Lenth
        {
            get { return m_lenth; }
            // Unlike Name, this setter notifies even when the value is unchanged.
            set
            {
                m_lenth = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Methods

        internal override ushort GetValueSize()
        {
            // Total bytes = element size × Lenth. For example, BeUInt16 × 10 = 20. The product is
            // cut to 16 bits: 4 × 20000 = 80000 becomes 14464, and Lenth 0 gives 0.
            return (ushort)(base.GetValueSize() * m_lenth);
        }

        internal virtual ushort GetElementSize()
        {
            // Size of a single element, whatever Lenth is.
            return base.GetValueSize();
        }

        public override string ToString()
        {
            return string.Format("Array {0} {1}*{2}", Name, Lenth, VariableType);
        }

        internal static ValidationInfo ValidateIndex(IElParent elObj, string arrayName, ushort index, string propertyName)
        {
            PrivaZaConfiguration configuration;
            var validInfo = elObj.TryGetConfiguration(out configuration);
            if (validInfo.IsValidly)
            {
                validInfo = configuration.GlobalVariables.ValidateReference(arrayName);
                if (validInfo.IsValidly)
                {
                    // The referenced name must belong to an array. A plain
                    // variable under that name is reported as invalid.
                    PrivaZaGlobalMemoryArray variable = configuration.GlobalVariables[arrayName] as PrivaZaGlobalMemoryArray;
                    if (variable == null)
                    {
                        return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, "Referenced variable is not an array.");
                    }
                    // Valid indices are 0 to Lenth − 1. With Lenth 5, index 4 passes and index 5
                    // fails. index + 1 is computed as int, so index 65535 does not wrap around.
                    if (index + 1 > variable.Lenth)
                    {
                        return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, "Array element index out of bounds.");
                    }
                    return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
                }
            }
            // A configuration or reference failure is passed on under the caller's property name.
            return new ValidationPropertyInfo(propertyName, validInfo);
        }

        #endregion


        #region Extensions

        /// <summary>
        /// Assignment function. Sets value to array element. 
        /// </summary>
        /// <param name="value">Assigned value.</param>
        /// <param name="index">Index of the element.</param>
        /// <returns>Function object.</returns>
        public PrivaZaExtFuncWriteArrayVarIdx ElFunSet(PrivaZaParam value, TGlobalRWVariable index)
        {
            // The array overload takes the index as a register, while ElFunGet below takes any
            // PrivaZaParam.
            return new PrivaZaExtFuncWriteArrayVarIdx
            {
                Variable = Name,
                Value = value,
                Index = index
            };
        }

        /// <summary>
        /// Sets register to value of the array element.
        /// </summary>
        /// <param name="resultRegister">Result.</param>
        /// <param name="index">Index of the element.</param>
        /// <returns>Function object.</returns>
        public PrivaZaExtFuncReadArrayVarIdx ElFunGet(TGlobalRWVariable resultRegister, PrivaZaParam index)
        {
            return new PrivaZaExtFuncReadArrayVarIdx
            {
                Variable = Name,
                Register = resultRegister,
                Index = index
            };
        }

        #endregion
    }
}
