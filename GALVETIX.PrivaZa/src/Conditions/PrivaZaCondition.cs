using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes.References;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.EventArgs;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.PrivaZa.Conditions
{
    /// <summary>Condition codes of the EL engine (the low seven bits of a condition's first byte).</summary>
    public enum SwiftConditionID : byte
    {
        Always = 0,
        ResultOfTheHandler = 1,
        StateOfTheDeferredHandler = 2,
        GlobalLogical = 3,
        ReasonOfEvent = 4,
        LogicalDataSource = 5,
        LogicalTilt = 6,
        DeltaAcceleration = 7,
        PeakAcceleration = 8,
        ReceivedEventMsg = 9,
        MenuEntryID = 10,
        WifiStatusBrdcst = 11,
        RxDataHasString = 12,
        RxDataHasStringWAutoInc = 13,
        PinsOn = 14,
        PinsOff = 15,
        PinsTurnOn = 16,
        PinsTurnOff = 17,
        PinsSwitch = 18,
        InRadius = 19,
        OutRadius = 20,
        InPolygon = 21,
        OutPolygon = 22,
        RxDataValue = 23,
    }

    /// <summary>One condition of a handler. All conditions of a handler must hold for its functions to run. Every concrete condition is listed for XML.</summary>
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extensions.PrivaZaCndtnExChannelZoneState))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.PrivaZaConditionDeltaAcceleration))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extensions.PrivaZaConditionExBeacon))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.PrivaZaConditionExPins))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.LogicalConditions.PrivaZaConditionGlobalLogical))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.RegionConditions.PrivaZaConditionInPolygon))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.RegionConditions.PrivaZaConditionInRadius))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.LogicalConditions.PrivaZaConditionLogicalDataSource))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.LogicalConditions.PrivaZaConditionLogicalTilt))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.LogicalConditions.PrivaZaConditionMenuEntryID))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.RegionConditions.PrivaZaConditionOutPolygon))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.RegionConditions.PrivaZaConditionOutRadius))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.PrivaZaConditionPeakAcceleration))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.PinsConditions.PrivaZaConditionPinsOff))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.PinsConditions.PrivaZaConditionPinsOn))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.PinsConditions.PrivaZaConditionPinsSwitch))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.PinsConditions.PrivaZaConditionPinsTurnOff))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.PinsConditions.PrivaZaConditionPinsTurnOn))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.LogicalConditions.PrivaZaConditionReasonOfEvent))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.LogicalConditions.PrivaZaConditionReceivedEventMsg))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.PrivaZaConditionRegion))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.PrivaZaConditionResultOfTheHandler))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.LogicalConditions.PrivaZaConditionRxDataHasString))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.LogicalConditions.PrivaZaConditionRxDataHasStringWAutoInc))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.PrivaZaConditionRxDataValue))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.PrivaZaConditionStateOfTheDeferredHandler))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Extentions.UserDataManagement.PrivaZaConditionUserGlobalFlagsBit))]
    [XmlInclude(typeof(global::GALVETIX.PrivaZa.Conditions.LogicalConditions.PrivaZaConditionWifiStatusBrdcst))]
    public abstract class PrivaZaCondition : INotifyPropertyChanged, IPrivaZaValidable, IElParent, IElChild
    {
        IElParent m_parent;

        /// <summary>Writes the condition. The first byte is its code; its high bit says more conditions follow.</summary>
        public abstract void RenderParameters(Stream stream, bool isLast);

        protected static void WriteTag(Stream stream, SwiftConditionID id, bool isLast)
        {
            stream.WriteByte((byte)((byte)id | (isLast ? 0 : 0x80)));
        }

        public virtual ValidationObjectInfo Validate()
        {
            return new ValidationObjectInfo(this, ValidationResults.Success);
        }

        public override string ToString()
        {
            return GetType().Name.Replace("PrivaZaCondition", "");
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

        /// <summary>Index of a pool handler, as conditions and functions refer to it.</summary>
        internal static uint HandlerIndex(IElParent owner, string handlerName)
        {
            var cfg = owner.GetConfiguration();
            var idx = cfg == null ? -1 : cfg.SwiftHandlersPool.IndexOf(handlerName);
            if (idx < 0)
                throw new WrongReferenceRenderException(owner, "Handler \"" + handlerName + "\" not found");
            return (uint)idx;
        }
    }

    public enum HandlerResult : byte
    {
        Any = 0,
        HandlerHasExecuted = 1,
        HandlerHasNotExecuted = 2,
    }

    /// <summary>Base of the conditions that name a pool handler.</summary>
    public abstract class PrivaZaConditionHandlerRef : PrivaZaCondition
    {
        string m_handlerName;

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

        public override ValidationObjectInfo Validate()
        {
            var r = base.Validate();
            r.NestedValidation(this.ValidatePropHandlerName(m_handlerName ?? "", nameof(HandlerName)));
            if (string.IsNullOrEmpty(m_handlerName))
                r.NestedValidation(new ValidationPropertyInfo(nameof(HandlerName), ValidationResults.Invalid, Properties.Resources.Validation_ItemRequired));
            return r;
        }

        protected void RenderRef(Stream stream, SwiftConditionID id, bool isLast, byte state)
        {
            WriteTag(stream, id, isLast);
            SwiftFormatter.PackU32var(stream, HandlerIndex(this, m_handlerName));
            stream.WriteByte(state);
        }

        public override string ToString()
        {
            return base.ToString() + "(" + m_handlerName + ")";
        }
    }

    /// <summary>True when the named pool handler ran (its conditions held) or did not, as asked.</summary>
    [XmlType("HandlerResultCondition")]
    public class PrivaZaConditionResultOfTheHandler : PrivaZaConditionHandlerRef
    {
        [XmlAttribute]
        public HandlerResult Result { get; set; }

        public override void RenderParameters(Stream stream, bool isLast)
        {
            RenderRef(stream, SwiftConditionID.ResultOfTheHandler, isLast, (byte)Result);
        }
    }

    /// <summary>True when the deferred run of the named handler is pending or not.</summary>
    [XmlType("DeferredHandlerStateCondition")]
    public class PrivaZaConditionStateOfTheDeferredHandler : PrivaZaConditionHandlerRef
    {
        public enum HandlerState : byte
        {
            HandlerHasStarted = 1,
            HandlerHasNotStarted = 2,
        }

        [XmlAttribute]
        public HandlerState Result { get; set; } = HandlerState.HandlerHasStarted;

        public override void RenderParameters(Stream stream, bool isLast)
        {
            RenderRef(stream, SwiftConditionID.StateOfTheDeferredHandler, isLast, (byte)Result);
        }
    }
}

namespace GALVETIX.PrivaZa.Conditions.LogicalConditions
{
    /// <summary>
    /// A comparison: code, operation byte, then the operands of the subclass.
    /// </summary>
    public abstract class PrivaZaConditionBaseLogical : PrivaZaCondition
    {
        public enum SwiftLogicalConditionID : byte
        {
            Equal = 0,
            NotEqual = 1,
            Greater = 2,
            GreaterOrEqual = 3,
            Less = 4,
            LessOrEqual = 5,
            And = 6,
            NotAnd = 7,
        }

        SwiftLogicalConditionID m_operation;

        [XmlAttribute]
        public SwiftLogicalConditionID Operation
        {
            get { return m_operation; }
            set
            {
                m_operation = value;
                OnPropertyChanged();
            }
        }

        protected abstract SwiftConditionID ConditionID { get; }

        protected abstract void RenderOperands(Stream stream);

        public override void RenderParameters(Stream stream, bool isLast)
        {
            WriteTag(stream, ConditionID, isLast);
            stream.WriteByte((byte)Operation);
            RenderOperands(stream);
        }

        internal static string OperationText(SwiftLogicalConditionID op)
        {
            switch (op)
            {
                case SwiftLogicalConditionID.Equal: return "==";
                case SwiftLogicalConditionID.NotEqual: return "!=";
                case SwiftLogicalConditionID.Greater: return ">";
                case SwiftLogicalConditionID.GreaterOrEqual: return ">=";
                case SwiftLogicalConditionID.Less: return "<";
                case SwiftLogicalConditionID.LessOrEqual: return "<=";
                case SwiftLogicalConditionID.And: return "&";
                default: return "!&";
            }
        }
    }

    /// <summary>Compares a variable with a literal or another variable.</summary>
    [XmlType("GlobalLogicalCondition")]
    public class PrivaZaConditionGlobalLogical : PrivaZaConditionBaseLogical
    {
        PrivaZaVarParam m_first;
        PrivaZaParam m_second;

        public PrivaZaVarParam FirstOperand
        {
            get { return m_first; }
            set
            {
                m_first = value;
                if (value != null) { value.OwnerPropertyName = nameof(FirstOperand); value.SetParent(this); }
                OnPropertyChanged();
            }
        }

        public PrivaZaParam SecondOperand
        {
            get { return m_second; }
            set
            {
                m_second = value;
                if (value != null) { value.OwnerPropertyName = nameof(SecondOperand); value.SetParent(this); }
                OnPropertyChanged();
            }
        }

        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.GlobalLogical; } }

        protected override void RenderOperands(Stream stream)
        {
            if (m_first == null)
                throw new InvalidPropertyRenderException(this, nameof(FirstOperand), Properties.Resources.Validation_ItemRequired);
            if (m_second == null)
                throw new InvalidPropertyRenderException(this, nameof(SecondOperand), Properties.Resources.Validation_ItemRequired);
            m_first.RenderParameters(stream);
            m_second.RenderParameters(stream);
        }

        public override ValidationObjectInfo Validate()
        {
            var r = base.Validate();
            if (m_first == null) r.NestedValidation(new ValidationPropertyInfo(nameof(FirstOperand), ValidationResults.Invalid, Properties.Resources.Validation_ItemRequired));
            else r.NestedValidation(m_first.Validate());
            if (m_second == null) r.NestedValidation(new ValidationPropertyInfo(nameof(SecondOperand), ValidationResults.Invalid, Properties.Resources.Validation_ItemRequired));
            else r.NestedValidation(m_second.Validate());
            return r;
        }

        public override string ToString()
        {
            return string.Format("{0}{1}{2}", m_first, OperationText(Operation), m_second);
        }
    }

    /// <summary>Compares one value of the event (its reason, source, axis ...) with a constant.</summary>
    public abstract class PrivaZaConditionConstLogical : PrivaZaConditionBaseLogical
    {
        protected abstract uint Value { get; }

        protected override void RenderOperands(Stream stream)
        {
            SwiftFormatter.PackU32var(stream, Value);
        }

        public override string ToString()
        {
            return base.ToString() + OperationText(Operation) + Value;
        }
    }

    /// <summary>Why the radio-status broadcast came.</summary>
    [XmlType("ReasonOfEventCondition")]
    public class PrivaZaConditionReasonOfEvent : PrivaZaConditionConstLogical
    {
        [XmlAttribute]
        public Enums.GlobalVariable.EventReason Reason { get; set; }
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.ReasonOfEvent; } }
        protected override uint Value { get { return (uint)Reason; } }
    }

    public enum DataTransport : byte
    {
        Radio = 0,
        Lan = 1,
        SerialPort = 2,
        Bluetooth = 3,
        Nrf = 4,
        RS232 = 5,
    }

    /// <summary>Where the received data came from.</summary>
    [XmlType("DataSourceCondition")]
    public class PrivaZaConditionLogicalDataSource : PrivaZaConditionConstLogical
    {
        [XmlAttribute]
        public DataTransport Source { get; set; }
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.LogicalDataSource; } }
        protected override uint Value { get { return (uint)Source; } }
    }

    /// <summary>Tilt of the radio from its reference position, in degrees, on one axis.</summary>
    [XmlType("TiltCondition")]
    public class PrivaZaConditionLogicalTilt : PrivaZaConditionBaseLogical
    {
        public enum TAxis : byte { X = 0, Y = 1, Z = 2, Ref = 3 }

        [XmlAttribute]
        public TAxis Axis { get; set; }
        [XmlAttribute]
        public uint Tilt { get; set; }

        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.LogicalTilt; } }

        protected override void RenderOperands(Stream stream)
        {
            stream.WriteByte((byte)Axis);
            SwiftFormatter.PackU32var(stream, Tilt);
        }
    }

    /// <summary>A message of the Swift network protocol was received.</summary>
    [XmlType("ReceivedEventMsgCondition")]
    public class PrivaZaConditionReceivedEventMsg : PrivaZaConditionConstLogical
    {
        public enum TReceivedEvent : byte
        {
            UserEvent1 = 0,
            UserEvent2,
            UserEvent3,
            UserEvent4,
            UserEventWParam1,
            UserEventWParam2,
            UserEventWParam3,
            UserEventWParam4,
            TUserEventW2Param1,
            TUserEventW2Param2,
            TUserEventW2Param3,
            TUserEventW2Param4,
            VarLenDebugData,
            ReceivedReport,
            TelemetryRequest,
            NeonRequest,
        }

        [XmlAttribute]
        public TReceivedEvent Message { get; set; }
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.ReceivedEventMsg; } }
        protected override uint Value { get { return (uint)Message; } }
    }

    /// <summary>The radio menu entry the user chose.</summary>
    [XmlType("MenuEntryCondition")]
    public class PrivaZaConditionMenuEntryID : PrivaZaConditionConstLogical
    {
        [XmlAttribute]
        public uint EntryID { get; set; }
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.MenuEntryID; } }
        protected override uint Value { get { return EntryID; } }
    }

    public enum WifiStatus : byte
    {
        Disconnected = 0,
        Connected = 1,
    }

    /// <summary>The Wi-Fi state the board broadcast.</summary>
    [XmlType("WifiStatusCondition")]
    public class PrivaZaConditionWifiStatusBrdcst : PrivaZaConditionConstLogical
    {
        [XmlAttribute]
        public WifiStatus Status { get; set; }
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.WifiStatusBrdcst; } }
        protected override uint Value { get { return (uint)Status; } }
    }

    /// <summary>The received data hold the string at the current read position.</summary>
    [XmlType("RxDataHasStringCondition")]
    public class PrivaZaConditionRxDataHasString : PrivaZaCondition
    {
        [XmlAttribute]
        public string Data { get; set; }

        protected virtual SwiftConditionID ConditionID { get { return SwiftConditionID.RxDataHasString; } }

        public override void RenderParameters(Stream stream, bool isLast)
        {
            WriteTag(stream, ConditionID, isLast);
            SwiftFormatter.PackUnicodeString(stream, Data);
        }

        public override ValidationObjectInfo Validate()
        {
            var r = base.Validate();
            r.NestedValidation(new ValidationPropertyInfo(nameof(Data), Data.ValidateString()));
            return r;
        }
    }

    /// <summary>As <see cref="PrivaZaConditionRxDataHasString"/>; on a match the read position moves past the string.</summary>
    [XmlType("RxDataHasStringWAutoIncCondition")]
    public class PrivaZaConditionRxDataHasStringWAutoInc : PrivaZaConditionRxDataHasString
    {
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.RxDataHasStringWAutoInc; } }
    }
}

namespace GALVETIX.PrivaZa.Conditions
{
    /// <summary>Acceleration change above the threshold (in 1/16 g) since the last sample.</summary>
    [XmlType("DeltaAccelerationCondition")]
    public class PrivaZaConditionDeltaAcceleration : PrivaZaCondition
    {
        [XmlAttribute]
        public uint DeltaThreshold { get; set; }

        public override void RenderParameters(Stream stream, bool isLast)
        {
            WriteTag(stream, SwiftConditionID.DeltaAcceleration, isLast);
            SwiftFormatter.PackU32var(stream, DeltaThreshold);
        }
    }

    /// <summary>A peak of acceleration above the factor (in g).</summary>
    [XmlType("PeakAccelerationCondition")]
    public class PrivaZaConditionPeakAcceleration : PrivaZaCondition
    {
        [XmlAttribute]
        public uint PeakAccelerationFactor { get; set; }

        public override void RenderParameters(Stream stream, bool isLast)
        {
            WriteTag(stream, SwiftConditionID.PeakAcceleration, isLast);
            SwiftFormatter.PackU32var(stream, PeakAccelerationFactor);
        }
    }
}

namespace GALVETIX.PrivaZa.Conditions.PinsConditions
{
    public enum PinsCheckConditions { On, Off }

    public enum PinsConditions { PinsTurnOnCondition, PinsTurnOffCondition, PinsSwitchCondition }

    /// <summary>A condition on input pins: code and the pins as one bit mask.</summary>
    public abstract class PrivaZaConditionPins : PrivaZaCondition
    {
        protected PrivaZaConditionPins()
        {
            Pins = new ObservableCollection<SwiftInputPins>();
        }

        [XmlElement]
        public ObservableCollection<SwiftInputPins> Pins { get; private set; }

        protected abstract SwiftConditionID ConditionID { get; }

        public override void RenderParameters(Stream stream, bool isLast)
        {
            if (Pins.Count == 0)
                throw new InvalidPropertyRenderException(this, nameof(Pins), Properties.Resources.Validation_ItemRequired);
            WriteTag(stream, ConditionID, isLast);
            SwiftFormatter.PackU32var(stream, Pins.Aggregate(0u, (m, p) => m | (uint)p));
        }

        public override ValidationObjectInfo Validate()
        {
            var r = base.Validate();
            r.NestedValidation(Pins.ValidateEnumCollection(nameof(Pins)));
            return r;
        }
    }

    /// <summary>All the pins are on.</summary>
    [XmlType("PinsOnCondition")]
    public class PrivaZaConditionPinsOn : PrivaZaConditionPins
    {
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.PinsOn; } }
    }

    [XmlType("PinsOffCondition")]
    public class PrivaZaConditionPinsOff : PrivaZaConditionPins
    {
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.PinsOff; } }
    }

    /// <summary>A pin went on (the pins event).</summary>
    [XmlType("PinsTurnOnCondition")]
    public class PrivaZaConditionPinsTurnOn : PrivaZaConditionPins
    {
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.PinsTurnOn; } }
    }

    [XmlType("PinsTurnOffCondition")]
    public class PrivaZaConditionPinsTurnOff : PrivaZaConditionPins
    {
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.PinsTurnOff; } }
    }

    /// <summary>A pin changed either way.</summary>
    [XmlType("PinsSwitchCondition")]
    public class PrivaZaConditionPinsSwitch : PrivaZaConditionPins
    {
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.PinsSwitch; } }
    }
}

namespace GALVETIX.PrivaZa.Conditions.RegionConditions
{
    public enum RegionConditions { In, Out }

    /// <summary>The radio's GPS position is in (or out of) a region: code and the region's index in its list.</summary>
    public abstract class PrivaZaConditionRegionBase : PrivaZaCondition
    {
        [XmlAttribute]
        [RegionReference]
        public string Region { get; set; }

        protected abstract SwiftConditionID ConditionID { get; }

        protected abstract int IndexOf(PrivaZaConfiguration cfg);

        public override void RenderParameters(Stream stream, bool isLast)
        {
            var cfg = this.GetConfiguration();
            var idx = cfg == null ? -1 : IndexOf(cfg);
            if (idx < 0)
                throw new WrongReferenceRenderException(this, "Region \"" + Region + "\" not found");
            WriteTag(stream, ConditionID, isLast);
            SwiftFormatter.PackU32var(stream, (uint)idx);
        }

        public override ValidationObjectInfo Validate()
        {
            var r = base.Validate();
            r.NestedValidation(PrivaZaValidationHelper.ValidateRegionRef(this, nameof(Region), Region));
            return r;
        }
    }

    public abstract class PrivaZaConditionRadius : PrivaZaConditionRegionBase
    {
        protected override int IndexOf(PrivaZaConfiguration cfg)
        {
            return cfg.RadialRegions.ToList().FindIndex(r => r.Name == Region);
        }
    }

    public abstract class PrivaZaConditionPolygon : PrivaZaConditionRegionBase
    {
        protected override int IndexOf(PrivaZaConfiguration cfg)
        {
            return cfg.PolygonalRegions.ToList().FindIndex(r => r.Name == Region);
        }
    }

    [XmlType("InRadiusCondition")]
    public class PrivaZaConditionInRadius : PrivaZaConditionRadius
    {
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.InRadius; } }
    }

    [XmlType("OutRadiusCondition")]
    public class PrivaZaConditionOutRadius : PrivaZaConditionRadius
    {
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.OutRadius; } }
    }

    [XmlType("InPolygonCondition")]
    public class PrivaZaConditionInPolygon : PrivaZaConditionPolygon
    {
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.InPolygon; } }
    }

    [XmlType("OutPolygonCondition")]
    public class PrivaZaConditionOutPolygon : PrivaZaConditionPolygon
    {
        protected override SwiftConditionID ConditionID { get { return SwiftConditionID.OutPolygon; } }
    }
}
