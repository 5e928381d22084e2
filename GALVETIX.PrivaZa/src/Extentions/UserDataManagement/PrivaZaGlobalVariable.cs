using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Functions.PackDataFunctions.PackDataUdVarFunctions;
using GALVETIX.PrivaZa.Modules;
using GALVETIX.PrivaZa.Modules.Core;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.EventArgs;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extentions.UserDataManagement
{
    /// <summary>
    /// PrivaZa common memory cell.
    /// </summary>
    [XmlInclude(typeof(PrivaZaGlobalMemoryArray))]
    [XmlType(TypeName = "GlobalVariable")]
    public class PrivaZaGlobalVariable : INotifyPropertyChanged, IPrivaZaValidable
    {
        #region Members

        /// <summary>
        /// The name is the key other objects use to find this cell in the configuration's variable
        /// list. Functions built below store this string, not the object.
        /// </summary>
        private string m_name;
        /// <summary>
        /// Is a PrivaZa identifier of the common memory cell. 
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get { return m_name; }
            set
            {
                // Change notification and name validation fire only when the value actually
                // differs. Assigning the same name raises nothing.
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged();
                    // Validation runs after PropertyChanged, so listeners see the new name before
                    // any validation result arrives.
                    OnValidated(new ValidationPropertyInfo("Name", m_name.ValidateNameId()));
                }
            }
        }

        /// <summary>
        /// The default type is BeUInt32, which GetValueSize counts as 4 bytes.
        /// </summary>
        private TPackAlgorithm m_variableType = TPackAlgorithm.BeUInt32;
        /// <summary>
        /// Data type of common memory cell. 
        /// </summary>
        [XmlAttribute]
        public TPackAlgorithm VariableType
        {
            get { return m_variableType; }
            set
            {
                if (m_variableType != value)
                {
                    m_variableType = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// A single static list shared by all instances. GetValueSize has a case for exactly these
        /// nine types, so any type added here needs a size there too.
        /// </summary>
        private static readonly IEnumerable<TPackAlgorithm> c_variableTypes = new List<TPackAlgorithm>
        {
            TPackAlgorithm.Uintvar,
            TPackAlgorithm.Sintvar,
            TPackAlgorithm.BeUInt32,
            TPackAlgorithm.BeUInt24,
            TPackAlgorithm.BeUInt16,
            TPackAlgorithm.Byte,
            TPackAlgorithm.LeUInt32,
            TPackAlgorithm.LeUInt24,
            TPackAlgorithm.LeUInt16
        };

        /// <summary>
        /// Variable types.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<TPackAlgorithm> VariableTypes
        {
            get { return c_variableTypes; }
        }

        /// <summary>
        /// Element reference.
        /// </summary>
        internal int Address = -1;

        #endregion

        #region Methods

        /// <summary>
        /// Size in bytes of one value. Both variable-length types (Uintvar, Sintvar) are counted as
        /// 4 bytes here. For example, BeUInt24 gives 3 and Byte gives 1. The array class overrides
        /// this to multiply by its length.
        /// </summary>
        internal virtual ushort GetValueSize()
        {
            switch (VariableType)
            {
                case TPackAlgorithm.Uintvar:
                    return 4;
                case TPackAlgorithm.Sintvar:
                    return 4;
                case TPackAlgorithm.BeUInt32:
                    return 4;
                case TPackAlgorithm.BeUInt24:
                    return 3;
                case TPackAlgorithm.BeUInt16:
                    return 2;
                case TPackAlgorithm.Byte:
                    return 1;
                case TPackAlgorithm.LeUInt32:
                    return 4;
                case TPackAlgorithm.LeUInt24:
                    return 3;
                case TPackAlgorithm.LeUInt16:
                    return 2;
                default:
                    // Reached only for a type that is not in VariableTypes.
                    throw new ArgumentOutOfRangeException("VariableType", VariableType, null);
            }
        }

        public override string ToString()
        {
            return string.Format("Variable {0} {1}", Name, VariableType);
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// The event occurs when value of element property is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Use to invoke if value of element property is changed.
        /// </summary>
        /// <param name="propertyName">Name of changed property.</param>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IPrivaZaValidable

        /// <summary>
        /// Invokes when the element is validated.
        /// </summary>
        public event PrivaZaValidationEventHandler Validated;

        internal void OnValidated(ValidationInfo validationInfo)
        {
            // Same local copy as in OnPropertyChanged, for the same reason.
            var handler = Validated;
            if (handler != null) handler(this, new PrivaZaValidationEventArgs(validationInfo));
        }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <returns>Validation information.</returns>
        public virtual ValidationObjectInfo Validate()
        {
            var result = new ValidationObjectInfo(this);
            // This repeats the same name check as the Name setter. It lets the whole object be
            // checked on demand, even when Name never changed.
            result.NestedValidation(new ValidationPropertyInfo("Name", m_name.ValidateNameId()));
            return result;
        }

        #endregion

        #region Extensions

        /// <summary>
        /// Assignment function. Set variable value from parameter. 
        /// </summary>
        /// <param name="value">Assigned value.</param>
        /// <returns>Function object.</returns>
        public PrivaZaExtFuncSetVariable ElFunSet(PrivaZaParam value)
        {
            // The function copies the current Name string. Renaming the variable later leaves this
            // function pointing at the old name.
            return new PrivaZaExtFuncSetVariable
            {
                Variable = Name,
                Value = value
            };
        }

        /// <summary>
        /// Sets register to value of variable,
        /// </summary>
        /// <param name="resultRegister">The register variable.</param>
        /// <returns>Function object.</returns>
        public PrivaZaExtFuncGetVariable ElFunGet(TGlobalRWVariable resultRegister)
        {
            return new PrivaZaExtFuncGetVariable
            {
                Variable = Name,
                Register = resultRegister
            };
        }

        /// <summary>
        /// Adds to variable value of register
        /// </summary>
        /// <param name="valueRegister">Register to cane be added to variable.</param>
        /// <returns></returns>
        [Obsolete("Use TGlobalRWVariable.Add()")]
        public PrivaZaFuncArithmeticEx ElFunAdd(TGlobalRWVariable valueRegister)
        {
            // The roles are swapped compared with the other builders: the variable name goes into
            // Param, and the register goes into Variable.
            return new PrivaZaFuncArithmeticEx
            {
                Param = Name,
                Action = PrivaZaFuncArithmeticEx.ArithmeticWVariable.Add,
                Variable = valueRegister
            };
        }

        /// <summary>
        /// Condition on variable.
        /// Is used two operation only: greater than [>] and equal [=]. 
        /// </summary>
        /// <remarks>Is think about that variable is global (if no noted). 
        /// Its value depends of current task.</remarks> 
        /// <param name="condition">Logical operations: [=], [>], [|].</param> 
        /// <param name="param">Parameters of the operation.</param> 
        /// <returns>Condition information.</returns>
        [Obsolete]
        public PrivaZaConditionGlobalLogical ElCondition(PrivaZaConditionBaseLogical.SwiftLogicalConditionID condition, PrivaZaParam param)
        {
            // Conditions hold this instance rather than its name, so a later rename is seen when
            // they render.
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = this,
                Operation = condition,
                SecondOperand = param
            };
        }

        /// <summary>
        /// Creates EQUAL condition. ([this] = [param])
        /// </summary>
        /// <param name="param">right-hand operand.</param>
        /// <returns>Logical condition object.</returns>
        public PrivaZaConditionGlobalLogical ElConEqual(PrivaZaParam param)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = this,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                SecondOperand = param
            };
        }

        /// <summary>
        /// Creates NOT EQUAL condition. ([this] ≠ [param])
        /// </summary>
        /// <param name="param">right-hand operand.</param>
        /// <returns>Logical condition object.</returns>
        public PrivaZaConditionGlobalLogical ElConNotEqual(PrivaZaParam param)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = this,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.NotEqual,
                SecondOperand = param
            };
        }

        /// <summary>
        /// Creates GREATER condition. ([this] > [param])
        /// </summary>
        /// <param name="param">right-hand operand.</param>
        /// <returns>Logical condition object.</returns>
        public PrivaZaConditionGlobalLogical ElConGreater(PrivaZaParam param)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = this,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Greater,
                SecondOperand = param
            };
        }

        /// <summary>
        /// Creates GREATER OR EQUAL condition. ([this] ≥ [param])
        /// </summary>
        /// <param name="param">right-hand operand.</param>
        /// <returns>Logical condition object.</returns>
        public PrivaZaConditionGlobalLogical ElConGreaterOrEqual(PrivaZaParam param)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = this,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual,
                SecondOperand = param
            };
        }

        /// <summary>
        /// Creates LESS OR EQUAL condition. ([this] ≤ [param])
        /// </summary>
        /// <param name="param">right-hand operand.</param>
        /// <returns>Logical condition object.</returns>
        public PrivaZaConditionGlobalLogical ElConLessOrEqual(PrivaZaParam param)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = this,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual,
                SecondOperand = param
            };
        }

        /// <summary>
        /// Creates LESS condition. ([this] < [param])
        /// </summary>
        /// <param name="param">right-hand operand.</param>
        /// <returns>Logical condition object.</returns>
        public PrivaZaConditionGlobalLogical ElConLess(PrivaZaParam param)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = this,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Less,
                SecondOperand = param
            };
        }

        /// <summary>
        /// Creates condition of flag test. ([this] & [bitMask] ≠ 0)
        /// It is the same [bitMask] & [this].
        /// </summary>
        /// <param name="bitMask">Bit mask.</param>
        /// <returns>Logical condition object.</returns>
        public PrivaZaConditionGlobalLogical ElConHasFlag(PrivaZaParam bitMask)
        {
            // This uses the And operation, so it is true when any bit of the mask is set, not all
            // of them. For example, value 0b0110 with mask 0b0011 gives 0b0010, which is not zero,
            // so the result is true.
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = this,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.And,
                SecondOperand = bitMask
            };
        }

        /// <summary>
        /// Displays the value of element.
        /// </summary>
        /// <param name="region">Display region.</param>
        /// <param name="time">The display duration.</param>
        /// <param name="format">The display text . If is null or empty, than message will be: "name value".</param>
        /// <returns>Function object.</returns>
        public PrivaZaFuncPrintExText ElFunDisplay(TDisplayTextRegion region, ushort time, string format)
        {
            // A null or empty format falls back to the name followed by the value placeholder. For
            // a variable named Counter this gives "Counter %d".
            if (string.IsNullOrEmpty(format))
            {
                format = Name + " %d";
            }
            return new PrivaZaFuncPrintExText
            {
                Param = this,
                TimedDisplay = time,
                DisplayRegion = region,
                Text = format
            };
        }

        #endregion
    }
}
