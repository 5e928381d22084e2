using System;
using System.Xml.Serialization;

using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using static GALVETIX.PrivaZa.Enums.SwiftEvents;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Properties;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;

namespace GALVETIX.PrivaZa.Modules.Transport
{
    /// <summary>
    /// Radio transport with a timed fallback to IP. The radio path is the main one. The IP path is
    /// switched in when a report goes unconfirmed, on a DmrIcmp status, and every BackupTimer
    /// seconds while these settings are current.
    /// </summary>
    public class PrivaZaRadioBkpTransportSettingsModule : PrivaZaRadioTransportSettingsModule
    {
        private string m_ipAddress = string.Empty;
        private ushort m_port = 4180;
        
        /// <summary>
        /// Seconds. Multiplied by 1000 when the timer starts, so the default 60 arms a 60000 ms
        /// period.
        /// </summary>
        private uint m_backupTimer = 60;

        [XmlAttribute]
        public uint BackupTimer
        {
            get { return m_backupTimer; }
            set
            {
                if (m_backupTimer != value)
                {
                    m_backupTimer = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Sender id written to IpProtocolSenderId whenever the IP path is switched in.
        /// </summary>
        private uint m_backupDeviceId;

        [XmlAttribute]
        public uint BackupDeviceId
        {
            get { return m_backupDeviceId; }
            set
            {
                if (m_backupDeviceId != value)
                {
                    m_backupDeviceId = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlAttribute]
        public string BackupIp
        {
            get { return m_ipAddress; }
            set
            {
                if (m_ipAddress != value)
                {
                    m_ipAddress = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlAttribute]
        public ushort BackupPort
        {
            get { return m_port; }
            set
            {
                if (m_port != value)
                {
                    m_port = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Prefixes StrongName so each settings gets its own handler and variable names, e.g.
        /// "RadioTransportSettings.Main.BkpChannel".
        /// </summary>
        private string create_strong_name(string name)
        {
            return StrongName + "." + name;
        }

        /// <summary>
        /// Replaces the base single handler. Here the handler named StrongName is turnBack, so
        /// start handlers and SetTransportParams land on it. idx is 1-based and is what Current
        /// holds while these settings are active.
        /// </summary>
        internal override void IncludeInternal(PrivaZaConfiguration cfg, uint idx, PrivaZaGlobalVariable current)
        {
            // Holds idx while the IP backup is active and 0 while the radio path is; the main
            // handler runs only at 0.
            var backupChannel = cfg.GlobalVariables.AddOnce(create_strong_name("BkpChannel"), TPackAlgorithm.Byte);

            var backupChannelHandler = new PrivaZaHandler
            {
                Name = create_strong_name("BackupChannel"),
                SwiftFuns =
                {
                    GlobalRwVariableExtensions.ElFunSet(Enums.GlobalVariable.TGlobalRWVariable.IpProtocolSenderId, m_backupDeviceId),
                    new PrivaZaFuncSetIpTransportParams { Ip = m_ipAddress, Port = m_port },
                    backupChannel.ElFunSet(idx),
                    new PrivaZaFuncTraceEvent{ Event = TEvent.Gps, Control = TControl.AddToReportAndPriorityTransmit}
                }
            };
            cfg.SwiftHandlersPool.Add(backupChannelHandler);

            // Runs only while these settings are current and the backup is not active.
            var mainChannelHandler = new PrivaZaHandler
            {
                Name = create_strong_name("MainChannel"),
                SwiftConditions =
                {
                    current.ElConEqual(idx),
                    backupChannel.ElConEqual(0u)
                },
                SwiftFuns =
                {
                    Settings.ElFunApply()
                }
            };
            // Radio parameters are added after the report settings. The backup start is appended
            // last, so every main run rearms it.
            Apply(mainChannelHandler);
            // Delay is (ReportPeriod - 1) * 1000 ms, e.g. 30 gives 29000 ms. A ReportDelivered
            // status stops this pending start.
            mainChannelHandler.SwiftFuns.Add(
                backupChannelHandler.ElFunStart((Settings.ReportPeriod - 1) * 1000)
            );
            
            cfg.SwiftHandlersPool.Add(mainChannelHandler);

            // Switches to the IP path every BackupTimer seconds while these settings are current.
            var bcTimeoutHandler = new PrivaZaHandler
            {
                Name = create_strong_name("Timer"),
                SwiftConditions =
                {
                    current.ElConEqual(idx),
                },
                SwiftFuns =
                {
                    backupChannelHandler.ElFunExecute(PrerequisiteToContinue.Any),
                }
            };
            cfg.SwiftHandlersPool.Add(bcTimeoutHandler);
            
            // Added after construction because it refers to the handler itself; each run arms the
            // next.
            bcTimeoutHandler.SwiftFuns.Add(
                bcTimeoutHandler.ElFunStart(m_backupTimer * 1000)
            );

            // Entry point named StrongName. It selects these settings, clears the backup flag,
            // runs the main path and starts the periodic timer.
            var turnBack = new PrivaZaHandler
            {
                Name = StrongName,
                SwiftFuns =
                {
                    current.ElFunSet(idx),
                    backupChannel.ElFunSet(0u),
                    mainChannelHandler.ElFunExecute(PrerequisiteToContinue.Any),
                    bcTimeoutHandler.ElFunStart(m_backupTimer * 1000)
                }
            };
            cfg.SwiftHandlersPool.Add(turnBack);
            
            // Each report sent while these settings are current reapplies the main path and clears
            // the backup flag.
            var reportSendingReason = new PrivaZaHandler
            {
                Name = create_strong_name("ReportSending"),
                SwiftConditions =
                {
                    new PrivaZaConditionReasonOfEvent
                    {
                        Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Reason = EventReason.ReportSending
                    },
                    current.ElConEqual(idx)
                },
                SwiftFuns =
                {
                    mainChannelHandler.ElFunExecute(PrerequisiteToContinue.Any),
                    backupChannel.ElFunSet(0u)
                }
            };
            cfg.RadioStatusBrdcstHandlers.Add(reportSendingReason);

            // Not limited to the current settings: any delivered report cancels the pending backup
            // start.
            var reportDeliveredReason = new PrivaZaHandler
            {
                Name = create_strong_name("ReportDelivered"),
                SwiftConditions =
                {
                    new PrivaZaConditionReasonOfEvent
                    {
                        Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Reason = EventReason.ReportDelivered
                    }
                },
                SwiftFuns =
                {
                    backupChannelHandler.ElFunStop()
                }
            };
            cfg.RadioStatusBrdcstHandlers.Add(reportDeliveredReason);

            // Stops the pending delayed start, then switches to IP at once.
            var dmrIcmpReason = new PrivaZaHandler
            {
                Name = create_strong_name("DmrIcmp"),
                SwiftConditions =
                {
                    new PrivaZaConditionReasonOfEvent
                    {
                        Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Reason = EventReason.DmrIcmp
                    },
                    current.ElConEqual(idx)
                },
                SwiftFuns =
                {
                    backupChannelHandler.ElFunStop(),
                    backupChannelHandler.ElFunExecute(PrerequisiteToContinue.Any)
                }
            };
            cfg.RadioStatusBrdcstHandlers.Add(dmrIcmpReason);
        }
    }
}
