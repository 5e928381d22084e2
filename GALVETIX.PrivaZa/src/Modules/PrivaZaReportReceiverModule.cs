/*
 * Adds received-report handling to a configuration, driven by four switches stored as XML
 * attributes. When any switch is on, IncludeInternal adds one handler to
 * PrivaZaReceivedEventMsgHandlers that matches a received-report event. It appends one group of
 * functions per enabled switch: save a trace event to memory, send the event to an IP-capable
 * peripheral, forward to the network at IP and Port, and debug output on the display. When all
 * four are off, the configuration comes back unchanged.
 */
using System.Net;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Functions.SendDataFunctions;
using GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules
{
    [XmlType("ReportReceiver")]
    public class PrivaZaReportReceiverModule : PrivaZaConfigurationModule, IEnableDebugOutput
    {
        /// <summary>
        /// Backing fields; IncludeInternal reads some through the properties and some through these
        /// fields, which hold the same values.
        /// </summary>
        private bool m_IsSaveEnabled;
        private bool m_IsForwardToIpCapablePeripheralEnabled;
        private bool m_IsForwardToNetworkEnabled;
        private ushort m_Port = 4180; private string m_Ip = IPAddress.Any.ToString();
        /// <summary>
        /// The same text is used as the XmlType name and returned by TypeName.
        /// </summary>
        public const string ReportReceiver = "ReportReceiver";

        public override string TypeName => ReportReceiver;

        [XmlAttribute]
        public bool IsSaveEnabled
        {
            get { return m_IsSaveEnabled; }
            set
            {
                // The equality check means OnPropertyChanged fires only on an actual change, as in
                // the other boolean setters.
                if (m_IsSaveEnabled != value)
                {
                    m_IsSaveEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlAttribute]
        public bool IsForwardToIpCapablePeripheralEnabled
        {
            get { return m_IsForwardToIpCapablePeripheralEnabled; }

            set
            {
                if (m_IsForwardToIpCapablePeripheralEnabled != value)
                {
                    m_IsForwardToIpCapablePeripheralEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlAttribute]
        public bool IsForwardToNetworkEnabled
        {
            get { return m_IsForwardToNetworkEnabled; }

            set
            {
                if (m_IsForwardToNetworkEnabled != value)
                {
                    m_IsForwardToNetworkEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlAttribute]
        public ushort Port
        {
            get { return m_Port; }
            set
            {
                // Unlike the boolean setters, Port and IP notify on every assignment, even when
                // the value is the same.
                m_Port = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public string IP
        {
            get { return m_Ip; }
            set
            {
                // The string is stored as given, with no parsing as an address.
                m_Ip = value;
                OnPropertyChanged();
            }
        }

        private bool m_enableDebugOutput;
        [XmlAttribute]
        public bool EnableDebugOutput
        {
            get { return m_enableDebugOutput; }
            set
            {
                if (m_enableDebugOutput != value)
                {
                    m_enableDebugOutput = value;
                    OnPropertyChanged();
                }
            }
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration configuration)
        {
            // The handler is created only when at least one output is wanted, so an all-off module
            // adds nothing.
            if (IsSaveEnabled ||
                IsForwardToIpCapablePeripheralEnabled ||
                m_IsForwardToNetworkEnabled ||
                m_enableDebugOutput)
            {
                // StrongName comes from the base module.
                var receivedReport = new PrivaZaHandler { Name = StrongName };
                receivedReport.SwiftConditions.Add(new PrivaZaConditionReceivedEventMsg
                {
                    Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                    Message = PrivaZaConditionReceivedEventMsg.TReceivedEvent.ReceivedReport
                });

                // Functions run in the order they are added here: save, peripheral, network, then
                // debug.
                if (IsSaveEnabled)
                {
                    receivedReport.SwiftFuns.Add(new PrivaZaFuncTraceEvent { Control = TControl.SaveToMemory, Event = SwiftEvents.TEvent.ReceivedReport });
                }

                if (IsForwardToIpCapablePeripheralEnabled)
                {
                    receivedReport.SwiftFuns.Add(new PrivaZaFuncSendEventToIpCapablePeripheral { Event = SwiftEvents.TEventID.ReceivedReport });
                }

                if (m_IsForwardToNetworkEnabled)
                {
                    // The sender is taken from RxRemoteAddress, the address the report came from.
                    receivedReport.SwiftFuns.Add(new PrivaZaFuncForwardTxBufToNetwork
                    {
                        IP = m_Ip,
                        Port = m_Port,
                        Protocol = PrivaZaFuncSendToNetwork.TDataProtocol.ForwardSwiftNetworkProtocol,
                        Sender = new PrivaZaParam { Variable = TGlobalVariable.RxRemoteAddress }
                    });
                }

                if (m_enableDebugOutput)
                {
                    // Debug output: play a tone, copy RxRemoteAddress into UserVariable1, then
                    // keep only its low 24 bits.
                    receivedReport.SwiftFuns.Add(new PrivaZaFuncSendMomentaryTone { Tone = MomentaryToneIdentifiers.TestTone1 });
                    receivedReport.SwiftFuns.Add(new PrivaZaFuncArithmeticWVariable
                    {
                        Action = PrivaZaFuncArithmeticWVariable.TArithmeticWVariable.Set,
                        Variable = TGlobalRWVariable.UserVariable1,
                        Param = TGlobalVariable.RxRemoteAddress
                    });
                    // Example: 0x12345678 AND 0xFFFFFF leaves 0x345678 in UserVariable1, and that
                    // value is printed next.
                    receivedReport.SwiftFuns.Add(new PrivaZaFuncArithmeticWConst
                    {
                        Action = PrivaZaFuncArithmeticWConst.TArithmeticWConst.LogicalAnd,
                        Variable = TGlobalRWVariable.UserVariable1,
                        Param = 0xFFFFFF,
                    });
                    // Shows the masked sender in Region2 and RxDataLength in Region3; %d in each
                    // text takes the Param value.
                    receivedReport.SwiftFuns.Add(new PrivaZaFuncPrintExText { DisplayRegion = TDisplayTextRegion.Region2, Param = TGlobalVariable.UserVariable1, Text = "Report from %d"});
                    receivedReport.SwiftFuns.Add(new PrivaZaFuncPrintExText { DisplayRegion = TDisplayTextRegion.Region3, Param = TGlobalVariable.RxDataLength, Text = "Length %d" });
                }
                configuration.PrivaZaReceivedEventMsgHandlers.Add(receivedReport);
            }

            return configuration;
        }
    }
}
