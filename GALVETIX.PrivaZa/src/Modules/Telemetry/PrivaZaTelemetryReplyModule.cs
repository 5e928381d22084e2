/*
 * Builds the handlers that answer telemetry requests arriving as received data. A get-request
 * parser becomes a pool handler, and the reply is rendered into it with the request's transaction
 * id. Three handlers set, clear or toggle output pins from a mask in the received buffer, and a
 * set-request parser is given their names. A selector handler, conditioned on both parsers'
 * results, is executed from the received-data handler, which then sends the transmit buffer to the
 * sender's address.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.SendDataFunctions;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Modules.AppProtocols.Telemetry;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Functions.FuncWControlAndValue;

namespace GALVETIX.PrivaZa.Modules.Telemetry
{
    [XmlType(TelemetryReply)]
    public class PrivaZaTelemetryReplyModule : PrivaZaConfigurationModule
    {
        const string TelemetryReply = "TelemetryReply";

        [XmlIgnore]
        public override string TypeName
        {
            get { return TelemetryReply; }
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            // A null configuration is rejected before any handler is created.
            if (cfg == null)
            {
                throw new ArgumentNullException("cfg");
            }

            //Parser request
            PrivaZaGetTelemetryRequestMessage gMessage = new PrivaZaGetTelemetryRequestMessage();
            var pPool = gMessage.Parser(cfg);

            //Render reply
            PrivaZaTelemetryReplyMessage sMessage = new PrivaZaTelemetryReplyMessage { TransactionId = gMessage.TransactionId };
            sMessage.Render(pPool);
            cfg.SwiftHandlersPool.Add(pPool);

            //Set commands handlers
            var handlerTog = new PrivaZaHandler { Name = CreateStrongName("TogglePioHandler"), SwiftConditions = { RxVariable.ElConEqual(TPackAlgorithm.Byte, 3, 2) }, SwiftFuns = { new PrivaZaFuncSetOutputPinsMask { Control = TOutputPinsControl.ToggleOutputPins, Pins = new RxVariable { VariableType = TPackAlgorithm.Byte, RxBufOffset = 4 } } } };
            cfg.SwiftHandlersPool.Add(handlerTog);
            var handlerSet = new PrivaZaHandler { Name = CreateStrongName("SetPioHandler"), SwiftConditions = { RxVariable.ElConEqual(TPackAlgorithm.Byte, 3, 1) }, SwiftFuns = { new PrivaZaFuncSetOutputPinsMask { Control = TOutputPinsControl.SetOutputPins, Pins = new RxVariable { VariableType = TPackAlgorithm.Byte, RxBufOffset = 4 } } } };
            cfg.SwiftHandlersPool.Add(handlerSet);
            var handlerClr = new PrivaZaHandler { Name = CreateStrongName("ClearPioHandler"), SwiftConditions = { RxVariable.ElConEqual(TPackAlgorithm.Byte, 3, 0) }, SwiftFuns = { new PrivaZaFuncSetOutputPinsMask { Control = TOutputPinsControl.ClearOutputPins, Pins = new RxVariable { VariableType = TPackAlgorithm.Byte, RxBufOffset = 4 } } } };
            cfg.SwiftHandlersPool.Add(handlerClr);
            //Parser set request
            PrivaZaSetTelemetryRequestMessage gSetMessage = new PrivaZaSetTelemetryRequestMessage { SetPioHandler = handlerSet.Name, ClearPioHandler = handlerClr.Name, TogglePioHandler = handlerTog.Name };
            var pSetPool = gSetMessage.Parser(cfg);
            cfg.SwiftHandlersPool.Add(pSetPool);
            //Exchange data
            var handlerExecute = new PrivaZaHandler { Name = CreateStrongName("operationSelectorHandler"), SwiftConditions = { pPool.ElConResult(HandlerResult.HandlerHasNotExecuted), pSetPool.ElConResult(HandlerResult.HandlerHasNotExecuted) } };
            cfg.SwiftHandlersPool.Add(handlerExecute);
            // This received-data handler has no Name. It executes the selector with the
            // HandlerHasNotExecuted prerequisite, then sends the transmit buffer to the address
            // the data came from.
            var dataHandler = new PrivaZaHandler { SwiftFuns = { handlerExecute.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted), new PrivaZaFuncSendTxBufToRxRemoteAddress() } };
            cfg.SwiftReceivedDataHandlers.Add(dataHandler);

            return cfg;
        }
    }
}
