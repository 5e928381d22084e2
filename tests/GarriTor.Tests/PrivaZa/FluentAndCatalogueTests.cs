using System.IO;
using System.Linq;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Conditions.RegionConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extensions;
using GALVETIX.PrivaZa.Extentions;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;
using GALVETIX.PrivaZa.Functions.FuncWControlAndValue;
using GALVETIX.PrivaZa.Functions.SendDataFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Geo;
using GALVETIX.Swift.Backbone;
using Xunit;

namespace GarriTor.Tests.PrivaZa
{
    public class FluentAndCatalogueTests
    {
        static byte[] Bytes(PrivaZaFunction f)
        {
            var ms = new MemoryStream();
            f.RenderParameters(ms);
            return ms.ToArray();
        }

        static byte[] Bytes(PrivaZaCondition c, bool last = true)
        {
            var ms = new MemoryStream();
            c.RenderParameters(ms, last);
            return ms.ToArray();
        }

        [Fact]
        public void FluentApiBuildsFunctionsAndConditions()
        {
            // A literal operand takes the constant form (variant 1), a register the variable form (variant 2).
            Assert.Equal(new byte[] { 0x21, 0x00, 0x05 }, Bytes(TGlobalRWVariable.UserVariable1.ElFunSet(5u)));
            Assert.Equal(new byte[] { 0x41, 0x20 | 0x01, (byte)TGlobalVariable.EventParam1 }, Bytes(TGlobalRWVariable.UserVariable2.ElFunAdd(TGlobalVariable.EventParam1)));
            Assert.Equal(new byte[] { 0x01, 0x02 | 1 << 5 }, Bytes(TGlobalRWVariable.UserVariable3.ElFunInc()));
            // Register 0x20 and up escape with 0x1F and a second byte.
            Assert.Equal(new byte[] { 0x61, 0x1F, 0x01 }, Bytes(new PrivaZaFuncBitArithmeticWConst { Variable = (TGlobalRWVariable)0x20, Action = BitArithmeticWConst.SetBit, Bit = 1 }).Take(3).ToArray());

            // Conditions: code, more-follows flag, operation, then both operands (kind byte and uintvar).
            var greater = TGlobalVariable.BatteryCharge.ElConGreater(300u);
            Assert.Equal(new byte[] { 0x83, (byte)PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Greater, 1, (byte)TGlobalVariable.BatteryCharge, 0, 0x82, 0x2C }, Bytes(greater, false));

            // Global variables are referenced by their address in global memory.
            var cfg = new PrivaZaConfiguration();
            cfg.GlobalVariables.Add(new PrivaZaGlobalVariable { Name = "A", VariableType = TPackAlgorithm.BeUInt16 });
            var counter = cfg.GlobalVariables.AddOnce("Counter", TPackAlgorithm.Byte);
            var h = new PrivaZaHandler { Name = "H", SwiftConditions = { counter.ElConLess(3u) }, SwiftFuns = { counter.ElFunSet(TGlobalVariable.UserVariable1), ToneIdentifiers.RepeatingRingStyleTone1.ElFunPlay() } };
            cfg.SwiftHandlersPool.Add(h);
            var other = new PrivaZaHandler { Name = "Other", SwiftFuns = { h.ElFunStart(1500), h.ElFunStop(), h.ElFunExecute(PrerequisiteToContinue.HandlerHasExecuted) }, SwiftConditions = { h.ElConNotExecuted() } };
            cfg.SwiftHandlersPool.Add(other);
            var image = cfg.Render();
            var compiled = cfg.Compile();
            var poolOffset = image[3 + 2 * 9] << 8 | image[4 + 2 * 9];
            Assert.Equal(2, image[poolOffset]);
            // H: condition "Counter < 3" reads memory address 2 (after the 2-byte A).
            Assert.Equal(new byte[] { (byte)SwiftConditionID.GlobalLogical, (byte)PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Less, 2, 2, 0, 3 }, image.Skip(poolOffset + 2).Take(6).ToArray());
            var tone = h.SwiftFuns.OfType<GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSendTone>().Single();
            Assert.True(tone.IsContinuously);
            Assert.Equal(ToneControls.Stop, ((GALVETIX.PrivaZa.Functions.Mototrbo.PrivaZaFuncSendTone)tone.GetCancelFunction()).ToneControl);
            // Other: refers to H by its pool index (0).
            Assert.Equal(new byte[] { (byte)SwiftFunID.DefferedExecuteHandlerFromPool, 0, 0, 0x8B, 0x5C }, Bytes(other.SwiftFuns[0]));
            Assert.Equal(new byte[] { (byte)SwiftFunID.ExecuteHandlerFromPool | 1 << 5, 0 }, Bytes(other.SwiftFuns[2]));

            // The TX buffer builder queues allocation, writes and the send.
            var target = new PrivaZaHandler();
            using (var tx = new PrivaZaTxBuffer(16))
            {
                tx.WriteStream(new byte[] { 1, 2, 3 });
                tx.WriteStream(7);
                tx.SendSerial(target, PrivaZaFuncSendSerialData.SerialPortId.RS485);
            }
            Assert.Equal(new[] { "PrivaZaFuncAllocDataBuf", "PrivaZaFuncCopyByteArrayToTxStream", "PrivaZaFuncToTxDataStream", "PrivaZaFuncSendSerialData" }, target.SwiftFuns.Select(f => f.GetType().Name));
            Assert.Equal(new byte[] { (byte)SwiftFunID.DataBuffer, 5, 3, 1, 2, 3 }, Bytes(target.SwiftFuns[1]));
        }

        [Fact]
        public void ActionsAndConditionsRenderTheirParameters()
        {
            var cfg = new PrivaZaConfiguration();
            cfg.RadialRegions.Add(new PrivaZaRadialRegion { Name = "Base", CenterPoint = new SwiftGeoPoint(55, 37) });
            var poly = new PrivaZaPolygonalRegion { Name = "Yard" };
            poly.GeoPoints.Add(new SwiftGeoPoint(55, 37)); poly.GeoPoints.Add(new SwiftGeoPoint(55.1, 37)); poly.GeoPoints.Add(new SwiftGeoPoint(55.1, 37.1));
            cfg.PolygonalRegions.Add(poly);
            cfg.GlobalVariables.Add(new PrivaZaGlobalMemoryArray { Name = "Arr", VariableType = TPackAlgorithm.BeUInt16, Lenth = 4 });
            var pins = new PrivaZaFuncSetOutputPins { Control = TOutputPinsControl.SetOutputPins };
            pins.Pins.Add(SwiftOutputPins.Pout1);
            pins.Pins.Add(SwiftOutputPins.Pout3);
            var exPins = new PrivaZaConditionExPins { Condition = GALVETIX.PrivaZa.Conditions.PinsConditions.PinsCheckConditions.Off };
            exPins.Pins.Add(SwiftInputPins.Pin2);
            var h = new PrivaZaHandler
            {
                Name = "All",
                SwiftConditions =
                {
                    new PrivaZaConditionRegion { Region = "Yard", Condition = RegionConditions.Out },
                    new PrivaZaConditionRegion { Region = "Base" },
                    exPins,
                },
                SwiftFuns =
                {
                    pins,
                    new GALVETIX.PrivaZa.Functions.AwaitFunctions.PrivaZaFuncDelay { MilisecondsDelay = 250u },
                    new PrivaZaFuncSendTxBufToNetwork { IP = "192.168.1.2", Port = 7000 },
                    new PrivaZaExtFuncWriteArray { Variable = "Arr", Index = 3, Value = 9u },
                    new PrivaZaFuncUserGlobalFlagsBitControl { Bit = 3 },
                },
            };
            cfg.SwiftHandlersPool.Add(h);
            Assert.True(cfg.Validate().IsValidly, string.Join("; ", cfg.Validate().Errors()));
            var image = cfg.Render();
            var c = cfg.Compile();
            var all = c.SwiftHandlersPool["All"];
            var ms = new MemoryStream();
            all.SwiftConditions[0].RenderParameters(ms, false);
            all.SwiftConditions[2].RenderParameters(ms, true);
            // Out of polygon 0 (more follows), then pins off with mask 2 (last).
            Assert.Equal(new byte[] { 0x80 | (byte)SwiftConditionID.OutPolygon, 0, (byte)SwiftConditionID.PinsOff, 2 }, ms.ToArray());
            // Output pins: code, sub-function, control, then the mask 0x5 as a literal.
            Assert.Equal(new byte[] { (byte)SwiftFunID.SetOutputPins, 0, 1, 0, 5 }, Bytes(all.SwiftFuns[0]));
            // The array element 3 of a 2-byte array at address 0 is at address 6.
            Assert.Equal(new byte[] { 0x10, (byte)SwiftExFunID.ValueToUserData, 0, 6, 0, (byte)TPackAlgorithm.BeUInt16, 0, 9 }, Bytes(all.SwiftFuns[3]));
            // The flags variable is added on first use, with its restore step at start.
            Assert.False(c.GlobalVariables.Contains("GlobalUserFlasg"));
            Assert.NotEmpty(Bytes(all.SwiftFuns[4]));
            Assert.True(c.GlobalVariables.Contains("GlobalUserFlasg"));
            Assert.IsType<PrivaZaFuncRestoreUserData>(c.SwiftStartHandlers.GetGlobalHandler().SwiftFuns.Single());
            Assert.Contains(image, b => b == (byte)(SwiftFunID.UserData | (SwiftFunID)(1 << 5)));

            // A wrong reference stops the compile.
            h.SwiftConditions.Add(new PrivaZaConditionRegion { Region = "Nowhere" });
            Assert.Throws<GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions.WrongReferenceRenderException>(() => cfg.Render());
            // The encodings: uintvar, zigzag and the CRC-16 of "123456789".
            var buf = new MemoryStream();
            SwiftFormatter.PackU32var(buf, 300);
            SwiftFormatter.PackS32var(buf, -2);
            Assert.Equal(new byte[] { 0x82, 0x2C, 0x03 }, buf.ToArray());
            Assert.Equal(0x29B1, SwiftFormatter.calc_crc16(System.Text.Encoding.ASCII.GetBytes("123456789"), 0, 9));
        }
    }
}
