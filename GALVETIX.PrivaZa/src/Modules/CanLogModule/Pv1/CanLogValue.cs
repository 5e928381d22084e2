using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.PackDataFunctions;
using GALVETIX.PrivaZa.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.CanLogModule.Pv1.Enums
{
    /// <summary>The report flag of a value kind; an extended value has none and is marked in the second mask.</summary>
    [Flags]
    public enum CanLogEventTypes : uint
    {
        ExtendedValue = 0,
    }
}

namespace GALVETIX.PrivaZa.Modules.CanLogModule.Pv1
{
    /// <summary>When a logged value goes into the report.</summary>
    [Flags]
    public enum SendTrigger
    {
        DoNotSend = 0,
        ByValueChange = 1,
        ByMainTimer = 2,
    }

    /// <summary>
    /// One value the CAN logger reads from the serial data. Its parser handler holds when the data
    /// has the value's tag; it reads the value (into UserVariable1), keeps it in its slot of the
    /// values array and marks it in the trigger mask when it is to be reported.
    /// </summary>
    public abstract class CanLogValue : IComparable<CanLogValue>
    {
        /// <summary>Holds when the new value (UserVariable1) differs from the saved one (UserVariable2) as the threshold says.</summary>
        internal static readonly PrivaZaHandler ComparerHandler = new PrivaZaHandler
        {
            Name = CanLogP1Module.CanLog + ".Comparer",
            SwiftConditions = { TGlobalVariable.UserVariable1.ElConNotEqual(TGlobalVariable.UserVariable2) },
        };

        /// <summary>Holds when the value read is not empty.</summary>
        internal static readonly PrivaZaHandler CheckValueHandler = new PrivaZaHandler
        {
            Name = CanLogP1Module.CanLog + ".CheckValue",
            SwiftConditions = { TGlobalVariable.UserVariable1.ElConNotEqual(0u) },
        };

        /// <summary>Holds when the main timer has run out, so the values sent by it are due.</summary>
        internal static readonly PrivaZaHandler TimerCheckHandler = new PrivaZaHandler
        {
            Name = CanLogP1Module.CanLog + ".TimerCheck",
            SwiftConditions = { new PrivaZaConditionStateOfTheDeferredHandler { HandlerName = CanLogP1Module.TimerHandlerName, Result = PrivaZaConditionStateOfTheDeferredHandler.HandlerState.HandlerHasNotStarted } },
        };

        protected PrivaZaConditionBaseLogical.SwiftLogicalConditionID m_thresholdCondition = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.NotEqual;
        protected uint m_threshold;

        [XmlIgnore]
        internal CanLogP1Module Owner { get; set; }

        [XmlAttribute]
        public SendTrigger Trigger { get; set; } = SendTrigger.ByValueChange;

        [XmlAttribute]
        public uint Threshold
        {
            get { return m_threshold; }
            set { m_threshold = value; }
        }

        /// <summary>The kind of value, as reported.</summary>
        [XmlIgnore]
        public abstract CanLogEventTypes CanLogEventType { get; }

        /// <summary>The tag that precedes the value in the serial data.</summary>
        [XmlIgnore]
        public abstract string Tag { get; }

        protected virtual TPackAlgorithm ReadAlgorithm { get { return TPackAlgorithm.Uintvar; } }

        /// <summary>The value's slot in the values array; set when the module is included.</summary>
        [XmlIgnore]
        internal ushort VariableIndex { get; set; }

        /// <summary>Adds the value's handler to the module's handlers and its call to the parser.</summary>
        internal void Add(PrivaZaHandler parser, List<PrivaZaContainer> handlersPool)
        {
            var handler = new PrivaZaHandler { Name = CanLogP1Module.CanLog + "." + Tag + "." + VariableIndex };
            handlersPool.Add(handler);
            AddParser(parser, handler, Tag, ReadAlgorithm, 0);
        }

        protected virtual void AddParser(PrivaZaHandler dataHandler, PrivaZaHandler handler, string tag, TPackAlgorithm readAlgorithm, byte dataOffset)
        {
            handler.SwiftConditions.Add(new PrivaZaConditionRxDataHasStringWAutoInc { Data = tag });
            AddReader(handler, readAlgorithm);
            handler.SwiftFuns.Add(new PrivaZaFuncExecuteHandlerFromPool { HandlerName = CheckValueHandler.Name, ContinueIf = PrerequisiteToContinue.HandlerHasExecuted });
            RenewSavedValue(handler);
            handler.SwiftFuns.Add(new PrivaZaFuncExecuteHandlerFromPool { HandlerName = ComparerHandler.Name, ContinueIf = PrerequisiteToContinue.HandlerHasExecuted });
            SaveToMask(handler);
            Debug(handler, tag + ": %d", TGlobalVariable.UserVariable1);
            dataHandler.SwiftFuns.Add(new PrivaZaFuncExecuteHandlerFromPool { HandlerName = handler.Name });
            dataHandler.SwiftFuns.Add(new PrivaZaFuncSetRxDataOffset { BufOffset = 0 });
        }

        /// <summary>Reads the value that follows the tag into UserVariable1.</summary>
        protected void AddReader(PrivaZaHandler handler, TPackAlgorithm readAlgorithm)
        {
            handler.SwiftFuns.Add(new PrivaZaFuncValueFromRxDataStream { Variable = TGlobalRWVariable.UserVariable1, Algorithm = readAlgorithm });
        }

        /// <summary>Moves the saved value to UserVariable2 and saves the new one in the value's slot.</summary>
        protected virtual void RenewSavedValue(PrivaZaHandler handler)
        {
            handler.SwiftFuns.Add(new PrivaZaExtFuncReadArray { Variable = CanLogP1Module.MemValuesArrayName, Register = TGlobalRWVariable.UserVariable2, Index = VariableIndex });
            handler.SwiftFuns.Add(new PrivaZaExtFuncWriteArray { Variable = CanLogP1Module.MemValuesArrayName, Value = TGlobalVariable.UserVariable1, Index = VariableIndex });
        }

        /// <summary>Marks the value in the trigger mask (its kind's flag, or its slot bit in the second mask for an extended value).</summary>
        protected void SaveToMask(PrivaZaHandler handler)
        {
            if (!Trigger.HasFlag(SendTrigger.ByValueChange)) return;
            var extended = CanLogEventType == CanLogEventTypes.ExtendedValue;
            var mask = Owner.MaskVariables[extended ? 1 : 0];
            handler.SwiftFuns.Add(new PrivaZaExtFuncGetVariable { Variable = mask, Register = TGlobalRWVariable.UserVariable3 });
            handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunOr(extended ? 1u << VariableIndex : (uint)CanLogEventType));
            handler.SwiftFuns.Add(new PrivaZaExtFuncSetVariable { Variable = mask, Value = TGlobalVariable.UserVariable3 });
        }

        /// <summary>With the module's Debug set, shows the value on the radio display.</summary>
        protected void Debug(PrivaZaHandler handler, string format, TGlobalVariable variable)
        {
            if (Owner != null && Owner.Debug)
                handler.SwiftFuns.Add(variable.ElFunDisplay(TDisplayTextRegion.Region1, 5, format));
        }

        /// <summary>Values are laid out by kind, then by tag.</summary>
        public int CompareTo(CanLogValue other)
        {
            var byType = ((uint)CanLogEventType).CompareTo((uint)other.CanLogEventType);
            return byType != 0 ? byType : string.CompareOrdinal(Tag, other.Tag);
        }
    }
}
