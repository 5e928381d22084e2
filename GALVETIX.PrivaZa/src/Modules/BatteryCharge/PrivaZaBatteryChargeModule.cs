/*
 * Builds handlers that pack a radio's battery state and charge into one byte and add that byte to
 * reports. The event module works in a radio-status-broadcast handler. It sets UserVariable1 to
 * BatteryState times 128, runs a pooled handler that ORs in BatteryCharge when the charge is at
 * most 100, then copies the result into a byte global variable it declares. The report module
 * finds that variable by name and adds it to the report when a report is being sent. For this to
 * work, the event module's variable must already exist when the report module is included.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.BatteryCharge
{
    [XmlType("BatteryCharge.ReportModule")]
    public class PrivaZaBatteryChargeReportModule : PrivaZaConfigurationModule
    {
        public const string BatteryStateMsgToReportHandler = "BatteryCharge.ReportModule";

        [XmlIgnore]
        public override string TypeName
        {
            get { return BatteryStateMsgToReportHandler; }
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration configuration)
        {
            // Finds the byte variable declared by the event module: its name must start with the
            // event module's type name and end with BatteryStateU8. First throws
            // InvalidOperationException when Configuration holds no such variable, so including
            // this module without the event module fails here.
            var batteryChargeG = Configuration.GlobalVariables.First(gv => (gv.Name.StartsWith(PrivaZaBatteryChargeEventModule.BatteryStateMsgHandler)) && (gv.Name.EndsWith(PrivaZaBatteryChargeEventModule.BatteryStateU8)));
            var handler = new PrivaZaHandler { Name = StrongName };
            // The handler's single condition matches the ReportSending event reason.
            PrivaZaCondition batteryChargeReportingCondition = new PrivaZaConditionReasonOfEvent { Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal, Reason=Enums.GlobalVariable.EventReason.ReportSending };
            handler.SwiftConditions.Add(batteryChargeReportingCondition);
            // The packed byte is passed by its variable name and added to the report under the
            // BatteryDischarge user event.
            PrivaZaFunction reportBatteryCharge = new PrivaZaFuncTraceUserEventWVarParam { Control = TControl.AddToReport, Event = PrivaZaFuncTraceUserEventWVarParam.EventWVariable.BatteryDischarge, Param = new PrivaZaVarParam { ExtVariable = batteryChargeG.Name } };
            handler.SwiftFuns.Add(reportBatteryCharge);
            configuration.RadioStatusBrdcstHandlers.Add(handler);
            return configuration;
        }

        public override ValidationObjectInfo Validate(PrivaZaConfiguration configuration)
        {
            return base.Validate(configuration);
        }
    }
    
    [XmlType("BatteryCharge.EventModule")]
    public class PrivaZaBatteryChargeEventModule : PrivaZaConfigurationModule, IEnableDebugOutput
    {
        const string StoreBatteryChargeHandler = "StoreBatteryChargeHandler";

        public const string BatteryStateMsgHandler = "BatteryCharge.EventModule";

        /// <summary>
        /// Suffix of the packed byte variable; it is internal so the report module can match it
        /// with EndsWith.
        /// </summary>
        internal const string BatteryStateU8 = "BatteryStateU8";

        bool m_enableDebugOutput = false;

        [XmlIgnore]
        public override string TypeName
        {
            get { return BatteryStateMsgHandler; }
        }

        /// <summary>
        /// Serialized as an XML attribute. When true, the broadcast handler also sends a momentary
        /// test tone and prints state, charge and voltage in display regions 2 to 4.
        /// </summary>
        [XmlAttribute]
        public bool EnableDebugOutput
        {
            get { return m_enableDebugOutput; }
            set
            {
                if (m_enableDebugOutput != value)
                {
                    m_enableDebugOutput = value;
                    OnPropertyChanged("EnableDebugOutput");
                }
            }
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            // Declares the one-byte global variable that carries the packed state and charge to
            // the report module.
            cfg.GlobalVariables.Add(new PrivaZaGlobalVariable{VariableType = TPackAlgorithm.Byte, Name = CreateStrongName(BatteryStateU8)});
            
            // This pool handler ORs the charge into UserVariable1 only when BatteryCharge is at
            // most 100. Values up to 100 fit in the low seven bits, below the factor of 128
            // applied to the state. For a larger reading the variable keeps only the state part.
            var storeBatteryChargeHandler = new PrivaZaHandler { Name = CreateStrongName(StoreBatteryChargeHandler) };
            PrivaZaCondition checkBatteryCondition = new PrivaZaConditionGlobalLogical {Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual, FirstOperand = new PrivaZaVarParam{Variable = Enums.GlobalVariable.TGlobalVariable.BatteryCharge}, SecondOperand = new PrivaZaParam{ParamValue = 100u }};
            storeBatteryChargeHandler.SwiftConditions.Add(checkBatteryCondition);
            PrivaZaFunction storeBatteryCharge = new PrivaZaFuncArithmeticWVariable { Action = PrivaZaFuncArithmeticWVariable.TArithmeticWVariable.LogicalOr, Variable = Enums.GlobalVariable.TGlobalRWVariable.UserVariable1, Param = Enums.GlobalVariable.TGlobalVariable.BatteryCharge };
            storeBatteryChargeHandler.SwiftFuns.Add(storeBatteryCharge);

            // Placed in the pool rather than an event list; the broadcast handler below executes
            // it by name.
            cfg.SwiftHandlersPool.Add(storeBatteryChargeHandler);
            
            var handler = new PrivaZaHandler { Name = StrongName };
            // The debug functions are added ahead of the packing functions, so they come first in
            // the handler's list.
            if (m_enableDebugOutput)
            {
                handler.SwiftFuns.Add(new PrivaZaFuncSendMomentaryTone {Tone = MomentaryToneIdentifiers.TestTone1});
                handler.SwiftFuns.Add(new PrivaZaFuncPrintExText { DisplayRegion = TDisplayTextRegion.Region2, Param = (PrivaZaVarParam)TGlobalVariable.BatteryState, Text="State %d"});
                handler.SwiftFuns.Add(new PrivaZaFuncPrintExText { DisplayRegion = TDisplayTextRegion.Region3, Param = (PrivaZaVarParam)TGlobalVariable.BatteryCharge, Text="Charge %d"});
                handler.SwiftFuns.Add(new PrivaZaFuncPrintExText { DisplayRegion = TDisplayTextRegion.Region4, Param = (PrivaZaVarParam)TGlobalVariable.BatteryVoltage, Text="Voltage %d"});
            }

            // Packing: UserVariable1 is set to BatteryState, multiplied by 128, then ORed with the
            // charge in the pool handler. For example, state 1 and charge 75 give 128, then 128 |
            // 75 = 203.
            PrivaZaFunction batteryChargeState = new PrivaZaFuncArithmeticWVariable { Action=PrivaZaFuncArithmeticWVariable.TArithmeticWVariable.Set, Variable=Enums.GlobalVariable.TGlobalRWVariable.UserVariable1, Param=Enums.GlobalVariable.TGlobalVariable.BatteryState };
            handler.SwiftFuns.Add(batteryChargeState);
            PrivaZaFunction batteryState = new PrivaZaFuncArithmeticWConst { Action = PrivaZaFuncArithmeticWConst.TArithmeticWConst.Mult, Variable = Enums.GlobalVariable.TGlobalRWVariable.UserVariable1, Param = 128u};
            handler.SwiftFuns.Add(batteryState);
            // The name used here must match the pool handler's Name above. Renaming only one side
            // breaks the call.
            PrivaZaFunction execSavingHandler = new PrivaZaFuncExecuteHandlerFromPool {HandlerName= CreateStrongName(StoreBatteryChargeHandler) };
            handler.SwiftFuns.Add(execSavingHandler);
            // Copies the packed UserVariable1 into the declared byte variable that the report
            // module reads.
            PrivaZaFunction reportBatteryCharge = new Extentions.UserDataManagement.PrivaZaExtFuncSetVariable { Value = Enums.GlobalVariable.TGlobalVariable.UserVariable1, Variable = CreateStrongName(BatteryStateU8) };
            handler.SwiftFuns.Add(reportBatteryCharge);
            
            cfg.RadioStatusBrdcstHandlers.Add(handler);
            return cfg;
        }

        public override ValidationObjectInfo Validate(PrivaZaConfiguration configuration)
        {
            return base.Validate(configuration);
        }
    }
}
