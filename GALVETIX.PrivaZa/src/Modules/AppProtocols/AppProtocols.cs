using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.DataArrayFunctions;
using GALVETIX.PrivaZa.Functions.PackDataFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.AppProtocols
{
    /// <summary>
    /// Messages of the board's application protocols, carried in the received data: a protocol
    /// byte, a message-type byte, a transaction-id byte, then the fields of the message.
    /// A parser is a pool handler that holds when the received data is that message, and copies
    /// its fields where they are wanted.
    /// </summary>
    public abstract class PrivaZaAppMessage
    {
        protected const ushort ProtocolOffset = 0, TypeOffset = 1, TransactionOffset = 2, FieldsOffset = 3;

        protected abstract byte Protocol { get; }
        protected abstract byte MessageType { get; }
        protected abstract string Name { get; }

        protected PrivaZaHandler NewParser()
        {
            return new PrivaZaHandler
            {
                Name = Name,
                SwiftConditions =
                {
                    RxVariable.ElConEqual(TPackAlgorithm.Byte, ProtocolOffset, Protocol),
                    RxVariable.ElConEqual(TPackAlgorithm.Byte, TypeOffset, MessageType),
                },
            };
        }

        /// <summary>Functions that write the message head into a new TX buffer.</summary>
        protected void RenderHead(PrivaZaHandler handler, PrivaZaParam transactionId)
        {
            handler.SwiftFuns.Add(new PrivaZaFuncAllocDataBufMaxLen());
            handler.SwiftFuns.Add(new PrivaZaFuncToTxDataStream { Variable = Protocol, Algorithm = TPackAlgorithm.Byte });
            handler.SwiftFuns.Add(new PrivaZaFuncToTxDataStream { Variable = MessageType, Algorithm = TPackAlgorithm.Byte });
            handler.SwiftFuns.Add(new PrivaZaFuncToTxDataStream { Variable = transactionId, Algorithm = TPackAlgorithm.Byte });
        }
    }
}

namespace GALVETIX.PrivaZa.Modules.AppProtocols.Telemetry
{
    /// <summary>Telemetry protocol ('T'): get the pins, set/clear/toggle output pins, and the reply.</summary>
    public abstract class PrivaZaTelemetryMessage : PrivaZaAppMessage
    {
        protected override byte Protocol { get { return (byte)'T'; } }

        /// <summary>The register that holds the transaction id of the request.</summary>
        [XmlAttribute]
        public TGlobalVariable TransactionId { get; set; } = TGlobalVariable.UserVariable5;
    }

    /// <summary>Request for the state of the pins (type 1).</summary>
    public class PrivaZaGetTelemetryRequestMessage : PrivaZaTelemetryMessage
    {
        protected override byte MessageType { get { return 1; } }
        protected override string Name { get { return "Telemetry.GetRequest"; } }

        public PrivaZaHandler Parser(PrivaZaConfiguration cfg)
        {
            var h = NewParser();
            h.SwiftFuns.Add(new PrivaZaFuncValueFromRxData { Variable = TransactionId, Algorithm = TPackAlgorithm.Byte, BufOffset = TransactionOffset });
            return h;
        }
    }

    /// <summary>Request to change output pins (type 2): operation at offset 3 (0 clear, 1 set, 2 toggle), pin mask at offset 4.</summary>
    public class PrivaZaSetTelemetryRequestMessage : PrivaZaTelemetryMessage
    {
        protected override byte MessageType { get { return 2; } }
        protected override string Name { get { return "Telemetry.SetRequest"; } }

        public string SetPioHandler { get; set; }
        public string ClearPioHandler { get; set; }
        public string TogglePioHandler { get; set; }

        public PrivaZaHandler Parser(PrivaZaConfiguration cfg)
        {
            var h = NewParser();
            h.SwiftFuns.Add(new PrivaZaFuncValueFromRxData { Variable = TransactionId, Algorithm = TPackAlgorithm.Byte, BufOffset = TransactionOffset });
            foreach (var name in new[] { SetPioHandler, ClearPioHandler, TogglePioHandler })
                if (!string.IsNullOrEmpty(name))
                    h.SwiftFuns.Add(new PrivaZaFuncExecuteHandlerFromPool { HandlerName = name, ContinueIf = PrerequisiteToContinue.HandlerHasNotExecuted });
            new PrivaZaTelemetryReplyMessage { TransactionId = TransactionId }.Render(h);
            return h;
        }
    }

    /// <summary>Reply (type 0x81): transaction id, input pins, output pins.</summary>
    public class PrivaZaTelemetryReplyMessage : PrivaZaTelemetryMessage
    {
        protected override byte MessageType { get { return 0x81; } }
        protected override string Name { get { return "Telemetry.Reply"; } }

        public void Render(PrivaZaHandler handler)
        {
            RenderHead(handler, TransactionId);
            handler.SwiftFuns.Add(new PrivaZaFuncToTxDataStream { Variable = TGlobalVariable.InputPins, Algorithm = TPackAlgorithm.BeUInt16 });
            handler.SwiftFuns.Add(new PrivaZaFuncToTxDataStream { Variable = TGlobalVariable.OutputPins, Algorithm = TPackAlgorithm.BeUInt16 });
        }
    }
}

namespace GALVETIX.PrivaZa.Modules.AppProtocols.Neon
{
    /// <summary>Neon protocol ('N'); the fields of a request go to the named global variables.</summary>
    public abstract class PrivaZaNeonMessage : PrivaZaAppMessage
    {
        protected override byte Protocol { get { return (byte)'N'; } }

        /// <summary>Global variable that receives the transaction id (optional).</summary>
        public string TransactionId { get; set; }

        protected static void Store(PrivaZaHandler h, string variable, ushort offset, TPackAlgorithm type)
        {
            if (string.IsNullOrEmpty(variable)) return;
            h.SwiftFuns.Add(new PrivaZaFuncValueFromRxData { Variable = TGlobalVariable.UserVariable5, Algorithm = type, BufOffset = offset });
            h.SwiftFuns.Add(new Extentions.UserDataManagement.PrivaZaExtFuncSetVariable { Variable = variable, Value = TGlobalVariable.UserVariable5 });
        }

        public PrivaZaHandler Parser(PrivaZaConfiguration cfg)
        {
            var h = NewParser();
            Store(h, TransactionId, TransactionOffset, TPackAlgorithm.Byte);
            StoreFields(h);
            return h;
        }

        protected virtual void StoreFields(PrivaZaHandler h) { }
    }

    /// <summary>Status request (type 1).</summary>
    public class PrivaZaNeonStatusRequestMessage : PrivaZaNeonMessage
    {
        protected override byte MessageType { get { return 1; } }
        protected override string Name { get { return "Neon.StatusRequest"; } }
    }

    /// <summary>Playback request (type 2): file number (big-endian 16 bits) and play count (byte).</summary>
    public class PrivaZaNeonPlaybackRequestMessage : PrivaZaNeonMessage
    {
        protected override byte MessageType { get { return 2; } }
        protected override string Name { get { return "Neon.PlaybackRequest"; } }

        public string PlaybackFile { get; set; }
        public string PlaybackCount { get; set; }

        protected override void StoreFields(PrivaZaHandler h)
        {
            Store(h, PlaybackFile, FieldsOffset, TPackAlgorithm.BeUInt16);
            Store(h, PlaybackCount, FieldsOffset + 2, TPackAlgorithm.Byte);
        }
    }
}

namespace GALVETIX.PrivaZa.Modules.Plc
{
    /// <summary>A value of a PLC (Modbus device).</summary>
    public class PrivaZaPlcTag
    {
        /// <summary>How a register value is packed.</summary>
        public enum EPackAlgorithm : byte
        {
            BeUInt16 = 0,
            LeUInt16,
            BeUInt32,
            LeUInt32,
            Bit,
        }
    }

    public enum ModbusFunctionCode : byte
    {
        ReadCoils = 0x01,
        ReadDiscreteInputs = 0x02,
        ReadHoldingRegisters = 0x03,
        ReadInputRegisters = 0x04,
        WriteSingleCoil = 0x05,
        WriteSingleRegister = 0x06,
    }
}
