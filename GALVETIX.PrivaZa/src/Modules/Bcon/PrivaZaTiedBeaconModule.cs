/*
 * Serializes as a TiedBeacon event module whose Condition selects the presence event that fires
 * it. On inclusion it builds a named handler, registers it with the tied-beacon core for that
 * event and adds it to the handler pool, then includes the action, starts it on the handler and
 * attaches conditions.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;


namespace GALVETIX.PrivaZa.Modules.Bcon
{
    [XmlType("TiedBeacon")]
    public class PrivaZaTiedBeaconModule : PrivaZaEventModule
    {
        public const string TiedBeacon = "TiedBeacon";

        public override string TypeName => TiedBeacon;

        private PresenceEvents m_event;

        [XmlAttribute]
        public PresenceEvents Condition
        {
            get => m_event;
            set
            {
                // Notification is raised only on an actual change, so assigning the same event
                // stays silent.
                if (m_event != value)
                {
                    m_event = value;
                    OnPropertyChanged("Condition");
                }
            }
        }


        /// <summary>
        /// Reads an older Event attribute, where Found maps to Assigned and Lost maps to
        /// Unassigned. Any other attribute name or value returns false and leaves Condition
        /// unchanged. The field is set directly, so no change notification fires.
        /// </summary>
        internal bool TryCompatibility(XmlAttribute eAttr)
        {
            if (eAttr.Name != "Event")
                return false;

            switch (eAttr.Value)
            {
                case "Assigned":
                case "Found":
                    m_event = PresenceEvents.Assigned;
                    return true;
                case "Unassigned":
                case "Lost":
                    m_event = PresenceEvents.Unassigned;
                    return true;
                default:
                    return false;
            }
        }


        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            var c = new PrivaZaHandler { Name = CresteStrongName("Handler") };

            switch (m_event)
            {
                case PresenceEvents.Unassigned:
                    PrivaZaTiedBeaconCoreModule.AddUnRegisteredHandler(cfg, c.Name);
                    break;
                case PresenceEvents.Assigned:
                    PrivaZaTiedBeaconCoreModule.AddRegisteredHandler(cfg, c.Name);
                    break;
                case PresenceEvents.Lost:
                    PrivaZaTiedBeaconCoreModule.AddLostHandler(cfg, c.Name);
                    break;
                // Any other enum value has no core registration and aborts inclusion.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            cfg.SwiftHandlersPool.Add(c);

            Action.IncludeInternal(cfg);
            Action.Start(c);
            IncludeConditions(cfg, c);

            return cfg;
        }
    }
}
