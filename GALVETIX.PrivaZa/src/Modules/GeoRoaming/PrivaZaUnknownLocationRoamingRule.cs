/*
 * Builds two fallback handlers for losing a known location: one fires on leaving all regions, the
 * other when beacons are lost. Each switches to the nowhere channel if that setting is used,
 * otherwise it releases the channel lock when a locker exists. Regular rules then register their
 * handlers so each fallback first executes the other source's rule handlers. Beacon rules go at
 * the front of the region-leaving handler, and region rules go into the beacon-lost handler at a
 * remembered index. IncludeInternal must run before any Register call, because the handler fields
 * are unset until then.
 */
using System;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Modules.Bcon;
using GALVETIX.PrivaZa.Modules.Ergonomic;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.GeoRoaming
{
    /// <summary>
    /// Класс, реализующий правило для ситуации вне обоих списков.
    /// </summary>
    public class PrivaZaUnknownLocationRoamingRule
    {
        private readonly GeoRoamingEventPriority m_eventPriority;
        private readonly ushort m_nowhereRadioZone;
        private readonly ushort m_nowhereRadioChannel;
        private readonly bool m_useSettingForNowhere;
        private PrivaZaHandler m_unkRegionHandler;
        private PrivaZaHandler m_unkBeaconHandler;
        /// <summary>
        /// Holds the function count after the two user-variable sets in the beacon-lost handler;
        /// region rules are inserted at this index.
        /// </summary>
        private int m_lastFunIdx = -1;

        public PrivaZaUnknownLocationRoamingRule(GeoRoamingEventPriority eventPriority, ushort nowhereRadioZone, ushort nowhereRadioChannel, bool useSettingForNowhere)
        {
            m_eventPriority = eventPriority;
            m_nowhereRadioZone = nowhereRadioZone;
            m_nowhereRadioChannel = nowhereRadioChannel;
            m_useSettingForNowhere = useSettingForNowhere;
        }

        internal void IncludeInternal(PrivaZaConfiguration cfg, PrivaZaRegionsCoreModule regionsCoreModule, PrivaZaBconModule beaconsCoreModule, 
            PrivaZaChannelLockerModule locker, Action<PrivaZaHandler, ushort, ushort> channelSetter)
        {
            // The region-leaving handler is built and registered first, then the beacon-lost
            // handler.
            m_unkRegionHandler = UnkRegionEventHandler(cfg, beaconsCoreModule, locker, channelSetter);
            regionsCoreModule.RegisterLeavingAllEvent(m_unkRegionHandler);

            m_unkBeaconHandler = UnkBeaconEventHandler(cfg, regionsCoreModule, locker, channelSetter);
            beaconsCoreModule.AddLostEvent(cfg, m_unkBeaconHandler);
        }

        private PrivaZaHandler UnkRegionEventHandler(PrivaZaConfiguration cfg, PrivaZaBconModule beaconsCoreModule, PrivaZaChannelLockerModule locker, Action<PrivaZaHandler, ushort, ushort> channelSetter)
        {
            var h = new PrivaZaHandler {Name = "GeoRoaming.UnknownLocationRoamingRule.unkRegionEventHandler"};

            // Unless regions have priority, this fallback applies only when no beacons are
            // present.
            if (m_eventPriority != GeoRoamingEventPriority.Regions)
                h.SwiftConditions.Add(beaconsCoreModule.ElConHasntBeacons());

            // With no nowhere channel and no locker, this handler performs no channel action.
            if (m_useSettingForNowhere)
                channelSetter(h, m_nowhereRadioZone, m_nowhereRadioChannel);
            else if (locker != null)
                h.SwiftFuns.Add(locker.IsActive.ElFunSet(false));
            
            cfg.SwiftHandlersPool.Add(h);

            return h;
        }

        private PrivaZaHandler UnkBeaconEventHandler(PrivaZaConfiguration cfg, PrivaZaRegionsCoreModule regionsCoreModule, PrivaZaChannelLockerModule locker, Action<PrivaZaHandler, ushort, ushort> channelSetter)
        {
            var h = new PrivaZaHandler {Name = "GeoRoaming.UnknownLocationRoamingRule.unkBeaconEventHandler"};

            // Unless beacons have priority, this fallback applies only when both the detected and
            // current region counters are 0.
            if (m_eventPriority != GeoRoamingEventPriority.Beacons)
            {
                h.SwiftConditions.Add(regionsCoreModule.DetectedRegion.ElConEqual(0));
                h.SwiftConditions.Add(regionsCoreModule.CurrentRegion.ElConEqual(0));
            }
            // Copies CurrentRegion into UserVariable1 and 65535 into UserVariable2 before any rule
            // handlers or channel actions.
            h.SwiftFuns.Add(TGlobalRWVariable.UserVariable1.ElFunSet(regionsCoreModule.CurrentRegion));
            h.SwiftFuns.Add(TGlobalRWVariable.UserVariable2.ElFunSet(65535));
            // Taken after the two sets, so inserted region rules run after them and before the
            // channel action.
            m_lastFunIdx = h.SwiftFuns.Count;

            if (m_useSettingForNowhere)
                channelSetter(h, m_nowhereRadioZone, m_nowhereRadioChannel);
            else if (locker != null)
                h.SwiftFuns.Add(locker.IsActive.ElFunSet(false));
            
            cfg.SwiftHandlersPool.Add(h);

            return h;
        }

        internal void RegisterRegionRule(PrivaZaHandler rule)
        {
            // Every insert uses the same index, so later rules land before earlier ones. With
            // rules A then B the order becomes set1, set2, B, A. Each entry is wrapped with the
            // HandlerHasNotExecuted prerequisite.
            m_unkBeaconHandler.SwiftFuns.Insert(m_lastFunIdx,
                rule.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
        }

        internal void RegisterBeaconRule(PrivaZaHandler rule)
        {
            // Inserting at 0 puts each new beacon rule before all earlier ones and ahead of this
            // handler's own channel action.
            m_unkRegionHandler.SwiftFuns.Insert(0,
                rule.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
        }

        private const string UnknownLocationRoamingRule = "UnknownLocationRoamingRule";

        /// <summary>
        /// Returns a fixed label rather than any of the rule's settings.
        /// </summary>
        public override string ToString()
        {
            return UnknownLocationRoamingRule;
        }
    }
}
