/*
 * Renders the DT200 loopback test into a gateway configuration by adding handlers to its named
 * pool, its received-data list and its startup list. Incoming data is routed by transport: each
 * enabled transport gets a received-data handler that increments its own user variable, shows the
 * count, runs a count handler that may show OK, runs the shared checkString and checkData pair,
 * and then sends TEST back. On the master, a startup handler repeats every second until the first
 * TEST goes out over the enabled transports, and that send starts the exchange. The six serialized
 * properties are read through their backing fields when rendering, so the rendered handlers hold
 * the values current at that call.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Functions.SendDataFunctions;
using GALVETIX.PrivaZa.Modules.Functions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Exceptions;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.Solutions
{
    /// <summary>
    /// Self-test between two gateways. The master sends TEST first. Each side echoes received data
    /// back on the same link and counts replies in user variables 1 to 3, one per link. Each link
    /// shows OK once its count passes 500.
    /// </summary>
    public class SwiftDt200TestModule : PrivaZaConfigurationModule
    {
        /// <summary>
        /// When true, IncludeInternal adds the master send handler and its startup retry loop. It
        /// also switches every OK count handler from Any to HandlerHasNotExecuted.
        /// </summary>
        [XmlAttribute]
        public bool Master
        {
            set
            {
                // An equal value returns early, so PropertyChanged fires only on a real change;
                // all six properties follow this pattern.
                if(m_master == value)
                    return;

                m_master = value;
                OnPropertyChanged(nameof(Master));
            }
            get => m_master;
        }
        private bool m_master;

        /// <summary>
        /// Gates the master's initial radio send, the MainRadioID condition on the master handler,
        /// the RADIO OK counter and the radio echo handler.
        /// </summary>
        [XmlAttribute]
        public bool TestRadio
        {
            set
            {
                if(m_testRadio == value)
                    return;

                m_testRadio = value;
                OnPropertyChanged(nameof(TestRadio));
            }
            get => m_testRadio;
        }
        private bool m_testRadio;

        /// <summary>
        /// The same value addresses the master's first radio send and every radio echo, on master
        /// and slave alike.
        /// </summary>
        [XmlAttribute]
        public int RadioId
        {
            set
            {
                if(m_radioId == value)
                    return;

                m_radioId = value;
                OnPropertyChanged(nameof(RadioId));
            }
            get => m_radioId;
        }
        private int m_radioId;

        /// <summary>
        /// Gates the master's LAN send, postMessage, lanCount and the LAN echo handler. It does not
        /// gate the LAN route to the network protocol parser, which is added regardless.
        /// </summary>
        [XmlAttribute]
        public bool TestLan
        {
            set
            {
                if(m_testLan == value)
                    return;

                m_testLan = value;
                OnPropertyChanged(nameof(TestLan));
            }
            get => m_testLan;
        }
        private bool m_testLan;

        /// <summary>
        /// Destination for both the master's first LAN send and every delayed postMessage reply;
        /// the port is fixed at 4104 in both.
        /// </summary>
        [XmlAttribute]
        public string Ip
        {
            set
            {
                if(m_ip == value)
                    return;

                m_ip = value;
                OnPropertyChanged(nameof(Ip));
            }
            get => m_ip;
        }
        private string m_ip;

        /// <summary>
        /// Gates the serial sends, which always target the UART port, plus the UART counter and the
        /// serial echo handler.
        /// </summary>
        [XmlAttribute]
        public bool TestSerial
        {
            set
            {
                if(m_testSerial == value)
                    return;

                m_testSerial = value;
                OnPropertyChanged(nameof(TestSerial));
            }
            get => m_testSerial;
        }
        private bool m_testSerial;

        /// <summary>
        /// Every test payload and check uses this string, so both ends must agree on it.
        /// </summary>
        private const string c_data = "TEST";

        public override string TypeName => "DT200 Test";

        /// <summary>
        /// Adds handlers in a fixed order: the shared check pair, then the master handlers, then
        /// radio, LAN and serial, and last the LAN parser route. Received-data handlers are
        /// therefore appended in the order radio, LAN, serial, LAN route.
        /// </summary>
        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            // Has a condition and no functions. It exists so that checkData can test whether it
            // executed; it executes only when the received data contains c_data.
            PrivaZaHandler checkString = new PrivaZaHandler
            {
                Name = CreateStrongName("checkString"),
                SwiftConditions =
                {
                    new PrivaZaConditionRxDataHasString
                    {
                        Data = c_data
                    }
                }
            };
            // Named handlers go into the pool so echo handlers can execute them through
            // ElFunExecute.
            cfg.SwiftHandlersPool.Add(checkString);

            // Runs only when checkString did not execute, meaning the received data lacks TEST,
            // and then reports corruption on the display.
            PrivaZaHandler checkData = new PrivaZaHandler
            {
                Name = CreateStrongName("checkData"),
                SwiftConditions =
                {
                    checkString.ElConNotExecuted()
                },
                SwiftFuns =
                {
                    "DATA CORRUPTED".ElFunDisplay(TDisplayTextRegion.Region1, 0, PrivaZaFuncStringToTxDataBuf.TTextAlignment.Center, true)
                }
            };
            cfg.SwiftHandlersPool.Add(checkData);

            // A link counts as OK only after more than 500 received messages, so 501 is the first
            // count that passes.
            ushort minCount = 500;

            // On the master, each OK message runs only while its handler has not yet run, so it is
            // shown once. Other devices use Any, so they run it on every qualifying message.
            PrerequisiteToContinue masterOnlyOnce = PrerequisiteToContinue.Any;
            if(m_master)
            {
                masterOnlyOnce = PrerequisiteToContinue.HandlerHasNotExecuted;
                // Fills the transmit buffer with TEST once, then appends one send per enabled
                // transport in the order radio, LAN, serial. With no transport enabled, it only
                // fills the buffer.
                PrivaZaHandler masterHandler = new PrivaZaHandler
                {
                    Name = CreateStrongName("Master"),
                    SwiftFuns =
                    {
                        new PrivaZaFuncAllocAndCopyStringToTxDataBuf
                        {
                            Data = c_data
                        }
                    }
                };
                // The condition added here belongs to the whole handler, so with radio enabled the
                // LAN and serial sends in this handler also wait for a non-zero MainRadioID.
                if(m_testRadio)
                {
                    // A radio send is attempted only once the main radio ID is not 0.
                    masterHandler.SwiftConditions.Add(TGlobalVariable.MainRadioID.ElConNotEqual(0));
                    // Uses the same CAI, port and function as the radio echo below, so the first
                    // message and the replies use identical radio settings.
                    masterHandler.SwiftFuns.Add(new PrivaZaFuncSendTxBufToRadio
                    {
                        CAI = 13u,
                        RadioID = (uint)m_radioId,
                        Port = 4104u,
                        Function = PrivaZaFuncSendTxBufToRadio.DataFunction.SingleData
                    });
                }
                if(m_testLan)
                {
                    // Uses the same IP, port and raw protocol as postMessage, so the first LAN
                    // message and the replies share one destination.
                    masterHandler.SwiftFuns.Add(new PrivaZaFuncSendTxBufToNetwork
                    {
                        IP = m_ip,
                        Port = 4104,
                        Protocol = PrivaZaFuncSendToNetwork.TDataProtocol.RawData
                    });
                }
                if(m_testSerial)
                {
                    // No data is set here. The serial send appears to rely on the TEST buffer
                    // allocated at the start of this handler.
                    masterHandler.SwiftFuns.Add(new PrivaZaFuncSendSerialData
                    {
                        PortId = PrivaZaFuncSendSerialData.SerialPortId.UART
                    });
                }
                cfg.SwiftHandlersPool.Add(masterHandler);

                // waitRadio starts 1000 ms after startup and starts itself again every 1000 ms.
                // While it runs it calls masterHandler only when masterHandler has not executed,
                // so the first message is retried until one send succeeds.
                PrivaZaHandler waitRadio = new PrivaZaHandler
                {
                    Name = CreateStrongName("waitRadio"),
                    SwiftConditions =
                    {
                        masterHandler.ElConNotExecuted()
                    }
                };
                // Re-arms itself before calling masterHandler. Once masterHandler has executed,
                // waitRadio's own condition fails, so it stops re-arming and the one-second loop
                // ends.
                waitRadio.SwiftFuns.Add(waitRadio.ElFunStart(1000));
                // Any is used because waitRadio's condition has already checked that masterHandler
                // has not executed.
                waitRadio.SwiftFuns.Add(masterHandler.ElFunExecute(PrerequisiteToContinue.Any));
                cfg.SwiftHandlersPool.Add(waitRadio);

                // Only the startup list schedules waitRadio, so without this line the master would
                // never send first.
                cfg.SwiftStartHandlers.Add(waitRadio.ElFunStart(1000));
            }

            // Built on master and slave alike, so both ends count and echo radio traffic.
            if(m_testRadio)
            {
                // Executed on every radio message but shows RADIO OK only once UserVariable1 is
                // above minCount. For example, a count of 500 fails the condition and 501 passes.
                PrivaZaHandler radioCount = new PrivaZaHandler
                {
                    Name = CreateStrongName("radioCount"),
                    SwiftConditions =
                    {
                        TGlobalRWVariable.UserVariable1.ElConGreater(minCount)
                    },
                    SwiftFuns =
                    {
                        "RADIO OK".ElFunDisplay(TDisplayTextRegion.Region2, 0, PrivaZaFuncStringToTxDataBuf.TTextAlignment.Right, true)
                    }
                };
                cfg.SwiftHandlersPool.Add(radioCount);

                // Radio echo: count, show the count, check for OK and corruption, then send TEST
                // back to RadioId on the same port. The slave therefore needs RadioId set to the
                // master's ID.
                cfg.SwiftReceivedDataHandlers.Add(new PrivaZaHandler
                {
                    SwiftConditions =
                    {
                        new PrivaZaConditionLogicalDataSource
                        {
                            // Only radio-sourced data matches; LAN and serial data are left to the
                            // handlers that follow.
                            Source = DataTransport.Radio
                        }
                    },
                    SwiftFuns =
                    {
                        TGlobalRWVariable.UserVariable1.ElFunInc(),
                        TGlobalRWVariable.UserVariable1.ElFunDisplay(TDisplayTextRegion.Region2, 0, "RADIO: %d"),
                        radioCount.ElFunExecute(masterOnlyOnce),
                        checkString.ElFunExecute(PrerequisiteToContinue.Any),
                        checkData.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                        new PrivaZaFuncAllocAndCopyStringToTxDataBuf
                        {
                            Data = c_data
                        },
                        new PrivaZaFuncSendTxBufToRadio
                        {
                            CAI = 13u,
                            RadioID = (uint)m_radioId,
                            Port = 4104u,
                            Function = PrivaZaFuncSendTxBufToRadio.DataFunction.SingleData
                        },
                    }
                });
            }

            // Unlike radio and serial, the LAN reply is not sent inline; it is scheduled through
            // postMessage.
            if(m_testLan)
            {
                // Fills the buffer with TEST and sends it to Ip. It is started from the LAN echo
                // handler with a 700 ms delay.
                PrivaZaHandler postMessage = new PrivaZaHandler
                {
                    Name = CreateStrongName("postMessage"),
                    SwiftFuns =
                    {
                        new PrivaZaFuncAllocAndCopyStringToTxDataBuf
                        {
                            Data = c_data
                        },
                        new PrivaZaFuncSendTxBufToNetwork
                        {
                            IP = m_ip,
                            Port = 4104,
                            Protocol = PrivaZaFuncSendToNetwork.TDataProtocol.RawData
                        }
                    }
                };
                cfg.SwiftHandlersPool.Add(postMessage);

                // Uses UserVariable2 and Region3, so LAN status stays apart from the radio counter
                // and display region.
                PrivaZaHandler lanCount = new PrivaZaHandler
                {
                    Name = CreateStrongName("lanCount"),
                    SwiftConditions =
                    {
                        TGlobalRWVariable.UserVariable2.ElConGreater(minCount)
                    },
                    SwiftFuns =
                    {
                        "LAN OK".ElFunDisplay(TDisplayTextRegion.Region3, 0, PrivaZaFuncStringToTxDataBuf.TTextAlignment.Right, true)
                    }
                };
                cfg.SwiftHandlersPool.Add(lanCount);

                // Counts, displays and checks as the radio handler does, but ends by starting
                // postMessage after 700 ms instead of replying immediately.
                cfg.SwiftReceivedDataHandlers.Add(new PrivaZaHandler
                {
                    SwiftConditions =
                    {
                        new PrivaZaConditionLogicalDataSource
                        {
                            Source = DataTransport.Lan
                        }
                    },
                    SwiftFuns =
                    {
                        TGlobalRWVariable.UserVariable2.ElFunInc(),
                        TGlobalRWVariable.UserVariable2.ElFunDisplay(TDisplayTextRegion.Region3, 0, "Lan: %d"),
                        lanCount.ElFunExecute(masterOnlyOnce),
                        checkString.ElFunExecute(PrerequisiteToContinue.Any),
                        checkData.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                        postMessage.ElFunStart(700)
                    }
                });
            }
            // The serial echo replies inline on the UART, using UserVariable3 and Region4.
            if(m_testSerial)
            {
                // Shows UART OK once UserVariable3 passes minCount; on the master, masterOnlyOnce
                // limits it to one run.
                PrivaZaHandler serialCount = new PrivaZaHandler
                {
                    Name = CreateStrongName("serialCount"),
                    SwiftConditions =
                    {
                        TGlobalRWVariable.UserVariable3.ElConGreater(minCount)
                    },
                    SwiftFuns =
                    {
                        "UART OK".ElFunDisplay(TDisplayTextRegion.Region4, 0, PrivaZaFuncStringToTxDataBuf.TTextAlignment.Right, true)
                    }
                };
                cfg.SwiftHandlersPool.Add(serialCount);

                // Reloads TEST into the buffer before the UART send, so the reply does not depend
                // on whatever buffer the received data left.
                cfg.SwiftReceivedDataHandlers.Add(new PrivaZaHandler
                {
                    SwiftConditions =
                    {
                        new PrivaZaConditionLogicalDataSource
                        {
                            Source = DataTransport.SerialPort
                        }
                    },
                    SwiftFuns =
                    {
                        TGlobalRWVariable.UserVariable3.ElFunInc(),
                        TGlobalRWVariable.UserVariable3.ElFunDisplay(TDisplayTextRegion.Region4, 0, "UART: %d"),
                        serialCount.ElFunExecute(masterOnlyOnce),
                        checkString.ElFunExecute(PrerequisiteToContinue.Any),
                        checkData.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                        new PrivaZaFuncAllocAndCopyStringToTxDataBuf
                        {
                            Data = c_data
                        },
                        new PrivaZaFuncSendSerialData
                        {
                            PortId = PrivaZaFuncSendSerialData.SerialPortId.UART
                        },
                    }
                });
            }

            // Added in every mode, even when TestLan is off, so LAN data also reaches the network
            // protocol parser after any LAN test handler.
            cfg.SwiftReceivedDataHandlers.Add(new PrivaZaHandler
            {
                SwiftConditions =
                {
                    new PrivaZaConditionLogicalDataSource
                    {
                        Source = DataTransport.Lan
                    }
                },
                SwiftFuns =
                {
                    new PrivaZaFuncRouteRxDataToSwiftNetworkProtocolParser()
                }
            });

            // Returns the same configuration instance it was given, now with the added handlers.
            return cfg;
        }
    }
}
