using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Functions.SendDataFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions
{
    /// <summary>Sends an event (with the TX buffer as its data) to a radio: CAI, radio ID, port, data function, event.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    [ElItemLocalization(ElCulture.En, "Send event to Radio")]
    [XmlType("Event_Send_RemoteRadio")]
    public class PrivaZaFuncSendEventToRadio : PrivaZaFincEx
    {
        public PrivaZaFuncSendEventToRadio() : this(SwiftExFunID.SendEventToRadio, 5) { }

        protected PrivaZaFuncSendEventToRadio(SwiftExFunID id, int paramCount) : base(id, paramCount)
        {
            Function = PrivaZaFuncSendTxBufToRadio.DataFunction.SingleData;
            ResetProperty(nameof(CAI), 0, this);
            ResetProperty(nameof(RadioID), 1, this);
            ResetProperty(nameof(Port), 2, this);
            Params[4].ParamValue = 0;
        }

        public PrivaZaParam CAI
        {
            get { return Params[0]; }
            set { Params[0] = value; ResetProperty(nameof(CAI), 0, this); OnPropertyChanged(); }
        }

        public PrivaZaParam RadioID
        {
            get { return Params[1]; }
            set { Params[1] = value; ResetProperty(nameof(RadioID), 1, this); OnPropertyChanged(); }
        }

        public PrivaZaParam Port
        {
            get { return Params[2]; }
            set { Params[2] = value; ResetProperty(nameof(Port), 2, this); OnPropertyChanged(); }
        }

        [XmlAttribute]
        public PrivaZaFuncSendTxBufToRadio.DataFunction Function
        {
            get { return (PrivaZaFuncSendTxBufToRadio.DataFunction)Params[3].ParamValue.GetValueOrDefault(); }
            set { Params[3].ParamValue = (uint)value; OnPropertyChanged(); }
        }

        [XmlAttribute]
        public SwiftEvents.TEventID Event
        {
            get { return (SwiftEvents.TEventID)Params[4].ParamValue.GetValueOrDefault(); }
            set { Params[4].ParamValue = (uint)value; OnPropertyChanged(); }
        }

        public override ValidationObjectInfo Validate()
        {
            var r = base.Validate();
            r.NestedValidation(PrivaZaValidationHelper.ValidatePropCai(nameof(CAI), CAI.ParamValue, RadioID.ParamValue));
            r.NestedValidation(PrivaZaValidationHelper.ValidatePropRadioId(nameof(RadioID), CAI.ParamValue, RadioID.ParamValue));
            return r;
        }
    }

    /// <summary>As <see cref="PrivaZaFuncSendEventToRadio"/> with a parameter value.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    [ElItemLocalization(ElCulture.En, "Send event with a parameter to Radio")]
    [XmlType("EventWParam_Send_RemoteRadio")]
    public class PrivaZaFuncSendEventWParamToRadio : PrivaZaFuncSendEventToRadio
    {
        public PrivaZaFuncSendEventWParamToRadio() : base(SwiftExFunID.SendEventWParamToRadio, 6)
        {
            Params[5].ParamValue = 0;
        }

        [XmlIgnore]
        public new SwiftEvents.TEventWParamID Event
        {
            get { return (SwiftEvents.TEventWParamID)Params[4].ParamValue.GetValueOrDefault(); }
            set { Params[4].ParamValue = (uint)value; OnPropertyChanged(); }
        }

        public uint? Parameter
        {
            get { return Params[5].ParamValue; }
            set { Params[5].ParamValue = value.GetValueOrDefault(); OnPropertyChanged(); }
        }
    }
}
