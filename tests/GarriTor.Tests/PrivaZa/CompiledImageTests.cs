using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extensions;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Functions.PackDataFunctions;
using GALVETIX.PrivaZa.Functions.SendDataFunctions;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Modules;
using GALVETIX.PrivaZa.Modules.Ergonomic;
using GALVETIX.PrivaZa.Modules.Ergonomic.Menu;
using GALVETIX.PrivaZa.Modules.Functions;
using GALVETIX.PrivaZa.Modules.Safety;
using GALVETIX.PrivaZa.Modules.TimeLine;
using GALVETIX.PrivaZa.Modules.Transport;
using GALVETIX.PrivaZa.Modules.UserModule;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Geo;
using GALVETIX.Swift.Backbone;
using Xunit;

namespace GarriTor.Tests.PrivaZa
{
    public class CompiledImageTests
    {
        static PrivaZaEventModule AddEvent(PrivaZaConfiguration cfg, Type type, params PrivaZaActionStepModule[] steps)
        {
            var ev = PrivaZaEventModule.Create(type, cfg, true);
            ev.Name = "E";
            ev.IsEnabled = true;
            foreach (var s in steps)
                ev.Action.TimeSteps.Add(s);
            return ev;
        }

        static T Step<T>(PrivaZaConfiguration compiled, string owner, int number) where T : PrivaZaFunction
        {
            return compiled.SwiftHandlersPool["TimeStep.TimeLine." + owner + ".Step" + number].SwiftFuns.OfType<T>().Single();
        }

        [Fact]
        public void ItemsThatAddToTheScriptOnFirstUseRender()
        {
            var cases = new Action<PrivaZaConfiguration>[]
            {
                cfg => cfg.SwiftHandlersPool.Add(new PrivaZaHandler { Name = "Lock", SwiftFuns = { new PrivaZaExtFuncLockPui { IsActive = true } } }),
                cfg => cfg.SwiftStartHandlers.Add(new PrivaZaHandler { Name = "Flags", SwiftFuns = { new PrivaZaFuncUserGlobalFlagsBitControl { Bit = 3 } } }),
                cfg => cfg.RadioStatusBrdcstHandlers.Add(new PrivaZaHandler { Name = "Zone", SwiftConditions = { new PrivaZaCndtnExChannelZoneState { Zone = 2, Channel = 5 } } }),
                // A new deferred-state condition renders with its default state.
                cfg => cfg.SwiftHandlersPool.Add(new PrivaZaHandler { Name = "Pending", SwiftConditions = { new PrivaZaConditionStateOfTheDeferredHandler { HandlerName = "Pending" } } }),
            };
            foreach (var add in cases)
            {
                var cfg = new PrivaZaConfiguration();
                add(cfg);
                Assert.True(cfg.Validate().IsValidly, string.Join("; ", cfg.Validate().Errors()));
                Assert.NotEmpty(cfg.Render());
            }
        }

        [Fact]
        public void ModuleFunctionInAHandlerRendersAsTheFunctionItStandsFor()
        {
            var cfg = new PrivaZaConfiguration();
            PrivaZaTransportCoreModule.GetModule(cfg).Settings.Add(new PrivaZaNetworkTransportSettingsModule { Name = "N", IpAddress = "10.0.0.5", Port = 4002, IsDefault = true });
            cfg.SwiftHandlersPool.Add(new PrivaZaHandler { Name = "UserH", SwiftFuns = { new PrivaZaFunSetTransportParams { TransportParams = "N" } } });
            Assert.NotEmpty(cfg.Render());

            var compiled = cfg.Compile();
            var ms = new MemoryStream();
            compiled.SwiftHandlersPool["UserH"].SwiftFuns.Single().RenderParameters(ms);
            // The deferred start of the settings' handler (pool index, 1 ms), not a lone 0x00.
            var index = compiled.SwiftHandlersPool.IndexOf("NetworkTransportSettings.N");
            Assert.Equal(new byte[] { (byte)SwiftFunID.OverridingDefferedExecutionHandlerFromPool, (byte)index, 0, 1 }, ms.ToArray());
        }

        [Fact]
        public void EventModulesTraceTimeAndReportTheirEvent()
        {
            // Man down: step 1 sends the alarm, step 2 only saves it.
            var cfg = new PrivaZaConfiguration();
            AddEvent(cfg, typeof(PrivaZaMandownModule),
                new PrivaZaActionStepModule { TimePoint = 1, Functions = { new PrivaZaFunSendModuleEvent() } },
                new PrivaZaActionStepModule { TimePoint = 1, Functions = { new PrivaZaFunSaveModuleEvent() } });
            var compiled = cfg.Compile();
            Assert.Equal(TControl.AddToReportAndImmediatelyTransmit, Step<PrivaZaFuncTraceEvent>(compiled, "Mandown.E", 1).Control);
            Assert.Equal(TControl.AddToReport, Step<PrivaZaFuncTraceEvent>(compiled, "Mandown.E", 2).Control);

            // Crash detect: the cancel window is the control time; the user's step keeps its own time.
            var crash = new PrivaZaConfiguration();
            ((PrivaZaCrashdetectModule)AddEvent(crash, typeof(PrivaZaCrashdetectModule), new PrivaZaActionStepModule { TimePoint = 3 })).ControlTime = 20;
            compiled = crash.Compile();
            Assert.Equal(20000u, Step<PrivaZaFuncOverridingDefferedExecutionHandlerFromPool>(compiled, "Crashdetect.E", 1).MilisecondsDelay.ParamValue);
            Assert.Equal(3000u, Step<PrivaZaFuncOverridingDefferedExecutionHandlerFromPool>(compiled, "Crashdetect.E", 2).MilisecondsDelay.ParamValue);
            var none = new PrivaZaConfiguration();
            AddEvent(none, typeof(PrivaZaCrashdetectModule));
            Assert.NotEmpty(none.Render());

            // Call status: the call word packed in UserVariable3 (with the call type from UserVariable4) goes to the Call event.
            var calls = new PrivaZaConfiguration();
            AddEvent(calls, typeof(PrivaZaCallStatusModule), new PrivaZaActionStepModule { TimePoint = 1 });
            var handler = calls.Compile().RadioStatusBrdcstHandlers["CallStatus.E.Handler"];
            Assert.Contains(handler.SwiftFuns.OfType<PrivaZaFuncArithmeticEx>(), f => f.Variable == TGlobalRWVariable.UserVariable3
                && f.Action == PrivaZaFuncArithmeticEx.ArithmeticWVariable.LogicalOr && f.Param.Variable == TGlobalVariable.UserVariable4);
            var callId = handler.SwiftFuns.OfType<PrivaZaExtFuncSetVariable>().Single(f => f.Variable == "CallStatus.E.CallId");
            Assert.Equal(TGlobalVariable.UserVariable3, callId.Value.Variable);
        }

        [Fact]
        public void MenuIdsStayUniqueAndForwardedDataFollowsItsHeader()
        {
            var cfg = new PrivaZaConfiguration();
            var job = AddEvent(cfg, typeof(PrivaZaUserModule), new PrivaZaActionStepModule { TimePoint = 1 });
            var menu = new PrivaZaMenuCoreModule { IsEnabled = true };
            menu.Header.Text = "Tools";
            foreach (var text in new[] { "A", "B", "C", "D" })
                menu.Header.Items.Add(new PrivaZaMenuItemModule { Text = text, ModuleName = job.StrongName, StartModule = true });
            menu.Header.Items.RemoveAt(1);
            cfg.Modules.Add(menu);
            cfg.Modules.Add(new PrivaZaDataForwarderModule { ForwardMode = true });
            var compiled = cfg.Compile();
            var ids = compiled.SwiftPhysicalUserInputHandlers.SelectMany(h => h.SwiftConditions).OfType<PrivaZaConditionMenuEntryID>().Select(c => c.EntryID).ToList();
            Assert.Equal(4, ids.Count);
            Assert.Equal(ids.Count, ids.Distinct().Count());

            // The payload is copied right after the header: 19 and the length (one uintvar byte each), CAI and radio id, port.
            var forward = compiled.SwiftReceivedDataHandlers.Single(h => h.SwiftFuns.OfType<PrivaZaFuncToTxDataStream>().Any()).SwiftFuns;
            var header = forward.OfType<PrivaZaFuncToTxDataStream>().Sum(f => f.Algorithm == TPackAlgorithm.BeUInt32 ? 4 : f.Algorithm == TPackAlgorithm.BeUInt16 ? 2 : 1);
            Assert.Equal((uint)header, forward.OfType<PrivaZaFuncCopyAllRxDataToTxBuf>().Single().TxBufOffset.ParamValue);
        }

        [Fact]
        public void LongPolygonClosesAndLongTimelineNumbersItsSteps()
        {
            // 60 points about 2.2 m apart: the board adds up the deltas and must land on each point.
            var region = new PrivaZaPolygonalRegion { Name = "Track" };
            for (var i = 0; i < 60; i++)
                region.GeoPoints.Add(new SwiftGeoPoint(55.0 + i * 0.0000131, 37.0 + i * 0.0000271));
            var ms = new MemoryStream();
            region.Render(ms);
            ms.Position = 0;
            Func<int> next = () => { var u = SwiftFormatter.UnpackU32var(ms); return (int)(u >> 1) ^ -(int)(u & 1); };
            int lon = 0, lat = 0;
            foreach (var p in region.GeoPoints)
            {
                lon += next();
                lat += next();
                Assert.Equal(PrivaZaPolygonalRegion.RegionLon(p.Longitude) >> 8, lon);
                Assert.Equal(PrivaZaPolygonalRegion.RegionLat(p.Latitude) >> 8, lat);
            }

            var ev = AddEvent(new PrivaZaConfiguration(), typeof(PrivaZaUserModule));
            var adding = Task.Run(() =>
            {
                for (var i = 0; i < 256; i++)
                    ev.Action.TimeSteps.Add(new PrivaZaActionStepModule());
            });
            Assert.True(adding.Wait(TimeSpan.FromSeconds(60)), "256 steps never finish numbering");
            Assert.Equal("TimeStep.TimeLine.PrivaZaUserModule.E.Step256", ev.Action.TimeSteps[255].StrongName);
        }
    }
}
