using System;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.Transport
{
    /// <summary>
    /// Each matching Wi-Fi status broadcast schedules the action's timer handler GuardInterval
    /// seconds later.
    /// </summary>
    [XmlType("WiFiStatus")]
    public class PrivaZaWiFiStatusModule : PrivaZaEventModule
    {
        private WifiStatus m_wifiStatus;

        public const string WiFiStatus = "WiFiStatus";
        [XmlIgnore]
        public override string TypeName => WiFiStatus;

        /// <summary>
        /// Seconds on the XML attribute, stored in milliseconds: 30 is stored as 30000. The setter
        /// caps storage at 65535000, so the getter's ushort cast cannot overflow.
        /// </summary>
        [XmlAttribute]
        public ushort GuardInterval
        {
            get { return (ushort) (m_guardInterval/1000); }
            set
            {
                if (m_guardInterval != value*1000)
                {
                    m_guardInterval = (uint) (value*1000);
                    OnPropertyChanged();
                }
            }
        }

        public WifiStatus WifiStatus
        {
            get { return m_wifiStatus; }
            set
            {
                if (m_wifiStatus != value)
                {
                    m_wifiStatus = value; 
                    OnPropertyChanged();
                }
            }
        }

        private uint m_guardInterval = 30*1000;
        
        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            if (cfg == null)
                throw new ArgumentNullException(nameof(cfg));

            // Action is rendered first; the timer handler then starts it and carries the module's
            // conditions.
            Action.IncludeInternal(cfg);

            var handlTimerHandler = new PrivaZaHandler {Name = CresteStrongName("TimerHandler")};
            cfg.SwiftHandlersPool.Add(handlTimerHandler);
            Action.Start(handlTimerHandler);

            IncludeConditions(cfg, handlTimerHandler);


            // The broadcast is always compared with Connected. Disconnected uses NotEqual, so any
            // status other than Connected counts as disconnected.
            var wifiControlHandler = new PrivaZaConditionWifiStatusBrdcst {Status = WifiStatus.Connected};
            switch (m_wifiStatus)
            {
                case WifiStatus.Connected:
                    wifiControlHandler.Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal;
                    break;
                case WifiStatus.Disconnected:
                    wifiControlHandler.Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.NotEqual;
                    break;
                default:
                    // Any other WifiStatus value fails rendering.
                    throw new ArgumentOutOfRangeException();
            }

            var hConnectedHandler = new PrivaZaHandler
            {
                Name = CresteStrongName("ConnectedHandler"),
                SwiftConditions =
                {
                    wifiControlHandler
                },
                SwiftFuns =
                {
                    new PrivaZaFuncOverridingDefferedExecutionHandlerFromPool
                    {
                        HandlerName = handlTimerHandler.Name,
                        MilisecondsDelay = m_guardInterval
                    }
                }
            };
            cfg.RadioStatusBrdcstHandlers.Add(hConnectedHandler);
            return cfg;
        }
    }
}
