using System.IO;
using System.Linq;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions.DataArrayFunctions;
using GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions;
using GALVETIX.PrivaZa.Modules;
using GALVETIX.PrivaZa.Modules.Ergonomic;
using GALVETIX.PrivaZa.Modules.TimeLine;
using GALVETIX.PrivaZa.Modules.Transport;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Geo;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.Swift.Backbone;
using Xunit;

namespace GarriTor.Tests.PrivaZa
{
    public class ScriptModelTests
    {
        internal static PrivaZaConfiguration Sample()
        {
            var cfg = new PrivaZaConfiguration();
            var ev = PrivaZaEventModule.Create(typeof(PrivaZaStartOfDeviceEventModule), cfg, true);
            ev.Name = "Door";
            ev.IsEnabled = true;
            ev.Action.TimeSteps.Add(new PrivaZaActionStepModule { TimePoint = 2, Functions = { TGlobalRWVariable.UserVariable1.ElFunInc() } });
            ev.Action.TimeSteps.Add(new PrivaZaActionStepModule { TimePoint = 3, Functions = { TGlobalRWVariable.UserVariable1.ElFunSet(5u) } });
            var transport = PrivaZaTransportCoreModule.GetModule(cfg);
            transport.Settings.Add(new PrivaZaRadioTransportSettingsModule { Name = "Main", IsDefault = true });
            cfg.GlobalVariables.Add(new PrivaZaGlobalVariable { Name = "Counter" });
            cfg.SwiftHandlersPool.Add(new PrivaZaHandler
            {
                Name = "H1",
                SwiftConditions = { TGlobalVariable.UserVariable1.ElConEqual(5u) },
                SwiftFuns = { cfg.GlobalVariables["Counter"].ElFunSet(TGlobalVariable.UserVariable1) },
            });
            return cfg;
        }

        [Fact]
        public void ScriptSavesAndLoadsAsXml()
        {
            var cfg = Sample();
            // Values kept in properties of every kind: a send parameter, a copy offset, an address range.
            cfg.SwiftHandlersPool["H1"].SwiftFuns.Add(new PrivaZaFuncSendEventWParamToRadio { CAI = 12, RadioID = 100, Port = 4001, Parameter = 42 });
            cfg.SwiftHandlersPool["H1"].SwiftFuns.Add(new PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf { Length = 2, TxBufOffset = 3 });
            var call = (PrivaZaCallStatusModule)PrivaZaEventModule.Create(typeof(PrivaZaCallStatusModule), cfg, true);
            call.Name = "Calls";
            call.IsEnabled = true;
            call.AddressType = RadioTargets.Radio;
            call.Address.Min = 100;
            call.Address.Max = 200;
            call.Action.TimeSteps.Add(new PrivaZaActionStepModule { TimePoint = 1 });
            var ms = new MemoryStream();
            cfg.Save(ms);
            ms.Position = 0;
            var loaded = PrivaZaConfiguration.Load(ms);

            var ev = Assert.IsType<PrivaZaStartOfDeviceEventModule>(loaded.Events[0]);
            Assert.Equal("StartOfDevice.Door", ev.StrongName);
            Assert.Equal(2, ev.Action.TimeSteps.Count);
            Assert.Equal(3u, ((PrivaZaActionStepModule)ev.Action.TimeSteps[1]).TimePoint);
            Assert.Equal("Main", Assert.IsType<PrivaZaTransportCoreModule>(Assert.Single(loaded.Modules)).Settings.Single().Name);
            var h1 = loaded.SwiftHandlersPool.Single();
            Assert.Equal("H1", h1.Name);
            var equal = (PrivaZaConditionGlobalLogical)h1.SwiftConditions.Single();
            Assert.Equal(TGlobalVariable.UserVariable1, equal.FirstOperand.Variable);
            Assert.Equal(5u, equal.SecondOperand.ParamValue);
            Assert.Equal("Counter", ((PrivaZaExtFuncSetVariable)h1.SwiftFuns[0]).Variable);
            Assert.Equal(42u, ((PrivaZaFuncSendEventWParamToRadio)h1.SwiftFuns[1]).Parameter);
            Assert.Equal(3u, ((PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf)h1.SwiftFuns[2]).TxBufOffset);
            var range = ((PrivaZaCallStatusModule)loaded.Events[1]).Address;
            Assert.Equal(new uint[] { 100, 200, 1, 16776415 }, new[] { range.Min, range.Max, range.MinLimit, range.MaxLimit });
            // Compile copies the same way: only calls from 100 to 200 start the call status timeline.
            var bounds = cfg.Compile().RadioStatusBrdcstHandlers["CallStatus.Calls.Handler"].SwiftConditions.OfType<PrivaZaConditionGlobalLogical>()
                .Where(c => c.FirstOperand.Variable == TGlobalVariable.CallRadioAddress).Select(c => c.Operation + " " + c.SecondOperand.ParamValue);
            Assert.Equal(new[] { "GreaterOrEqual 100", "LessOrEqual 200" }, bounds);

            var copy = (PrivaZaHandler)cfg.SwiftHandlersPool["H1"].Clone();
            Assert.Null(copy.Name);
            Assert.Single(copy.SwiftConditions);
            Assert.Equal(3, copy.SwiftFuns.Count);
        }

        static void Valid(ValidationInfo info)
        {
            Assert.True(info.IsValidly, string.Join("; ", info.Errors()));
        }

        [Fact]
        public void ValidationFindsBadNamesReferencesAndRegions()
        {
            var cfg = Sample();
            Valid(cfg.Validate());

            ValidationInfo raised = null;
            var h = new PrivaZaHandler { Name = "H2" };
            cfg.SwiftHandlersPool.Add(h);
            h.Validated += (s, e) => raised = e.ValidationInfo;
            h.Name = "H1";
            Assert.False(raised.IsValidly);
            h.Name = "2bad";
            Assert.False(raised.IsValidly);
            h.Name = "H2";
            Assert.True(raised.IsValidly);

            var empty = cfg.Validate();
            Assert.False(empty.IsValidly);
            h.SwiftFuns.Add(new GALVETIX.PrivaZa.Functions.PrivaZaFuncExecuteHandlerFromPool { HandlerName = "Missing" });
            Assert.False(h.Validate().IsValidly);
            h.SwiftFuns.Clear();
            h.SwiftFuns.Add(new GALVETIX.PrivaZa.Functions.PrivaZaFuncExecuteHandlerFromPool { HandlerName = "H1" });
            Valid(h.Validate());

            var ip = new GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendTxBufToNetwork { IP = "10.0.0.300" };
            Assert.False(ip.Validate().IsValidly);
            ip.IP = "10.0.0.3";
            Valid(ip.Validate());
            Assert.False(MOTOtrbo.ValidateRadioId("RadioId", 0).IsValidly);

            var region = new PrivaZaPolygonalRegion { Name = "Yard" };
            region.GeoPoints.Add(new SwiftGeoPoint(55, 37));
            region.GeoPoints.Add(new SwiftGeoPoint(55.1, 37));
            cfg.PolygonalRegions.Add(region);
            Assert.False(cfg.Validate().IsValidly);
            region.GeoPoints.Add(new SwiftGeoPoint(55.1, 37.1));
            Valid(cfg.Validate());
        }

        [Fact]
        public void ValidationReportsAPlainVariableReadAsArrayAndCopyOffsetsOutOfRange()
        {
            var cfg = Sample();
            var read = new PrivaZaExtFuncReadArray { Variable = "Counter" };
            var copy = new GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncCopyRxDataToTxBuf { TxBufOffset = 0u, DataLength = 4u, RxDataOffset = 0u };
            cfg.SwiftHandlersPool["H1"].SwiftFuns.Add(read);
            cfg.SwiftHandlersPool["H1"].SwiftFuns.Add(copy);
            // "Counter" is a plain variable, not an array.
            Assert.False(read.Validate().IsValidly);
            Valid(copy.Validate());
            copy.RxDataOffset = 2000u;
            Assert.False(copy.Validate().IsValidly);
            copy.RxDataOffset = 0u;
            copy.TxBufOffset = 2000u;
            Assert.False(copy.Validate().IsValidly);
        }

        [Fact]
        public void ScriptCompilesToImageWithHeaderHandlersVariablesAndRegions()
        {
            var cfg = Sample();
            cfg.RadialRegions.Add(new PrivaZaRadialRegion { Name = "Base", CenterPoint = new SwiftGeoPoint(55, 37), Radius = 0.5 });
            var image = cfg.Render();

            Assert.Equal(new byte[] { (byte)'E', (byte)'L', PrivaZaConfiguration.ImageVersion }, image.Take(3).ToArray());
            var word = new System.Func<int, int>(i => image[3 + 2 * i] << 8 | image[4 + 2 * i]);
            // Start handlers (the event's and the default transport's) come right after the header.
            var headerSize = 3 + 2 * 12;
            Assert.Equal(headerSize, word(0));
            Assert.Equal(2, image[headerSize]);
            // The pool holds the user's handler, the timeline steps, its stop handler and the transport settings.
            var compiled = cfg.Compile();
            Assert.Contains(compiled.SwiftHandlersPool, x => x.Name == "H1");
            Assert.Contains(compiled.SwiftHandlersPool, x => x.Name == "TimeLine.StartOfDevice.Door.StopHandler");
            Assert.Equal(compiled.SwiftHandlersPool.Count, image[word(9)]);
            // Global memory: the user's variable, the timeline state and the current transport.
            Assert.Equal(4 + 1 + 1, word(10));
            // Regions: one radial region and no polygon close the image.
            var regions = new MemoryStream(image, word(11), image.Length - word(11));
            Assert.Equal(1u, SwiftFormatter.UnpackU32var(regions));
            // The user's model is left as it was.
            Assert.Single(cfg.SwiftHandlersPool);
            Assert.Single(cfg.GlobalVariables);
        }

        [Fact]
        public void HandlerBuildsExecuteNowCommand()
        {
            var h = new PrivaZaHandler { SwiftFuns = { TGlobalRWVariable.UserVariable2.ElFunInc() } };
            var cmd = h.ToExecute();
            Assert.Equal(0x70, cmd[0]);
            Assert.Equal(0x13, cmd[3]);
            // No condition: one 0x00 byte, then the unary arithmetic (code 1, variant 0) on register 1 with Inc.
            Assert.Equal(new byte[] { 0x00, 0x01 }, cmd.Skip(4).Take(2).ToArray());
            var crc = SwiftFormatter.calc_crc16(cmd, 3, cmd.Length - 3);
            Assert.Equal(crc, cmd[1] | cmd[2] << 8);
        }
    }
}
