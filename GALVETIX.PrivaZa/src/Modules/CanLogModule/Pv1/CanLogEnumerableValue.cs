/*
 * Builds the device-side script for a CAN log value whose reading is masked before it is saved and
 * compared. AddParser wires one tag parser: it matches the tag in received data, reads the value,
 * masks and stores it, and runs the shared comparer. Gated by HandlerHasExecuted, it then records
 * the trigger bit and prints a debug line. The data handler calls this parser and resets the
 * receive offset afterwards.
 */
using System;
using System.Linq;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.CanLogModule.Pv1
{
    public abstract class CanLogEnumerableValue : CanLogValue
    {
        protected CanLogEnumerableValue()
        {
            // Defaults suit enumerated readings: the threshold is combined with a logical AND, and
            // a send is triggered on a change of value.
            m_thresholdCondition = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.And;
            Trigger = SendTrigger.ByValueChange;
        }


        /// <summary>
        /// The array entry at VariableIndex is loaded into UserVariable2 before the slot is
        /// overwritten. The new reading in UserVariable1 is then ANDed with m_threshold and stored;
        /// for example a reading of 0x0F with threshold 0x05 stores 0x05.
        /// </summary>
        protected override void RenewSavedValue(PrivaZaHandler handler)
        {
            //get variable from value list
            handler.SwiftFuns.Add(new PrivaZaExtFuncReadArray()
            {
                Variable = CanLogP1Module.MemValuesArrayName,
                Register = TGlobalRWVariable.UserVariable2,
                Index = VariableIndex
            });

            handler.SwiftFuns.Add(new PrivaZaFuncArithmeticWConst()
            {
                Variable = TGlobalRWVariable.UserVariable1,
                Action = PrivaZaFuncArithmeticWConst.TArithmeticWConst.LogicalAnd,
                Param = m_threshold,
            });

            handler.SwiftFuns.Add(new PrivaZaExtFuncWriteArray()
            {
                Variable = CanLogP1Module.MemValuesArrayName,
                Value = TGlobalVariable.UserVariable1,
                Index = VariableIndex
            });
        }

        protected override void AddParser(PrivaZaHandler dataHandler, PrivaZaHandler handler, string tag,
            TPackAlgorithm readAlgorithm, byte dataOffset)
        {
            handler.SwiftConditions.Add(new PrivaZaConditionRxDataHasStringWAutoInc() { Data = tag });
            AddReader(handler, readAlgorithm);
            RenewSavedValue(handler);
            handler.SwiftFuns.Add(new PrivaZaFuncExecuteHandlerFromPool()
            {
                ContinueIf = GALVETIX.PrivaZa.Functions.PrerequisiteToContinue.HandlerHasExecuted,
                HandlerName = ComparerHandler.Name
            });
            SaveToMask(handler);

            Debug(handler, tag + ": %d", TGlobalVariable.UserVariable1);

            dataHandler.SwiftFuns.Add(new PrivaZaFuncExecuteHandlerFromPool { HandlerName = handler.Name });
            // Putting the offset back to 0 lets the next tag search start from the beginning of
            // the received data.
            dataHandler.SwiftFuns.Add(new PrivaZaFuncSetRxDataOffset { BufOffset = 0 });
        }
    }
}
