/*
 * Builds script elements for global variables as fluent extension methods. Each method only
 * creates one new function or condition object, sets the variable as its target along with the
 * given operand or setting, and returns it. GlobalRwVariableExtensions serves read-write variables
 * and can both change and test them. GlobalVariableExtensions serves comparisons and display of
 * TGlobalVariable. The read-write condition and display methods convert the variable to
 * TGlobalVariable and call the matching GlobalVariableExtensions method, so each condition and
 * display object is built in one place.
 */
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Functions.PackDataFunctions;
using GALVETIX.PrivaZa.Functions.PackDataFunctions.PackDataArrayFunctions;
using GALVETIX.PrivaZa.Objects;

namespace GALVETIX.PrivaZa.Enums.GlobalVariable
{

    /// <summary>
    /// Methods that change a variable are offered here only on TGlobalRWVariable, so a
    /// TGlobalVariable cannot be the target of Set, Add, bit or Rx-read functions through these
    /// helpers; a TGlobalVariable is reached only by the comparison and display delegates further
    /// down.
    /// </summary>
    public static class GlobalRwVariableExtensions
    {
        /// <summary>
        /// Set, Add, Sub, Mult, Div and the logical operators all use PrivaZaFuncArithmeticEx with
        /// the operand in Param. Only the Action differs.
        /// </summary>
        public static PrivaZaFuncArithmetic ElFunSet(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return new PrivaZaFuncArithmeticEx
            {
                Variable = variable,
                Action = PrivaZaFuncArithmeticEx.ArithmeticWVariable.Set,
                Param = value
            };
        }

        /// <summary>
        /// Reset, Inc and Dec take no operand, so they use PrivaZaFuncUnaryArithmetic with no Param
        /// and differ only in the TUnaryArithmetic action. Like the binary methods, they return the
        /// shared PrivaZaFuncArithmetic base type, so callers can hold either kind in one variable.
        /// </summary>
        public static PrivaZaFuncArithmetic ElFunReset(this TGlobalRWVariable variable)
        {
            return new PrivaZaFuncUnaryArithmetic
            {
                Variable = variable,
                Action = PrivaZaFuncUnaryArithmetic.TUnaryArithmetic.Reset,
            };
        }

        public static PrivaZaFuncArithmetic ElFunInc(this TGlobalRWVariable variable)
        {
            return new PrivaZaFuncUnaryArithmetic
            {
                Variable = variable,
                Action = PrivaZaFuncUnaryArithmetic.TUnaryArithmetic.Inc,
            };
        }

        public static PrivaZaFuncArithmetic ElFunDec(this TGlobalRWVariable variable)
        {
            return new PrivaZaFuncUnaryArithmetic
            {
                Variable = variable,
                Action = PrivaZaFuncUnaryArithmetic.TUnaryArithmetic.Dec,
            };
        }

        public static PrivaZaFuncArithmetic ElFunAdd(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return new PrivaZaFuncArithmeticEx
            {
                Variable = variable,
                Action = PrivaZaFuncArithmeticEx.ArithmeticWVariable.Add,
                Param = value
            };
        }

        public static PrivaZaFuncArithmetic ElFunSub(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return new PrivaZaFuncArithmeticEx
            {
                Variable = variable,
                Action = PrivaZaFuncArithmeticEx.ArithmeticWVariable.Sub,
                Param = value
            };
        }

        public static PrivaZaFuncArithmetic ElFunMult(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return new PrivaZaFuncArithmeticEx
            {
                Variable = variable,
                Action = PrivaZaFuncArithmeticEx.ArithmeticWVariable.Mult,
                Param = value
            };
        }

        public static PrivaZaFuncArithmetic ElFunDiv(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return new PrivaZaFuncArithmeticEx
            {
                Variable = variable,
                Action = PrivaZaFuncArithmeticEx.ArithmeticWVariable.Div,
                Param = value
            };
        }

        public static PrivaZaFuncArithmetic ElFunAnd(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return new PrivaZaFuncArithmeticEx
            {
                Variable = variable,
                Action = PrivaZaFuncArithmeticEx.ArithmeticWVariable.LogicalAnd,
                Param = value
            };
        }

        public static PrivaZaFuncArithmetic ElFunOr(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return new PrivaZaFuncArithmeticEx
            {
                Variable = variable,
                Action = PrivaZaFuncArithmeticEx.ArithmeticWVariable.LogicalOr,
                Param = value
            };
        }

        public static PrivaZaFuncArithmetic ElFunXor(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return new PrivaZaFuncArithmeticEx
            {
                Variable = variable,
                Action = PrivaZaFuncArithmeticEx.ArithmeticWVariable.LogicalXor,
                Param = value
            };
        }

        /// <summary>
        /// The two ElFunBitSet overloads pick the function type by the kind of bit number. A uint
        /// constant gives PrivaZaFuncBitArithmeticWConst with the top-level
        /// BitArithmeticWConst.SetBit action. A TGlobalVariable gives
        /// PrivaZaFuncBitArithmeticWVariable.
        /// </summary>
        public static PrivaZaFuncBitArithmeticWConst ElFunBitSet(this TGlobalRWVariable variable, uint bitNumber)
        {
            return new PrivaZaFuncBitArithmeticWConst
            {
                Variable = variable,
                Action = BitArithmeticWConst.SetBit,
                Bit = bitNumber
            };
        }

        /// <summary>
        /// Same SetBit operation as the constant overload, but Bit holds the variable, so the bit
        /// number comes from that variable rather than from a fixed value.
        /// </summary>
        public static PrivaZaFuncBitArithmeticWVariable ElFunBitSet(this TGlobalRWVariable variable, TGlobalVariable bitNumber)
        {
            return new PrivaZaFuncBitArithmeticWVariable
            {
                Variable = variable,
                Action = PrivaZaFuncBitArithmeticWVariable.BitArithmeticWVariable.SetBit,
                Bit = bitNumber
            };
        }

        /// <summary>
        /// Uses the ResetBitsMask action of the variable-operand type. The parameter named
        /// bitNumber is stored in Bit under a mask action, and this file offers it only with a
        /// variable operand.
        /// </summary>
        public static PrivaZaFuncBitArithmeticWVariable ElFunResetBitMask(this TGlobalRWVariable variable, TGlobalVariable bitNumber)
        {
            return new PrivaZaFuncBitArithmeticWVariable
            {
                Variable = variable,
                Action = PrivaZaFuncBitArithmeticWVariable.BitArithmeticWVariable.ResetBitsMask,
                Bit = bitNumber
            };
        }



        /// <summary>
        /// The two ElFuncReadFromRx overloads differ by offset. Without one,
        /// PrivaZaFuncValueFromRxDataStream reads from the Rx data as a stream and keeps the
        /// read-write variable type. With one, PrivaZaFuncValueFromRxData reads at BufOffset.
        /// </summary>
        public static PrivaZaFuncValueFromRxDataStream ElFuncReadFromRx(this TGlobalRWVariable variable, TPackAlgorithm packAlgorithm)
        {
            return new PrivaZaFuncValueFromRxDataStream { Variable = variable, Algorithm = packAlgorithm };
        }

        /// <summary>
        /// This overload stores the target as TGlobalVariable, so the variable is converted before
        /// assignment, while the stream overload assigns it unchanged.
        /// </summary>
        public static PrivaZaFuncValueFromRxData ElFuncReadFromRx(this TGlobalRWVariable variable, TPackAlgorithm packAlgorithm, ushort offset)
        {
            return new PrivaZaFuncValueFromRxData { Variable = (TGlobalVariable)variable, Algorithm = packAlgorithm, BufOffset = offset };
        }

        /// <summary>
        /// Delegates, so a null or empty format gets the same default text as for a
        /// TGlobalVariable.
        /// </summary>
        public static PrivaZaFuncPrintExText ElFunDisplay(this TGlobalRWVariable variable, TDisplayTextRegion region, ushort time, string format)
        {
            return ((TGlobalVariable)variable).ElFunDisplay(region, time, format);
        }

        /// <summary>
        /// This and the following condition methods only convert the variable and delegate. The
        /// operation each one yields is set in GlobalVariableExtensions, so changing it there
        /// changes it for both variable kinds.
        /// </summary>
        public static PrivaZaConditionGlobalLogical ElConEqual(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return ((TGlobalVariable)variable).ElConEqual(value);

        }

        public static PrivaZaConditionGlobalLogical ElConNotEqual(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return ((TGlobalVariable)variable).ElConNotEqual(value);
        }

        public static PrivaZaConditionGlobalLogical ElConGreaterOrEqual(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return ((TGlobalVariable)variable).ElConGreaterOrEqual(value);
        }

        public static PrivaZaConditionGlobalLogical ElConGreater(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return ((TGlobalVariable)variable).ElConGreater(value);
        }

        public static PrivaZaConditionGlobalLogical ElConLessOrEqual(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return ((TGlobalVariable)variable).ElConLessOrEqual(value);
        }

        public static PrivaZaConditionGlobalLogical ElConLess(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return ((TGlobalVariable)variable).ElConLess(value);
        }

        public static PrivaZaConditionGlobalLogical ElConHasFlag(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return ((TGlobalVariable)variable).ElConHasFlag(value);
        }

        public static PrivaZaConditionGlobalLogical ElConAnd(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return ((TGlobalVariable)variable).ElConAnd(value);
        }

        public static PrivaZaConditionGlobalLogical ElConNotAnd(this TGlobalRWVariable variable, PrivaZaParam value)
        {
            return ((TGlobalVariable)variable).ElConNotAnd(value);
        }

    }

    /// <summary>
    /// Every condition method here builds a PrivaZaConditionGlobalLogical with the variable as
    /// FirstOperand and the argument as SecondOperand; only the SwiftLogicalConditionID differs.
    /// Argument order is fixed, e.g. x.ElConLess(5) sets FirstOperand x, operation Less,
    /// SecondOperand 5.
    /// </summary>
    public static class GlobalVariableExtensions
    {
        public static PrivaZaConditionGlobalLogical ElConEqual(this TGlobalVariable variable, PrivaZaParam value)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                SecondOperand = value
            };
        }

        public static PrivaZaConditionGlobalLogical ElConNotEqual(this TGlobalVariable variable, PrivaZaParam value)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.NotEqual,
                SecondOperand = value
            };
        }

        public static PrivaZaConditionGlobalLogical ElConGreaterOrEqual(this TGlobalVariable variable, PrivaZaParam value)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual,
                SecondOperand = value
            };

        }

        public static PrivaZaConditionGlobalLogical ElConGreater(this TGlobalVariable variable, PrivaZaParam value)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Greater,
                SecondOperand = value
            };
        }

        public static PrivaZaConditionGlobalLogical ElConLessOrEqual(this TGlobalVariable variable, PrivaZaParam value)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual,
                SecondOperand = value
            };
        }

        public static PrivaZaConditionGlobalLogical ElConLess(this TGlobalVariable variable, PrivaZaParam value)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Less,
                SecondOperand = value
            };
        }

        public static PrivaZaConditionGlobalLogical ElConAnd(this TGlobalVariable variable, PrivaZaParam value)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.And,
                SecondOperand = value
            };
        }

        public static PrivaZaConditionGlobalLogical ElConNotAnd(this TGlobalVariable variable, PrivaZaParam value)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.NotAnd,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Uses the And operation rather than a separate flag ID, so the condition it returns has
        /// the same fields as ElConAnd called with the same operand.
        /// </summary>
        public static PrivaZaConditionGlobalLogical ElConHasFlag(this TGlobalVariable variable, PrivaZaParam value)
        {
            return new PrivaZaConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.And,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Builds a timed text print in the given region, with the variable as Param and time
        /// stored as TimedDisplay.
        /// </summary>
        public static PrivaZaFuncPrintExText ElFunDisplay(this TGlobalVariable variable, TDisplayTextRegion region, ushort time, string format)
        {
            // Null and empty format are treated alike: either is replaced by the variable's string
            // form followed by " %d", so a variable whose string form is Counter gets the text
            // "Counter %d". A whitespace-only format is not empty and is kept.
            if (string.IsNullOrEmpty(format))
            {
                format = string.Format("{0} %d", variable);
            }

            return new PrivaZaFuncPrintExText
            {
                Param = variable,
                TimedDisplay = time,
                DisplayRegion = region,
                Text = format
            };
        }
    }
}
