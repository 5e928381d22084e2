/*
 * Adds a radio-status-broadcast handler that acts when the event reason is ReportSending. It adds
 * the input-pin event and then the output-pin event to the report. It declares no variables and no
 * pool handlers.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using static GALVETIX.PrivaZa.Enums.SwiftEvents;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.Telemetry
{
    [XmlType(TelemetryReport)]
    public class PrivaZaTelemetryReportModule : PrivaZaConfigurationModule
    {
        public const string TelemetryReport = "TelemetryReport";

        [XmlIgnore]
        public override string TypeName
        {
            get { return TelemetryReport; }
        }


        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            // One reason condition and two trace functions, both using AddToReport. The input-pin
            // trace is listed before the output-pin trace.
            var handler = new PrivaZaHandler
            {
                Name = CreateStrongName("Handler"),
                SwiftConditions = { new PrivaZaConditionReasonOfEvent { Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal, Reason = Enums.GlobalVariable.EventReason.ReportSending } },
                SwiftFuns = { new PrivaZaFuncTraceEvent { Event = TEvent.InputPin, Control = TControl.AddToReport }, new PrivaZaFuncTraceEvent { Event = TEvent.OutputPin, Control = TControl.AddToReport } }
            };
            cfg.RadioStatusBrdcstHandlers.Add(handler);
            return cfg;
        }
    }
}
