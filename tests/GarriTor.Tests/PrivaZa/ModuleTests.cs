using System;
using System.Linq;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Modules;
using GALVETIX.PrivaZa.Modules.BatteryCharge;
using GALVETIX.PrivaZa.Modules.Ergonomic;
using GALVETIX.PrivaZa.Modules.Ergonomic.Menu;
using GALVETIX.PrivaZa.Modules.GeoRoaming;
using GALVETIX.PrivaZa.Modules.Solutions;
using GALVETIX.PrivaZa.Modules.Telemetry;
using GALVETIX.PrivaZa.Modules.TimeLine;
using GALVETIX.PrivaZa.Modules.Transport;
using GALVETIX.PrivaZa.Modules.UserModule;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Geo;
using Xunit;

namespace GarriTor.Tests.PrivaZa
{
    public class ModuleTests
    {
        /// <summary>No value kind of the CAN logger is in the tree; the test brings one.</summary>
        public class GearValue : GALVETIX.PrivaZa.Modules.CanLogModule.Pv1.CanLogEnumerableValue
        {
            public override GALVETIX.PrivaZa.Modules.CanLogModule.Pv1.Enums.CanLogEventTypes CanLogEventType => GALVETIX.PrivaZa.Modules.CanLogModule.Pv1.Enums.CanLogEventTypes.ExtendedValue;
            public override string Tag => "GEAR";
        }

        static PrivaZaConfiguration WithRegions()
        {
            var cfg = new PrivaZaConfiguration();
            cfg.SwiftHandlersPool.Add(new PrivaZaHandler { Name = "UserH", SwiftFuns = { TGlobalRWVariable.UserVariable1.ElFunInc() } });
            cfg.RadialRegions.Add(new PrivaZaRadialRegion { Name = "Base", CenterPoint = new SwiftGeoPoint(55, 37), Radius = 0.5 });
            return cfg;
        }

        /// <summary>The short names of the pool handlers that the handler executes, in order.</summary>
        static string Executed(PrivaZaHandler h) => string.Join(",", h.SwiftFuns.OfType<GALVETIX.PrivaZa.Functions.PrivaZaFuncExecuteHandlerFromPool>()
            .Select(f => f.HandlerName.Substring(f.HandlerName.LastIndexOf('.') + 1)));

        static PrivaZaConfiguration CompileValid(PrivaZaConfiguration cfg)
        {
            var v = cfg.Validate();
            Assert.True(v.IsValidly, string.Join("; ", v.Errors()));
            Assert.NotEmpty(cfg.Render());
            return cfg.Compile();
        }

        [Fact]
        public void EveryEventModuleStartsItsTimeline()
        {
            var types = PrivaZaEventModule.GetModuleTypes().ToList();
            Assert.Equal(14, types.Count);
            foreach (var type in types)
            {
                var cfg = WithRegions();
                var ev = PrivaZaEventModule.Create(type, cfg, true);
                ev.Name = "E1";
                ev.IsEnabled = true;
                ev.Action.TimeSteps.Add(new PrivaZaActionStepModule { TimePoint = 2, Functions = { TGlobalRWVariable.UserVariable1.ElFunInc() } });
                ev.Conditions.Add(TGlobalVariable.UserVariable2.ElConLess(7u));
                var compiled = CompileValid(cfg);
                // The extra condition gets a pool handler of its own, tested through an aggregate one.
                Assert.Single(compiled.SwiftHandlersPool, h => h.Name.StartsWith(ev.StrongName + ".Condition0."));
                var step = ev.Action.TimeSteps[0].StrongName;
                Assert.True(compiled.SwiftHandlersPool.IndexOf(step) >= 0, type.Name);
                // Something the board runs on an event refers to the first step.
                var starters = compiled.SwiftHandlersPool.Concat(compiled.SwiftStartHandlers).Concat(compiled.SwiftAccelerometerHandlers)
                    .Concat(compiled.RadioStatusBrdcstHandlers).Concat(compiled.SwiftPhysicalUserInputHandlers).Concat(compiled.PrivaZaReceivedEventMsgHandlers)
                    .Concat(compiled.SwiftBconHandlers).Concat(compiled.SwiftReceivedDataHandlers)
                    .SelectMany(h => h.SwiftFuns).OfType<GALVETIX.PrivaZa.Functions.PrivaZaFuncHandlerRef>();
                Assert.Contains(starters, f => f.HandlerName == step);
                Assert.NotNull(compiled.GlobalVariables["TimeLine." + ev.StrongName + ".State"]);
            }
            // A disabled event adds nothing.
            var off = WithRegions();
            var e2 = PrivaZaEventModule.Create(typeof(PrivaZaStartOfDeviceEventModule), off, true);
            e2.Name = "Off";
            e2.Action.TimeSteps.Add(new PrivaZaActionStepModule { TimePoint = 1 });
            Assert.Single(off.Compile().SwiftHandlersPool);
        }

        [Fact]
        public void ConfigurationModulesExpandIntoHandlers()
        {
            var cases = new (string name, Action<PrivaZaConfiguration> add, Func<PrivaZaConfiguration, bool> check)[]
            {
                ("transport", cfg =>
                {
                    var t = PrivaZaTransportCoreModule.GetModule(cfg);
                    t.Settings.Add(new PrivaZaRadioTransportSettingsModule { Name = "R", Cai = 12, RadioId = 100, Port = 4001, IsDefault = true });
                    t.Settings.Add(new PrivaZaNetworkTransportSettingsModule { Name = "N", IpAddress = "10.0.0.5", Port = 4002 });
                    t.Settings.Add(new PrivaZaRadioBkpTransportSettingsModule { Name = "B", BackupIp = "10.0.0.6", BackupPort = 4003 });
                    cfg.SwiftHandlersPool["UserH"].SwiftFuns.Add(new PrivaZaFunSetTransportParams { TransportParams = "N" });
                }, c => c.SwiftHandlersPool["NetworkTransportSettings.N"] != null && c.SwiftStartHandlers.Any()),
                ("forwarder", cfg => cfg.Modules.Add(new PrivaZaDataForwarderModule { ForwardMode = true }), c => c.SwiftReceivedDataHandlers.Any()),
                ("receiver", cfg => cfg.Modules.Add(new PrivaZaReportReceiverModule { IsSaveEnabled = true, IsForwardToNetworkEnabled = true, IP = "10.0.0.9", Port = 5000 }),
                    c => c.PrivaZaReceivedEventMsgHandlers.Any() || c.SwiftReceivedDataHandlers.Any()),
                ("battery", cfg => { cfg.Modules.Add(new PrivaZaBatteryChargeEventModule()); cfg.Modules.Add(new PrivaZaBatteryChargeReportModule()); },
                    c => c.RadioStatusBrdcstHandlers.Any(h => h.Name == PrivaZaBatteryChargeReportModule.BatteryStateMsgToReportHandler)),
                ("pui locker", cfg => { cfg.Modules.Add(new PrivaZaPuiLockerModule()); cfg.SwiftHandlersPool["UserH"].SwiftFuns.Add(new PrivaZaExtFuncLockPui { IsActive = true }); },
                    c => c.SwiftPhysicalUserInputHandlers.Count == 1 && c.GlobalVariables["PuiLocker.IsActive"] != null),
                ("selector locker", cfg => cfg.Modules.Add(new PrivaZaChannelSelectorLockerModule()), c => c.SwiftPhysicalUserInputHandlers.Any()),
                ("menu", cfg =>
                {
                    var um = (PrivaZaUserModule)PrivaZaEventModule.Create(typeof(PrivaZaUserModule), cfg, true);
                    um.Name = "Job"; um.IsEnabled = true;
                    um.Action.TimeSteps.Add(new PrivaZaActionStepModule { TimePoint = 1 });
                    var menu = new PrivaZaMenuCoreModule { IsEnabled = true };
                    menu.Header.Text = "Tools";
                    menu.Header.Items.Add(new PrivaZaMenuItemModule { Text = "Start", Id = 11, ModuleName = um.StrongName, StartModule = true });
                    cfg.Modules.Add(menu);
                }, c => c.SwiftPhysicalUserInputHandlers.Count == 2 && c.SwiftStartHandlers.Any()),
                ("georoaming", cfg =>
                {
                    var g = new PrivaZaGeoRoamingModule { Enabled = true, LockChannelSelector = true, UseSettingForNowhere = true, NowhereRadioChannel = 3 };
                    cfg.Modules.Add(g);
                    g.RoamingRules.Add(new PrivaZaGeoRoamingRule { Region = "Base", RadioZone = 1, RadioChannel = 2 });
                    var byBeacon = new PrivaZaGeoRoamingRule { RadioZone = 1, RadioChannel = 5 };
                    byBeacon.Beacons.MajorMinValue = 10; byBeacon.Beacons.MajorMaxValue = 10; byBeacon.Beacons.MinorMinValue = 1; byBeacon.Beacons.MinorMaxValue = 1;
                    g.RoamingRules.Add(byBeacon);
                }, c => c.SwiftHandlersPool["RegionsCore.Entering.Base"] != null && c.SwiftBconHandlers.Any() && c.GlobalVariables["ChannelLocker.IsActive"] != null),
                ("dt200", cfg => cfg.Modules.Add(new SwiftDt200TestModule { Master = true, TestRadio = true, TestLan = true, TestSerial = true, Ip = "10.0.0.7", RadioId = 5 }),
                    // The retry handler started at start-up runs the master's first send, and received
                    // data is checked for the test string before a missing one is reported.
                    c => Executed(c.SwiftHandlersPool.Single(h => h.Name.EndsWith(".waitRadio"))) == "Master"
                        && Executed(c.SwiftReceivedDataHandlers.First()) == "radioCount,checkString,checkData"),
                ("neon", cfg =>
                {
                    cfg.GlobalVariables.Add(new PrivaZaGlobalVariable { Name = "Tid" });
                    cfg.Modules.Add(new PrivaZaNeonConfigurationModule { StatusRequestHandler = "UserH", LastTransactionId = "Tid" });
                }, c => c.SwiftHandlersPool["Neon.StatusRequest"] != null),
                ("telemetry", cfg => { cfg.Modules.Add(new PrivaZaTelemetryReplyModule()); cfg.Modules.Add(new PrivaZaTelemetryReportModule()); },
                    c => c.SwiftHandlersPool["Telemetry.GetRequest"] != null && c.SwiftReceivedDataHandlers.Any()),
            };
            foreach (var (name, add, check) in cases)
            {
                var cfg = WithRegions();
                add(cfg);
                Assert.True(check(CompileValid(cfg)), name);
            }

            // The CAN logger's value kinds come from its caller, who names them to the script's XML.
            var log = WithRegions();
            var can = new GALVETIX.PrivaZa.Modules.CanLogModule.Pv1.CanLogP1Module { Debug = true };
            can.UsedValues.Add(new GearValue());
            can.UsedValues.Add(new GearValue { Trigger = GALVETIX.PrivaZa.Modules.CanLogModule.Pv1.SendTrigger.ByMainTimer });
            log.Modules.Add(can);
            PrivaZaConfiguration.SetXmlTypes(typeof(GearValue));
            var compiledLog = CompileValid(log);
            Assert.Equal(4, compiledLog.SwiftHandlersPool["CanLog.Parser"].SwiftFuns.Count);
            Assert.NotNull(compiledLog.SwiftHandlersPool["CanLog.Timer"]);
            var values = Assert.IsType<PrivaZaGlobalMemoryArray>(compiledLog.GlobalVariables["CanLogValues"]);
            Assert.Equal(2, values.Lenth);
            Assert.Equal(GALVETIX.PrivaZa.Enums.TPackAlgorithm.BeUInt32, values.VariableType);
            // A value that is not sent is still read, and the other values are still logged.
            can.UsedValues.Add(new GearValue { Trigger = GALVETIX.PrivaZa.Modules.CanLogModule.Pv1.SendTrigger.DoNotSend });
            Assert.Equal(6, CompileValid(log).SwiftHandlersPool["CanLog.Parser"]?.SwiftFuns.Count);
        }

        [Fact]
        public void SafetyModulesWithDebugOutputCompileAfterANoMovementOne()
        {
            // The no-movement module's debug handler has no name; the shared debug handlers added after it are still found once.
            var cfg = WithRegions();
            foreach (var type in new[] { typeof(GALVETIX.PrivaZa.Modules.Safety.PrivaZaNomovementModule), typeof(GALVETIX.PrivaZa.Modules.Safety.PrivaZaRolloverdetectModule),
                typeof(GALVETIX.PrivaZa.Modules.Safety.PrivaZaMandownModule), typeof(GALVETIX.PrivaZa.Modules.Safety.PrivaZaMandownModule) })
            {
                var ev = PrivaZaEventModule.Create(type, cfg, true);
                ev.Name = "S" + cfg.Events.Count;
                ev.IsEnabled = true;
                ((GALVETIX.PrivaZa.Functions.TreceEventFunctions.IEnableDebugOutput)ev).EnableDebugOutput = true;
                ev.Action.TimeSteps.Add(new PrivaZaActionStepModule { TimePoint = 1 });
            }
            var compiled = CompileValid(cfg);
            Assert.Single(compiled.SwiftAccelerometerHandlers, h => h.Name == "Rolloverdetect.Debug");
            Assert.Single(compiled.SwiftAccelerometerHandlers, h => h.Name == "Mandown.Debug");
        }

        [Fact]
        public void TimelineChainsStepsWithStateAndStopHandler()
        {
            var cfg = new PrivaZaConfiguration();
            var ev = PrivaZaEventModule.Create(typeof(PrivaZaUserModule), cfg, true);
            ev.Name = "Seq";
            ev.IsEnabled = true;
            var tone = new GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSendTone { Tone = GALVETIX.PrivaZa.Enums.ToneIdentifiers.RepeatingRingStyleTone1 };
            ev.Action.TimeSteps.Add(new PrivaZaActionStepModule { TimePoint = 2, Functions = { tone } });
            ev.Action.TimeSteps.Add(new PrivaZaActionStepModule { TimePoint = 5, Functions = { TGlobalRWVariable.UserVariable1.ElFunInc() } });
            ev.Action.TimeSteps.Add(new PrivaZaRestartStepModule());
            Assert.Equal("TimeStep.TimeLine.PrivaZaUserModule.Seq.Step3", ev.Action.TimeSteps[2].StrongName);

            var c = cfg.Compile();
            var step1 = c.SwiftHandlersPool["TimeStep.TimeLine.PrivaZaUserModule.Seq.Step1"];
            // Step 1 sets the state and starts step 2 after its time point (2 s).
            var next = step1.SwiftFuns.OfType<GALVETIX.PrivaZa.Functions.PrivaZaFuncOverridingDefferedExecutionHandlerFromPool>().Single();
            Assert.Equal("TimeStep.TimeLine.PrivaZaUserModule.Seq.Step2", next.HandlerName);
            Assert.Equal(2000u, next.MilisecondsDelay.ParamValue);
            // The continuous tone of step 1 is stopped when step 2 starts, and by the stop handler.
            var step2 = c.SwiftHandlersPool["TimeStep.TimeLine.PrivaZaUserModule.Seq.Step2"];
            Assert.Equal(GALVETIX.PrivaZa.Enums.ToneControls.Stop, step2.SwiftFuns.OfType<GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSendTone>().Single().ToneControl);
            var stop = c.SwiftHandlersPool["TimeLine.PrivaZaUserModule.Seq.StopHandler"];
            Assert.Equal(3, stop.SwiftFuns.OfType<GALVETIX.PrivaZa.Functions.PrivaZaFuncCancelingDefferedExecutionHandlerFromPool>().Count());
            Assert.Contains(stop.SwiftFuns, f => f is GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSendTone);
            // The entry point runs only while the timeline is idle (state 0).
            var entry = c.SwiftHandlersPool["PrivaZaUserModule.Seq.Handler"];
            Assert.Equal("TimeLine.PrivaZaUserModule.Seq.State", ((GALVETIX.PrivaZa.Conditions.LogicalConditions.PrivaZaConditionGlobalLogical)entry.SwiftConditions[0]).FirstOperand.ExtVariable);
            Assert.NotEmpty(cfg.Render());

            // Without a restart step the last step starts the final one, which the stop handler cancels too.
            ev.Action.TimeSteps.RemoveAt(2);
            stop = cfg.Compile().SwiftHandlersPool["TimeLine.PrivaZaUserModule.Seq.StopHandler"];
            Assert.Contains(stop.SwiftFuns, f => f is GALVETIX.PrivaZa.Functions.PrivaZaFuncCancelingDefferedExecutionHandlerFromPool x
                && x.HandlerName == "TimeStep.TimeLine.PrivaZaUserModule.Seq.Step3");

            // A timeline with no step cannot be started.
            var empty = new PrivaZaConfiguration();
            var e2 = PrivaZaEventModule.Create(typeof(PrivaZaStartOfDeviceEventModule), empty, true);
            e2.Name = "Empty";
            e2.IsEnabled = true;
            Assert.Throws<GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions.InvalidPropertyRenderException>(() => empty.Render());
        }
    }
}
