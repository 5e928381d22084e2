using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Conditions.RegionConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Functions.PackDataFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.Core
{
    /// <summary>
    /// Keeps the radio's current zone and channel in two global variables, updated on the
    /// channel-changed status broadcast (zone in EventParam1, channel in EventParam2), and runs the
    /// handlers registered for a channel change.
    /// </summary>
    public static class ChannelStateCore
    {
        public const string ChannelState = "ChannelState";
        static readonly string s_zoneName = ChannelState + ".Zone";
        static readonly string s_channelName = ChannelState + ".Channel";

        static void Initialize(PrivaZaConfiguration cfg)
        {
            if (cfg.GlobalVariables.Contains(s_zoneName)) return;
            var zone = cfg.GlobalVariables.AddOnce(s_zoneName, TPackAlgorithm.BeUInt16);
            var channel = cfg.GlobalVariables.AddOnce(s_channelName, TPackAlgorithm.BeUInt16);
            var h = cfg.RadioStatusBrdcstHandlers.GetGlobalHandler(EventReason.ChannelChanged);
            h.SwiftFuns.Add(zone.ElFunSet(TGlobalVariable.EventParam1));
            h.SwiftFuns.Add(channel.ElFunSet(TGlobalVariable.EventParam2));
        }

        public static PrivaZaGlobalVariable GetZoneGlobalVariable(PrivaZaConfiguration cfg)
        {
            Initialize(cfg);
            return cfg.GlobalVariables[s_zoneName];
        }

        public static PrivaZaGlobalVariable GetChannelGlobalVariable(PrivaZaConfiguration cfg)
        {
            Initialize(cfg);
            return cfg.GlobalVariables[s_channelName];
        }

        /// <summary>Runs the pool handler after each channel change, once the variables are updated.</summary>
        public static void RegisterEvent(PrivaZaConfiguration cfg, PrivaZaHandler handler)
        {
            Initialize(cfg);
            if (cfg.SwiftHandlersPool.IndexOf(handler.Name) == -1)
                cfg.SwiftHandlersPool.Add(handler);
            cfg.RadioStatusBrdcstHandlers.Add(handler.ElFunExecute(), EventReason.ChannelChanged);
        }
    }
}

namespace GALVETIX.PrivaZa.Modules.Ergonomic
{
    using GALVETIX.PrivaZa.Modules.Core;

    /// <summary>
    /// Radio buttons: a handler of the user-input event per button and state runs the pool handler
    /// of that button. The button is in PuiID, its state in EventParam1.
    /// </summary>
    [XmlType("ButtonsCore")]
    public class PrivaZaButtonsCoreModule : PrivaZaConfigurationModule
    {
        public const string ButtonsCore = "ButtonsCore";

        public override string TypeName { get { return ButtonsCore; } }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            return cfg;
        }

        /// <summary>Adds (or returns) the pool handler named <paramref name="name"/> run when the button reaches the state.</summary>
        internal static PrivaZaHandler AddButtonHandler(PrivaZaConfiguration cfg, ButtonControlOpcode button, PuiStates state, string name)
        {
            var handler = cfg.SwiftHandlersPool[name];
            if (handler == null)
            {
                handler = new PrivaZaHandler { Name = name };
                cfg.SwiftHandlersPool.Add(handler);
            }
            cfg.SwiftPhysicalUserInputHandlers.Add(new PrivaZaHandler
            {
                Name = ButtonsCore + "." + button + "." + state,
                SwiftConditions =
                {
                    TGlobalVariable.PuiID.ElConEqual((uint)button),
                    TGlobalVariable.EventParam1.ElConEqual((uint)state),
                },
                SwiftFuns = { handler.ElFunExecute() },
            });
            return handler;
        }

        /// <summary>The locker runs first on every user input, so it can void the button before the others see it.</summary>
        internal static void AttachPuiLocker(PrivaZaConfiguration cfg, PrivaZaHandler lockerHandler)
        {
            cfg.SwiftPhysicalUserInputHandlers.Insert(0, new PrivaZaHandler
            {
                Name = ButtonsCore + ".PuiLocker",
                SwiftFuns = { lockerHandler.ElFunExecute() },
            });
        }
    }

    /// <summary>
    /// Holds the radio on a channel: while IsActive is set, a channel change that leaves
    /// LockedZone/LockedChannel switches the radio back.
    /// </summary>
    [XmlType("ChannelLocker")]
    public class PrivaZaChannelLockerModule : PrivaZaConfigurationModule
    {
        public const string ChannelLocker = "ChannelLocker";

        public override string TypeName { get { return ChannelLocker; } }

        internal PrivaZaGlobalVariable IsActive { get; private set; }
        internal PrivaZaGlobalVariable LockedZone { get; private set; }
        internal PrivaZaGlobalVariable LockedChannel { get; private set; }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            if (IsActive != null) return cfg;
            IsActive = cfg.GlobalVariables.AddOnce(CreateStrongName("IsActive"), TPackAlgorithm.Byte);
            LockedZone = cfg.GlobalVariables.AddOnce(CreateStrongName("LockedZone"), TPackAlgorithm.BeUInt16);
            LockedChannel = cfg.GlobalVariables.AddOnce(CreateStrongName("LockedChannel"), TPackAlgorithm.BeUInt16);

            var zone = ChannelStateCore.GetZoneGlobalVariable(cfg);
            var channel = ChannelStateCore.GetChannelGlobalVariable(cfg);

            // Restores the locked channel: the set-channel function takes its numbers from registers.
            var restore = new PrivaZaHandler
            {
                Name = CreateStrongName("Restore"),
                SwiftConditions = { IsActive.ElConEqual(true) },
                SwiftFuns =
                {
                    LockedZone.ElFunGet(TGlobalRWVariable.UserVariable5),
                    LockedChannel.ElFunGet(TGlobalRWVariable.UserVariable6),
                    new PrivaZaFuncSetChannelFromRegisters { Zone = TGlobalVariable.UserVariable5, Channel = TGlobalVariable.UserVariable6 },
                },
            };
            cfg.SwiftHandlersPool.Add(restore);

            var check = new PrivaZaHandler { Name = CreateStrongName("Check"), SwiftConditions = { IsActive.ElConEqual(true) } };
            // Either number differs: two one-condition handlers run the restore.
            var zoneDiffers = new PrivaZaHandler
            {
                Name = CreateStrongName("ZoneDiffers"),
                SwiftConditions = { new PrivaZaConditionGlobalLogical { FirstOperand = zone, Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.NotEqual, SecondOperand = LockedZone } },
                SwiftFuns = { restore.ElFunExecute() },
            };
            var channelDiffers = new PrivaZaHandler
            {
                Name = CreateStrongName("ChannelDiffers"),
                SwiftConditions = { new PrivaZaConditionGlobalLogical { FirstOperand = channel, Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.NotEqual, SecondOperand = LockedChannel } },
                SwiftFuns = { restore.ElFunExecute() },
            };
            cfg.SwiftHandlersPool.Add(zoneDiffers);
            cfg.SwiftHandlersPool.Add(channelDiffers);
            check.SwiftFuns.Add(zoneDiffers.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
            check.SwiftFuns.Add(channelDiffers.ElFunExecute());
            ChannelStateCore.RegisterEvent(cfg, check);
            return cfg;
        }

        /// <summary>The locker of the configuration, added and included on first use.</summary>
        internal static PrivaZaChannelLockerModule GetIncludedInstance(PrivaZaConfiguration cfg)
        {
            if (!cfg.Modules.Contains(ChannelLocker))
                cfg.Modules.Add(new PrivaZaChannelLockerModule());
            var module = (PrivaZaChannelLockerModule)cfg.Modules[ChannelLocker];
            module.IncludeInternal(cfg);
            return module;
        }
    }
}

namespace GALVETIX.PrivaZa.Functions.Mototrbo
{
    using GALVETIX.PrivaZa.Enums.GlobalVariable;

    /// <summary>Switches the radio to the zone and channel held in two registers.</summary>
    [XmlType("Radio_SetChannelFromRegisters")]
    public class PrivaZaFuncSetChannelFromRegisters : PrivaZaFunction
    {
        public PrivaZaFuncSetChannelFromRegisters() : base(SwiftFunID.SetChannel) { }

        [XmlAttribute] public TGlobalVariable Zone { get; set; }
        [XmlAttribute] public TGlobalVariable Channel { get; set; }

        public override void RenderParameters(System.IO.Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | (1 << 5)));
            stream.WriteByte((byte)Zone);
            stream.WriteByte((byte)Channel);
        }
    }
}

namespace GALVETIX.PrivaZa.Modules.GeoRoaming
{
    /// <summary>
    /// Tracks which region the radio is in. Every period a check handler finds the first region
    /// (1-based over radial, then polygonal regions) that holds the GPS position, in
    /// DetectedRegion (0 = none); when that differs from CurrentRegion, CurrentRegion follows and
    /// the entering (or leaving-all) handlers run.
    /// </summary>
    [XmlType("RegionsCore")]
    public class PrivaZaRegionsCoreModule : PrivaZaConfigurationModule
    {
        public const string RegionsCore = "RegionsCore";
        public const uint CheckPeriodMs = 5000;

        PrivaZaHandler m_enteringAny;
        PrivaZaHandler m_leavingAll;
        readonly Dictionary<string, PrivaZaHandler> m_entering = new Dictionary<string, PrivaZaHandler>();

        public override string TypeName { get { return RegionsCore; } }

        internal PrivaZaGlobalVariable DetectedRegion { get; private set; }
        internal PrivaZaGlobalVariable CurrentRegion { get; private set; }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            if (DetectedRegion != null) return cfg;
            DetectedRegion = cfg.GlobalVariables.AddOnce(CreateStrongName("Detected"), TPackAlgorithm.BeUInt16);
            CurrentRegion = cfg.GlobalVariables.AddOnce(CreateStrongName("Current"), TPackAlgorithm.BeUInt16);

            m_enteringAny = new PrivaZaHandler { Name = CreateStrongName("EnteringAny") };
            m_leavingAll = new PrivaZaHandler { Name = CreateStrongName("LeavingAll") };
            cfg.SwiftHandlersPool.Add(m_enteringAny);
            cfg.SwiftHandlersPool.Add(m_leavingAll);

            var check = new PrivaZaHandler { Name = CreateStrongName("Check") };
            cfg.SwiftHandlersPool.Add(check);
            check.SwiftFuns.Add(DetectedRegion.ElFunSet(0));
            var index = 0u;
            foreach (var region in cfg.Regions.ToList())
            {
                index++;
                PrivaZaCondition inside = cfg.RadialRegions.Any(r => r.Name == region.Name)
                    ? (PrivaZaCondition)new PrivaZaConditionInRadius { Region = region.Name }
                    : new PrivaZaConditionInPolygon { Region = region.Name };
                var test = new PrivaZaHandler
                {
                    Name = CreateStrongName("In." + region.Name),
                    SwiftConditions = { inside },
                    SwiftFuns = { DetectedRegion.ElFunSet(index) },
                };
                cfg.SwiftHandlersPool.Add(test);
                // The first region that holds the position wins.
                check.SwiftFuns.Add(test.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
            }

            var changed = new PrivaZaHandler
            {
                Name = CreateStrongName("Changed"),
                SwiftConditions = { new PrivaZaConditionGlobalLogical { FirstOperand = DetectedRegion, Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.NotEqual, SecondOperand = CurrentRegion } },
                SwiftFuns = { CurrentRegion.ElFunSet(DetectedRegion) },
            };
            cfg.SwiftHandlersPool.Add(changed);
            var entered = new PrivaZaHandler
            {
                Name = CreateStrongName("Entered"),
                SwiftConditions = { CurrentRegion.ElConNotEqual(0) },
                SwiftFuns = { m_enteringAny.ElFunExecute() },
            };
            var left = new PrivaZaHandler
            {
                Name = CreateStrongName("Left"),
                SwiftConditions = { CurrentRegion.ElConEqual(0) },
                SwiftFuns = { m_leavingAll.ElFunExecute() },
            };
            cfg.SwiftHandlersPool.Add(entered);
            cfg.SwiftHandlersPool.Add(left);
            changed.SwiftFuns.Add(entered.ElFunExecute());
            changed.SwiftFuns.Add(left.ElFunExecute());
            m_checkChanged = changed;

            check.SwiftFuns.Add(changed.ElFunExecute());
            check.SwiftFuns.Add(check.ElFunRestart(CheckPeriodMs));
            cfg.SwiftStartHandlers.Add(check.ElFunStart(CheckPeriodMs));
            return cfg;
        }

        PrivaZaHandler m_checkChanged;

        /// <summary>Runs the handler when the radio enters the named region.</summary>
        internal void RegisterEnteringEvent(PrivaZaConfiguration cfg, string region, PrivaZaHandler handler)
        {
            PrivaZaHandler entering;
            if (!m_entering.TryGetValue(region, out entering))
            {
                var index = cfg.Regions.ToList().FindIndex(r => r.Name == region) + 1;
                entering = new PrivaZaHandler
                {
                    Name = CreateStrongName("Entering." + region),
                    SwiftConditions = { CurrentRegion.ElConEqual((uint)index) },
                };
                cfg.SwiftHandlersPool.Add(entering);
                m_checkChanged.SwiftFuns.Add(entering.ElFunExecute());
                m_entering.Add(region, entering);
            }
            entering.SwiftFuns.Add(handler.ElFunExecute());
        }

        internal void RegisterEnteringAnyEvent(PrivaZaHandler handler)
        {
            m_enteringAny.SwiftFuns.Add(handler.ElFunExecute());
        }

        internal void RegisterLeavingAllEvent(PrivaZaHandler handler)
        {
            m_leavingAll.SwiftFuns.Add(handler.ElFunExecute());
        }

        internal PrivaZaCondition ElConOutsideAllRegionsDetected()
        {
            return DetectedRegion.ElConEqual(0);
        }

        public static bool CheckInstance(PrivaZaConfiguration cfg)
        {
            return cfg.Modules.Contains(RegionsCore);
        }

        public static PrivaZaRegionsCoreModule GetInstance(PrivaZaConfiguration cfg)
        {
            return (PrivaZaRegionsCoreModule)cfg.Modules[RegionsCore];
        }
    }
}

namespace GALVETIX.PrivaZa.Modules.Bcon
{
    /// <summary>
    /// iBeacon tracking. On each beacon event the board puts the nearest beacon in the received
    /// data (major and minor as big-endian 16 bits, then the RSSI byte; RSSI 0 = no beacon). The
    /// values are kept in three global variables; a change of beacon and the loss of all beacons
    /// run the registered handlers.
    /// </summary>
    [XmlType("iBeacon")]
    public class PrivaZaBconModule : PrivaZaConfigurationModule
    {
        public const string iBeacon = "iBeacon";
        public static readonly string BeaconMajorVariableName = iBeacon + ".Major";
        public static readonly string BeaconMinorVariableName = iBeacon + ".Minor";
        public static readonly string BeaconRssiName = iBeacon + ".Rssi";

        PrivaZaHandler m_changed;
        PrivaZaHandler m_lost;

        public override string TypeName { get { return iBeacon; } }

        internal PrivaZaGlobalVariable BeaconMajor { get; private set; }
        internal PrivaZaGlobalVariable BeaconMinor { get; private set; }
        internal PrivaZaGlobalVariable BeaconRssi { get; private set; }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            if (BeaconMajor != null) return cfg;
            BeaconMajor = cfg.GlobalVariables.AddOnce(BeaconMajorVariableName, TPackAlgorithm.BeUInt16);
            BeaconMinor = cfg.GlobalVariables.AddOnce(BeaconMinorVariableName, TPackAlgorithm.BeUInt16);
            BeaconRssi = cfg.GlobalVariables.AddOnce(BeaconRssiName, TPackAlgorithm.Byte);

            m_changed = new PrivaZaHandler { Name = CreateStrongName("Changed"), SwiftConditions = { BeaconRssi.ElConGreater(0u) } };
            m_lost = new PrivaZaHandler { Name = CreateStrongName("Lost"), SwiftConditions = { BeaconRssi.ElConEqual(0u) } };
            var majorDiffers = new PrivaZaHandler { Name = CreateStrongName("MajorDiffers"), SwiftConditions = { BeaconMajor.ElConNotEqual(TGlobalVariable.UserVariable1) } };
            var minorDiffers = new PrivaZaHandler { Name = CreateStrongName("MinorDiffers"), SwiftConditions = { BeaconMinor.ElConNotEqual(TGlobalVariable.UserVariable2) } };
            var wasSeen = new PrivaZaHandler { Name = CreateStrongName("WasSeen"), SwiftConditions = { BeaconRssi.ElConGreater(0u) } };
            foreach (var h in new[] { m_changed, m_lost, majorDiffers, minorDiffers, wasSeen })
                cfg.SwiftHandlersPool.Add(h);

            cfg.SwiftBconHandlers.Add(new PrivaZaHandler
            {
                Name = CreateStrongName("Event"),
                SwiftFuns =
                {
                    new PrivaZaFuncValueFromRxData { Variable = TGlobalVariable.UserVariable1, Algorithm = TPackAlgorithm.BeUInt16, BufOffset = 0 },
                    new PrivaZaFuncValueFromRxData { Variable = TGlobalVariable.UserVariable2, Algorithm = TPackAlgorithm.BeUInt16, BufOffset = 2 },
                    new PrivaZaFuncValueFromRxData { Variable = TGlobalVariable.UserVariable3, Algorithm = TPackAlgorithm.Byte, BufOffset = 4 },
                    // Lost: there was a beacon and now there is none.
                    wasSeen.ElFunExecute(),
                    majorDiffers.ElFunExecute(),
                    minorDiffers.ElFunExecute(),
                    BeaconMajor.ElFunSet(TGlobalVariable.UserVariable1),
                    BeaconMinor.ElFunSet(TGlobalVariable.UserVariable2),
                    BeaconRssi.ElFunSet(TGlobalVariable.UserVariable3),
                },
            });
            // The flags of the checks are read after the values are stored.
            wasSeen.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunSet(TGlobalVariable.UserVariable3));
            majorDiffers.SwiftFuns.Add(new PrivaZaFuncDefferedExecuteHandlerFromPool { HandlerName = m_changed.Name, MilisecondsDelay = 1 });
            minorDiffers.SwiftFuns.Add(new PrivaZaFuncDefferedExecuteHandlerFromPool { HandlerName = m_changed.Name, MilisecondsDelay = 1 });
            wasSeen.SwiftFuns.Add(new PrivaZaFuncDefferedExecuteHandlerFromPool { HandlerName = m_lost.Name, MilisecondsDelay = 1 });
            return cfg;
        }

        internal PrivaZaCondition ElConHasBeacons()
        {
            return BeaconRssi.ElConGreater(0u);
        }

        internal PrivaZaCondition ElConHasntBeacons()
        {
            return BeaconRssi.ElConEqual(0u);
        }

        internal void AddChangeEvent(PrivaZaConfiguration cfg, PrivaZaHandler handler)
        {
            IncludeInternal(cfg);
            m_changed.SwiftFuns.Add(handler.ElFunExecute());
        }

        internal void AddChangeEvent(PrivaZaConfiguration cfg, PrivaZaFunction function)
        {
            IncludeInternal(cfg);
            m_changed.SwiftFuns.Add(function);
        }

        internal void AddLostEvent(PrivaZaConfiguration cfg, PrivaZaHandler handler)
        {
            IncludeInternal(cfg);
            m_lost.SwiftFuns.Add(handler.ElFunExecute());
        }

        public static bool CheckInstance(PrivaZaConfiguration cfg)
        {
            return cfg.Modules.Contains(iBeacon);
        }

        public static PrivaZaBconModule GetInstance(PrivaZaConfiguration cfg)
        {
            return (PrivaZaBconModule)cfg.Modules[iBeacon];
        }
    }

    /// <summary>
    /// The beacon tied to the radio: the board reports its presence on the beacon event with the
    /// <see cref="PresenceEvents"/> value in EventParam1; each registered pool handler runs on its event.
    /// </summary>
    [XmlType("TiedBeaconCore")]
    public class PrivaZaTiedBeaconCoreModule : PrivaZaConfigurationModule
    {
        public const string TiedBeaconCore = "TiedBeaconCore";

        public override string TypeName { get { return TiedBeaconCore; } }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            return cfg;
        }

        static void Add(PrivaZaConfiguration cfg, PresenceEvents presence, string handlerName)
        {
            cfg.SwiftBconHandlers.Add(new PrivaZaHandler
            {
                Name = TiedBeaconCore + "." + presence + "." + handlerName,
                SwiftConditions = { TGlobalVariable.EventParam1.ElConEqual((uint)presence) },
                SwiftFuns = { new PrivaZaFuncExecuteHandlerFromPool { HandlerName = handlerName } },
            });
        }

        internal static void AddRegisteredHandler(PrivaZaConfiguration cfg, string handlerName)
        {
            Add(cfg, PresenceEvents.Assigned, handlerName);
        }

        internal static void AddUnRegisteredHandler(PrivaZaConfiguration cfg, string handlerName)
        {
            Add(cfg, PresenceEvents.Unassigned, handlerName);
        }

        internal static void AddLostHandler(PrivaZaConfiguration cfg, string handlerName)
        {
            Add(cfg, PresenceEvents.Lost, handlerName);
        }
    }
}
