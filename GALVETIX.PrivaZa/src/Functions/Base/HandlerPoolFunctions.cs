using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Attributes.References;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.PrivaZa.Functions
{
    /// <summary>Which geo-roaming source wins when both a region and a beacon pick a channel.</summary>
    public enum GeoRoamingEventPriority : byte
    {
        Regions = 0,
        Beacons = 1,
    }

    /// <summary>Base of the functions that name a pool handler; rendered as the handler's pool index.</summary>
    public abstract class PrivaZaFuncHandlerRef : PrivaZaFunction
    {
        string m_handlerName;

        protected PrivaZaFuncHandlerRef(SwiftFunID funId) : base(funId) { }

        [XmlAttribute]
        [HandlersPoolReference]
        public string HandlerName
        {
            get { return m_handlerName; }
            set
            {
                m_handlerName = value;
                OnPropertyChanged();
            }
        }

        protected void RenderRef(Stream stream, byte variant)
        {
            stream.WriteByte((byte)((byte)FunID | (variant << 5)));
            SwiftFormatter.PackU32var(stream, Conditions.PrivaZaCondition.HandlerIndex(this, m_handlerName));
        }

        public override ValidationObjectInfo Validate()
        {
            var r = base.Validate();
            if (string.IsNullOrEmpty(m_handlerName))
                r.NestedValidation(new ValidationPropertyInfo(nameof(HandlerName), ValidationResults.Invalid, Properties.Resources.Validation_ItemRequired));
            else
                r.NestedValidation(this.ValidatePropHandlerName(m_handlerName, nameof(HandlerName)));
            return r;
        }

        public override string ToString()
        {
            return GetType().Name.Replace("PrivaZaFunc", "") + "(" + m_handlerName + ")";
        }
    }

    /// <summary>Runs a pool handler now; the function list goes on as ContinueIf says.</summary>
    [ElGroup(ElGroup.Actions)]
    [ElItemLocalization(ElCulture.En, "Execute handler")]
    [ElItemLocalization(ElCulture.Ru, "Выполнить обработчик")]
    [XmlType("Handler_Execute")]
    public class PrivaZaFuncExecuteHandlerFromPool : PrivaZaFuncHandlerRef
    {
        public PrivaZaFuncExecuteHandlerFromPool() : base(SwiftFunID.ExecuteHandlerFromPool) { }

        [XmlAttribute]
        public PrerequisiteToContinue ContinueIf { get; set; }

        public override void RenderParameters(Stream stream)
        {
            RenderRef(stream, (byte)ContinueIf);
        }
    }

    /// <summary>Base of the deferred runs: the handler and the delay in milliseconds.</summary>
    public abstract class PrivaZaFuncDefferedBase : PrivaZaFuncHandlerRef
    {
        PrivaZaParam m_delay = new PrivaZaParam { ParamValue = 0 };

        protected PrivaZaFuncDefferedBase(SwiftFunID funId) : base(funId) { }

        public PrivaZaParam MilisecondsDelay
        {
            get { return m_delay; }
            set
            {
                m_delay = value;
                if (value != null) { value.OwnerPropertyName = nameof(MilisecondsDelay); value.SetParent(this); }
                OnPropertyChanged();
            }
        }

        public override void RenderParameters(Stream stream)
        {
            if (m_delay == null)
                throw new InvalidPropertyRenderException(this, nameof(MilisecondsDelay), Properties.Resources.Validation_ItemRequired);
            RenderRef(stream, 0);
            m_delay.SetParent(this);
            m_delay.RenderParameters(stream);
        }
    }

    /// <summary>Runs a pool handler after a delay, unless a run of it is already pending.</summary>
    [ElGroup(ElGroup.Actions)]
    [ElItemLocalization(ElCulture.En, "Start handler after a delay")]
    [XmlType("Handler_Start")]
    public class PrivaZaFuncDefferedExecuteHandlerFromPool : PrivaZaFuncDefferedBase
    {
        public PrivaZaFuncDefferedExecuteHandlerFromPool() : base(SwiftFunID.DefferedExecuteHandlerFromPool) { }
    }

    /// <summary>Runs a pool handler after a delay, replacing a pending run (the countdown restarts).</summary>
    [ElGroup(ElGroup.Actions)]
    [ElItemLocalization(ElCulture.En, "Restart handler after a delay")]
    [XmlType("Handler_Restart")]
    public class PrivaZaFuncOverridingDefferedExecutionHandlerFromPool : PrivaZaFuncDefferedBase
    {
        public PrivaZaFuncOverridingDefferedExecutionHandlerFromPool() : base(SwiftFunID.OverridingDefferedExecutionHandlerFromPool) { }
    }

    /// <summary>Cancels a pending deferred run of a pool handler.</summary>
    [ElGroup(ElGroup.Actions)]
    [ElItemLocalization(ElCulture.En, "Stop deferred handler")]
    [XmlType("Handler_Stop")]
    public class PrivaZaFuncCancelingDefferedExecutionHandlerFromPool : PrivaZaFuncHandlerRef
    {
        public PrivaZaFuncCancelingDefferedExecutionHandlerFromPool() : base(SwiftFunID.CancelingDefferedExecutionHandlerFromPool) { }

        public override void RenderParameters(Stream stream)
        {
            RenderRef(stream, 0);
        }
    }

    /// <summary>Saves the user data (global memory flags) in the board's non-volatile memory.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En, "Store user data")]
    [XmlType("UserData_Store")]
    public class PrivaZaFuncStoreUserData : PrivaZaFunction
    {
        public PrivaZaFuncStoreUserData() : base(SwiftFunID.UserData) { }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)FunID);
        }
    }

    /// <summary>Loads the user data saved by <see cref="PrivaZaFuncStoreUserData"/>.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En, "Restore user data")]
    [XmlType("UserData_Restore")]
    public class PrivaZaFuncRestoreUserData : PrivaZaFunction
    {
        public PrivaZaFuncRestoreUserData() : base(SwiftFunID.UserData) { }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | (1 << 5)));
        }
    }

    /// <summary>Radio transport of reports: the control channel (CAI), radio ID and port.</summary>
    [XmlType("Transport_SetRadio")]
    public class PrivaZaFuncSetTransportParams : PrivaZaFunction
    {
        public PrivaZaFuncSetTransportParams() : base(SwiftFunID.TransportControl) { }

        [XmlAttribute] public uint Cai { get; set; }
        [XmlAttribute] public uint RadioId { get; set; }
        [XmlAttribute] public uint Port { get; set; }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)FunID);
            SwiftFormatter.PackU32var(stream, Cai);
            SwiftFormatter.PackU32var(stream, RadioId);
            SwiftFormatter.PackU32var(stream, Port);
        }

        public override ValidationObjectInfo Validate()
        {
            var r = base.Validate();
            r.NestedValidation(MOTOtrbo.ValidateCai(nameof(Cai), Cai));
            r.NestedValidation(MOTOtrbo.ValidateRadioId(nameof(RadioId), RadioId));
            return r;
        }
    }

    /// <summary>IP transport of reports: address and port.</summary>
    [XmlType("Transport_SetIp")]
    public class PrivaZaFuncSetIpTransportParams : PrivaZaFunction
    {
        public PrivaZaFuncSetIpTransportParams() : base(SwiftFunID.TransportControl) { }

        [XmlAttribute] public string Ip { get; set; }
        [XmlAttribute] public uint Port { get; set; }

        public override void RenderParameters(Stream stream)
        {
            System.Net.IPAddress address;
            if (!System.Net.IPAddress.TryParse(Ip ?? "", out address) || address.GetAddressBytes().Length != 4)
                throw new InvalidPropertyRenderException(this, nameof(Ip), "Wrong IP address: " + Ip);
            stream.WriteByte((byte)((byte)FunID | (1 << 5)));
            stream.Write(address.GetAddressBytes(), 0, 4);
            SwiftFormatter.PackU32var(stream, Port);
        }
    }

    /// <summary>Moves the read position of the received data.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Set read position in the received data")]
    [XmlType("RxData_SetOffset")]
    public class PrivaZaFuncSetRxDataOffset : PrivaZaFincEx
    {
        public PrivaZaFuncSetRxDataOffset() : base(SwiftExFunID.SetRxDataOffset, 1)
        {
            ResetProperty(nameof(BufOffset), 0, this);
        }

        public PrivaZaParam BufOffset
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                ResetProperty(nameof(BufOffset), 0, this);
                OnPropertyChanged();
            }
        }
    }

    /// <summary>Hands the received data to the board's Swift network protocol parser.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Parse received data as Swift network protocol")]
    [XmlType("RxData_RouteToSwiftNetworkParser")]
    public class PrivaZaFuncRouteRxDataToSwiftNetworkProtocolParser : PrivaZaFincEx
    {
        public PrivaZaFuncRouteRxDataToSwiftNetworkProtocolParser() : base(SwiftExFunID.RouteRxDataToSwiftNetworkProtocolParser, 0) { }
    }

    /// <summary>A value at a fixed offset of the received data.</summary>
    public class RxVariable
    {
        [XmlAttribute] public TPackAlgorithm VariableType { get; set; }
        [XmlAttribute] public ushort RxBufOffset { get; set; }

        /// <summary>Reads the value into <paramref name="register"/>.</summary>
        internal PackDataFunctions.PrivaZaFuncValueFromRxData ElFunRead(Enums.GlobalVariable.TGlobalVariable register)
        {
            return new PackDataFunctions.PrivaZaFuncValueFromRxData { Variable = register, Algorithm = VariableType, BufOffset = RxBufOffset };
        }

        /// <summary>The received data hold <paramref name="value"/> at <paramref name="offset"/>.</summary>
        public static Conditions.PrivaZaConditionRxDataValue ElConEqual(TPackAlgorithm type, ushort offset, uint value)
        {
            return new Conditions.PrivaZaConditionRxDataValue { VariableType = type, RxBufOffset = offset, Value = value };
        }
    }

    /// <summary>Sets, clears or toggles the output pins of a mask read from the received data.</summary>
    [XmlType("OutputPins_SetMask")]
    public class PrivaZaFuncSetOutputPinsMask : PrivaZaFuncWControlAndValueBase
    {
        public PrivaZaFuncSetOutputPinsMask() : base(FunSubID.ElFunSetRadioOutputPinMask) { }

        [XmlAttribute]
        public TOutputPinsControl Control
        {
            get { return (TOutputPinsControl)m_nControl; }
            set { m_nControl = (byte)value; OnPropertyChanged(); }
        }

        public RxVariable Pins { get; set; }

        public override void RenderParameters(Stream stream)
        {
            if (Pins == null)
                throw new InvalidPropertyRenderException(this, nameof(Pins), Properties.Resources.Validation_ItemRequired);
            // The mask is read into a work register first, then used as the value.
            Pins.ElFunRead(Enums.GlobalVariable.TGlobalVariable.UserVariable8).RenderParameters(stream);
            m_Param = Enums.GlobalVariable.TGlobalVariable.UserVariable8;
            base.RenderParameters(stream);
        }
    }
}

namespace GALVETIX.PrivaZa.Conditions
{
    /// <summary>A value at a fixed offset of the received data equals a constant.</summary>
    [XmlType("RxDataValueCondition")]
    public class PrivaZaConditionRxDataValue : PrivaZaCondition
    {
        [XmlAttribute] public TPackAlgorithm VariableType { get; set; }
        [XmlAttribute] public ushort RxBufOffset { get; set; }
        [XmlAttribute] public uint Value { get; set; }

        public override void RenderParameters(Stream stream, bool isLast)
        {
            WriteTag(stream, SwiftConditionID.RxDataValue, isLast);
            stream.WriteByte((byte)VariableType);
            SwiftFormatter.PackU32var(stream, RxBufOffset);
            SwiftFormatter.PackU32var(stream, Value);
        }
    }
}

namespace GALVETIX.PrivaZa.Functions.TreceEventFunctions
{
    /// <summary>A module that can print what it does on the radio display while a script is tried out.</summary>
    public interface IEnableDebugOutput
    {
        bool EnableDebugOutput { get; set; }
    }

}

namespace GALVETIX.PrivaZa.PCCodes
{
}

namespace GALVETIX.PrivaZa.PC.Constants.Btn
{
}
