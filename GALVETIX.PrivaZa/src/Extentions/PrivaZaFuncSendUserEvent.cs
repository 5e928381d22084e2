/*
 * Renders a user event either as a local trace event or as an event sent to a radio, depending on
 * the target fields. When Cai and RadioId are both zero, RenderParameters builds a trace function
 * whose TControl comes from GetControl. Otherwise it builds a send-to-radio function carrying Cai,
 * RadioId, Port and a data function from GetDataFunction. In both paths Priority maps to one of
 * three matching transmission levels, and the temporary function writes the bytes. Only
 * UserEventWParam1 makes use of Param1.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using static GALVETIX.PrivaZa.Enums.SwiftEvents;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.SendDataFunctions;
using GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extentions
{
    [Attributes.ElGroup(Attributes.ElGroup.CpsWrappers, Attributes.ElGroup.CpsWrappersActions)]
    [Attributes.ElItemLocalization(Attributes.ElCulture.En, "[CPS] Send User Event", "если CAI == 0 и RadioID == 0 текст сообщение отправляется на радио установленное SwiftSetTransportParamFun")]
    [XmlType("SendUserEvent")]
    public class PrivaZaFuncSendUserEvent : PrivaZaFunction
    {
        public enum Destinations
        {
            TRBOnet,
            Radio
        }

        private UserEvents m_userEvent = UserEvents.UserEvent1;

        [XmlAttribute]
        public UserEvents UserEvent
        {
            get { return m_userEvent; }
            set
            {
                if (m_userEvent != value)
                {
                    m_userEvent = value;
                    OnPropertyChanged("UserEvent");
                }
            }
        }

        private UInt32? m_param1;

        public UInt32? Param1
        {
            get
            {
                // Param1 reads as null for every event except UserEventWParam1, but the stored
                // value is kept, so switching back to UserEventWParam1 brings it back.
                return (m_userEvent != UserEvents.UserEventWParam1)
                    ? null
                    : m_param1;
            }
            set
            {
                if (m_param1 != value)
                {
                    m_param1 = value;
                    OnPropertyChanged("Param1");
                }
            }
        }

        /// <summary>
        /// Each member is mapped one-to-one both in GetControl and in GetDataFunction, so both
        /// switches must cover any member added here.
        /// </summary>
        public enum Priorities
        {
            Normal,
            Immediate, //Send priority data
            ImmediateWithInterrupt //Send data and execute immimiately  
        }

        private Priorities m_priority = Priorities.Normal;
        [XmlAttribute]
        public Priorities Priority
        {
            get { return m_priority; }
            set
            {
                if (m_priority != value)
                {
                    m_priority = value;
                    OnPropertyChanged("Priority");
                }
            }
        }

        private Byte m_cai;
        [XmlAttribute]
        public Byte Cai
        {
            get { return m_cai; }
            set
            {
                if (m_cai != value)
                {
                    m_cai = value;
                    OnPropertyChanged("Cai");
                }
            }
        }

        private Int32 m_radioId;
        [XmlAttribute]
        public Int32 RadioId
        {
            get { return m_radioId; }
            set
            {
                if (m_radioId != value)
                {
                    m_radioId = value;
                    OnPropertyChanged("RadioId");
                }
            }
        }

        private UInt16 m_port;
        [XmlAttribute]
        public UInt16 Port
        {
            get { return m_port; }
            set
            {
                if (m_port != value)
                {
                    m_port = value;
                    OnPropertyChanged("Port");
                }
            }
        }

        public override void RenderParameters(Stream stream)
        {
            // Zero in both Cai and RadioId selects the trace-event path; a nonzero value in either
            // one selects the send-to-radio path.
            if (m_cai == 0 && m_radioId == 0)
            {
                // UserEvent values other than the five handled cases fall through both switches
                // and write nothing to the stream.
                switch (m_userEvent)
                {
                    case UserEvents.UserEvent1:
                    case UserEvents.UserEvent2:
                    case UserEvents.UserEvent3:
                    case UserEvents.UserEvent4:
                        // The four plain events share one branch; the event is converted to TEvent
                        // by a numeric cast and the priority to a TControl.
                        new PrivaZaFuncTraceEvent
                        {
                            Event = (TEvent)m_userEvent,
                            Control = this.GetControl()
                        }.RenderParameters(stream);
                        break;

                    case UserEvents.UserEventWParam1:
                        // Without a parameter this event cannot be rendered, so the render fails
                        // here before anything is written.
                        if (!m_param1.HasValue)
                        {
                            throw new InvalidPropertyRenderException(this, "Param1", "Param1 == NULL");
                        }
                        new PrivaZaFuncTraceUserEventWConstParam
                        {
                            Param = m_param1.Value,
                            Control = this.GetControl()
                        }.RenderParameters(stream);
                        break;
                }
            }
            else
            {
                switch (m_userEvent)
                {
                    case UserEvents.UserEvent1:
                    case UserEvents.UserEvent2:
                    case UserEvents.UserEvent3:
                    case UserEvents.UserEvent4:
                        // On this path RadioId is converted from its signed storage to UInt32, and
                        // Priority selects a data function instead of a TControl.
                        new PrivaZaFuncSendEventToRadio
                        {
                            Event = (TEventID)m_userEvent,
                            Function = this.GetDataFunction(),
                            CAI = m_cai,
                            RadioID = (UInt32)m_radioId,
                            Port = m_port

                        }.RenderParameters(stream);
                        break;

                    case UserEvents.UserEventWParam1:
                        // The parameterized event is always sent as
                        // TEventWParamID.UserEventWParam1, with the nullable m_param1 passed as
                        // Parameter.
                        new PrivaZaFuncSendEventWParamToRadio
                        {
                            Event = TEventWParamID.UserEventWParam1,
                            Function = this.GetDataFunction(),
                            Parameter = m_param1,
                            CAI = m_cai,
                            RadioID = (UInt32)m_radioId,
                            Port = m_port
                        }.RenderParameters(stream);
                        break;
                }
            }
        }

        /// <summary>
        /// Maps Priority to the trace-event control value; any value outside the three members,
        /// such as a cast integer, throws ArgumentOutOfRangeException.
        /// </summary>
        private TControl GetControl()
        {
            switch (this.m_priority)
            {
                case Priorities.Normal:
                    return TControl.AddToReportAndTransmit;

                case Priorities.Immediate:
                    return TControl.AddToReportAndPriorityTransmit;

                case Priorities.ImmediateWithInterrupt:
                    return TControl.AddToReportAndImmediatelyTransmit;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Counterpart of GetControl for the send-to-radio path, with the same throw for an
        /// unmapped priority, so the two switches must stay in step.
        /// </summary>
        private PrivaZaFuncSendTxBufToRadio.DataFunction GetDataFunction()
        {
            switch (this.m_priority)
            {
                case Priorities.Normal:
                    return PrivaZaFuncSendTxBufToRadio.DataFunction.SingleData;

                case Priorities.Immediate:
                    return PrivaZaFuncSendTxBufToRadio.DataFunction.PriorityData;

                case Priorities.ImmediateWithInterrupt:
                    return PrivaZaFuncSendTxBufToRadio.DataFunction.ImmediateData;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
