using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.EventArgs;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.PrivaZa.Functions
{
    /// <summary>
    /// Function codes of the EL engine. They take the low five bits of a function's first byte;
    /// the high three bits carry a variant (arithmetic type, audio mode ...).
    /// </summary>
    public enum SwiftFunID : byte
    {
        Arithmetic = 0x01,
        ExecuteHandlerFromPool = 0x02,
        DefferedExecuteHandlerFromPool = 0x03,
        OverridingDefferedExecutionHandlerFromPool = 0x04,
        CancelingDefferedExecutionHandlerFromPool = 0x05,
        TraceEvent = 0x06,
        SendEventToRadio = 0x07,
        PrintText = 0x08,
        SendTone = 0x09,
        SetChannel = 0x0A,
        SendPui = 0x0B,
        MenuControl = 0x0C,
        SetOutputPins = 0x0D,
        PlayAudioFromFile = 0x0E,
        PrivaZaAwaitFinc = 0x0F,
        ExFunction = 0x10,
        DataBuffer = 0x11,
        PackData = 0x12,
        TransportControl = 0x13,
        UserData = 0x14,
    }

    /// <summary>Sub-functions of <see cref="SwiftFunID.ExFunction"/>, written as a uintvar after it.</summary>
    public enum SwiftExFunID
    {
        SendTxBufToRadio = 1,
        SendTxBufToNetwork,
        SendTxBufToSerialPort,
        SendTxBufToBluetoothSerial,
        SendTxBufToNrf,
        SendTMSTxBuf,
        SendEventToIpCapablePeripheral,
        PrintTxBuf,
        WriteTxBufToFile,
        CopyRxDataToTxBuf,
        ValueFromUserData,
        ValueToUserData,
        CopyByteArrayToTxDataBuf,
        CopyByteArrayToTxStream,
        StringToTxDataBuf,
        StringToTxStream,
        SetControlAndValue,
        SendTxBufToRxRemoteAddress,
        SendTxBufToRadioServer,
        ForwardTxBufToNetwork,
        SendToCai,
        PrintExText,
        RouteRxDataToSwiftNetworkProtocolParser,
        SetRxDataOffset,
        SendEventToRadio,
        SendEventWParamToRadio,
    }

    /// <summary>When the function list of a handler goes on after running another handler.</summary>
    public enum PrerequisiteToContinue : byte
    {
        Any = 0,
        HandlerHasExecuted = 1,
        HandlerHasNotExecuted = 2,
        WhileHandlerHasExecuted = 3,
    }

    /// <summary>One action of a handler's function list. Every concrete function is listed for XML.</summary>
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.UserDataManagement.PrivaZaExtFuncGetVariable))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Modules.Ergonomic.PrivaZaExtFuncLockPui))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.UserDataManagement.PrivaZaExtFuncReadArray))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.UserDataManagement.PrivaZaExtFuncReadArrayVarIdx))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.UserDataManagement.PrivaZaExtFuncResetStream))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.UserDataManagement.PrivaZaExtFuncSetVariable))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.UserDataManagement.PrivaZaExtFuncWriteArray))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.UserDataManagement.PrivaZaExtFuncWriteArrayVarIdx))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extensions.PrivaZaFunPlayTone))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Modules.Functions.PrivaZaFunSaveModuleEvent))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Modules.Functions.PrivaZaFunSendModuleEvent))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Modules.Transport.PrivaZaFunSetTransportParams))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extensions.PrivaZaFunWrprPressButton))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions.PrivaZaFuncAllocAndCopyStringToTxDataBuf))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.DataArrayFunctions.PrivaZaFuncAllocDataBuf))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.DataArrayFunctions.PrivaZaFuncAllocDataBufMaxLen))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.ArithmeticFunctions.PrivaZaFuncArithmeticEx))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.ArithmeticFunctions.PrivaZaFuncArithmeticWConst))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.ArithmeticFunctions.PrivaZaFuncArithmeticWVariable))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.AwaitFunctions.PrivaZaFuncAwaitModbusTcpSendRequest))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.AwaitFunctions.PrivaZaFuncAwaitTcpConnect))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.ArithmeticFunctions.PrivaZaFuncBitArithmeticWConst))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.ArithmeticFunctions.PrivaZaFuncBitArithmeticWVariable))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncCancelingDefferedExecutionHandlerFromPool))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncCloseMenu))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncCopyAllRxDataToTxBuf))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.DataArrayFunctions.SwiftExFunctionsW.ByteArrayToTxDataBufFunctions.PrivaZaFuncCopyByteArrayToTxDataBuf))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.DataArrayFunctions.SwiftExFunctionsW.ByteArrayToTxDataBufFunctions.PrivaZaFuncCopyByteArrayToTxStream))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.DataArrayFunctions.PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncCopyRxDataToTxBuf))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncDefferedExecuteHandlerFromPool))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.AwaitFunctions.PrivaZaFuncDelay))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncExecuteHandlerFromPool))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncForwardTxBufToNetwork))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.PrivaZaFuncIncreaseReportPriority))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncOverridingDefferedExecutionHandlerFromPool))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncPlayAudioFile))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncPrintExText))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncPrintText))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncPrintTxBuf))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.DataArrayFunctions.PrivaZaFuncResizeDataBuf))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncRestoreUserData))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncRouteRxDataToSwiftNetworkProtocolParser))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendBluetoothSerialData))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions.PrivaZaFuncSendEventToIpCapablePeripheral))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions.PrivaZaFuncSendEventToRadio))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions.PrivaZaFuncSendEventW2ParamToIpCapablePeripheral))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions.PrivaZaFuncSendEventWParamToIpCapablePeripheral))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions.PrivaZaFuncSendEventWParamToRadio))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSendMomentaryTone))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendNrfData))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSendPui))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendSerialData))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendTMSTxBufToRadio))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendTMSTxBufToRadioServer))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSendTone))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendTxBufToNetwork))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendTxBufToRadio))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendTxBufToRadioServer))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendTxBufToRxRemoteAddress))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.PrivaZaFuncSendUserEvent))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSetChannel))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSetChannelFromRegisters))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncSetIpTransportParams))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSetMenu))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.FuncWControlAndValue.PrivaZaFuncSetOutputPins))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncSetOutputPinsMask))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Settings.PrivaZaFuncSetReportSettings))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncSetRxDataOffset))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSetSubMenu))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSetToneVolumeOffset))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncSetTransportParams))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PrivaZaFuncStoreUserData))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PackDataFunctions.PrivaZaFuncToTxData))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PackDataFunctions.PrivaZaFuncToTxDataStream))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.TreceEventFunctions.PrivaZaFuncTraceEvent))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.TreceEventFunctions.PrivaZaFuncTraceExtendedEvent))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.TreceEventFunctions.PrivaZaFuncTraceUserEventWConstParam))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.TreceEventFunctions.PrivaZaFuncTraceUserEventWVarParam))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.UserDataManagement.PrivaZaFuncUmBitControl))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.ArithmeticFunctions.PrivaZaFuncUnaryArithmetic))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.UserDataManagement.PrivaZaFuncUserGlobalFlagsBitControl))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PackDataFunctions.PrivaZaFuncValueFromRxData))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PackDataFunctions.PrivaZaFuncValueFromRxDataStream))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.PackDataFunctions.PackDataUdVarFunctions.PrivaZaFuncValueFromUserDataStream))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncWriteTxBufToFile))]
    public abstract class PrivaZaFunction : INotifyPropertyChanged, IPrivaZaValidable, IElParent, IElChild
    {
        IElParent m_parent;

        protected PrivaZaFunction() { }

        protected PrivaZaFunction(SwiftFunID funId)
        {
            FunID = funId;
        }

        [XmlIgnore]
        public SwiftFunID FunID { get; protected set; }

        /// <summary>A function that keeps running (a tone) until its cancel function stops it.</summary>
        [XmlIgnore]
        public virtual bool IsContinuously
        {
            get { return false; }
            set { }
        }

        /// <summary>The function that undoes a continuous one; null when there is nothing to undo.</summary>
        public virtual PrivaZaFunction GetCancelFunction()
        {
            return null;
        }

        /// <summary>Default: the function code alone.</summary>
        public virtual void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)FunID);
        }

        public virtual ValidationObjectInfo Validate()
        {
            return new ValidationObjectInfo(this, ValidationResults.Success);
        }

        public override string ToString()
        {
            return GetType().Name;
        }

        public IElParent GetParent() { return m_parent; }
        public void SetParent(IElParent parent) { m_parent = parent; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PrivaZaValidationEventHandler Validated;
        protected internal virtual void OnValidated(ValidationInfo validationInfo)
        {
            Validated?.Invoke(this, new PrivaZaValidationEventArgs(validationInfo));
        }
    }

    /// <summary>
    /// A function with a sub-function and a fixed number of parameters, each a literal or a
    /// variable: function code, sub-function as a uintvar, then the parameters.
    /// </summary>
    public abstract class PrivaZaFuncExBase : PrivaZaFunction
    {
        protected PrivaZaFuncExBase(SwiftFunID funId, byte funSubId, int paramCount) : base(funId)
        {
            FunSubID = funSubId;
            Params = new PrivaZaParam[paramCount];
            for (var i = 0; i < paramCount; i++)
                Params[i] = new PrivaZaParam();
        }

        [XmlIgnore]
        public byte FunSubID { get; private set; }

        [XmlIgnore]
        protected internal PrivaZaParam[] Params { get; private set; }

        /// <summary>Binds slot <paramref name="idx"/> to the owner's property, for validation and variable lookup.</summary>
        protected void ResetProperty(string propertyName, int idx, IElParent owner)
        {
            if (Params[idx] == null) Params[idx] = new PrivaZaParam();
            Params[idx].OwnerPropertyName = propertyName;
            Params[idx].SetParent(owner);
        }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)FunID);
            SwiftFormatter.PackU32var(stream, FunSubID);
            foreach (var p in Params)
                p.RenderParameters(stream);
        }

        public override ValidationObjectInfo Validate()
        {
            var r = base.Validate();
            foreach (var p in Params)
                if (p != null && (p.ParamValue.HasValue || p.Variable.HasValue || !string.IsNullOrEmpty(p.ExtVariable)))
                    r.NestedValidation(p.Validate());
            return r;
        }
    }

    /// <summary>An extended function (<see cref="SwiftFunID.ExFunction"/>).</summary>
    public abstract class PrivaZaFincEx : PrivaZaFuncExBase
    {
        protected PrivaZaFincEx(SwiftExFunID funSubId, int paramCount)
            : base(SwiftFunID.ExFunction, (byte)funSubId, paramCount)
        {
        }
    }

    /// <summary>
    /// A "control and value" function: function code, sub-function, the control byte, then the
    /// value parameter.
    /// </summary>
    public abstract class PrivaZaFuncWControlAndValueBase : PrivaZaFunction
    {
        protected enum FunSubID : byte
        {
            ElFunSetRadioOutputPinState = 0,
            ElFunSetRadioOutputPinMask = 1,
        }

        readonly FunSubID m_subId;
        protected byte m_nControl;
        protected PrivaZaParam m_Param;

        protected PrivaZaFuncWControlAndValueBase(FunSubID subId) : base(SwiftFunID.SetOutputPins)
        {
            m_subId = subId;
        }

        public override void RenderParameters(Stream stream)
        {
            if (m_Param == null)
                throw new Objects.Exceptions.RenderExceptions.InvalidPropertyRenderException(this, "Value", Properties.Resources.Validation_ItemRequired);
            m_Param.SetParent(GetParent());
            stream.WriteByte((byte)FunID);
            stream.WriteByte((byte)m_subId);
            stream.WriteByte(m_nControl);
            m_Param.RenderParameters(stream);
        }
    }
}

namespace GALVETIX.PrivaZa.Config.Functions.DataArrayFunctions.SwiftExFunctionsW
{
    /// <summary>An extended function whose parameters are followed by a block of data.</summary>
    public abstract class PrivaZaFuncExWData : GALVETIX.PrivaZa.Functions.PrivaZaFincEx
    {
        protected PrivaZaFuncExWData(GALVETIX.PrivaZa.Functions.SwiftExFunID funSubId, int paramCount) : base(funSubId, paramCount) { }
    }
}

namespace GALVETIX.PrivaZa.Modules.Functions
{
    using GALVETIX.PrivaZa.Functions;

    /// <summary>
    /// A function that stands for work of a module: it becomes real functions when the step that
    /// holds it is included.
    /// </summary>
    public abstract class PrivaZaModuleFunction : PrivaZaFunction
    {
        internal abstract PrivaZaFunction ElFunExecute(PrivaZaConfiguration cfg);

        /// <summary>Placed in a handler, it renders as the function it stands for.</summary>
        public override void RenderParameters(Stream stream)
        {
            var fun = ElFunExecute(this.GetConfiguration());
            fun.SetParent(GetParent());
            fun.RenderParameters(stream);
        }
    }

    /// <summary>Placeholder for "save this event in the report"; an event module that traces replaces it.</summary>
    [XmlType("SaveModuleEvent")]
    public class PrivaZaFunSaveModuleEvent : PrivaZaModuleFunction
    {
        internal override PrivaZaFunction ElFunExecute(PrivaZaConfiguration cfg)
        {
            throw new Objects.Exceptions.RenderExceptions.RenderException(this, "The module of this step does not trace its event");
        }
    }

    /// <summary>Placeholder for "send this event"; an event module that traces replaces it.</summary>
    [XmlType("SendModuleEvent")]
    public class PrivaZaFunSendModuleEvent : PrivaZaModuleFunction
    {
        internal override PrivaZaFunction ElFunExecute(PrivaZaConfiguration cfg)
        {
            throw new Objects.Exceptions.RenderExceptions.RenderException(this, "The module of this step does not trace its event");
        }
    }
}
