using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions.DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.PrivaZa.Functions.Mototrbo
{
    /// <summary>Shows a text on the radio display: the display region, how long (s, 0 = until replaced), then the text.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Display text on the radio")]
    [ElItemLocalization(ElCulture.Ru, "Показать текст на радиостанции")]
    [XmlType("Radio_DisplayText")]
    public class PrivaZaFuncPrintText : PrivaZaFuncStringToTxDataBuf
    {
        public PrivaZaFuncPrintText() : base(SwiftExFunID.PrintExText, 3)
        {
            Params[1].ParamValue = 0;
            Params[2].ParamValue = 0;
        }

        [XmlAttribute]
        public string Text
        {
            get { return _data; }
            set { _data = value; OnPropertyChanged(); }
        }

        [XmlAttribute]
        public TDisplayTextRegion DisplayRegion
        {
            get { return (TDisplayTextRegion)Params[1].ParamValue.GetValueOrDefault(); }
            set { Params[1].ParamValue = (uint)value; OnPropertyChanged(); }
        }

        [XmlAttribute]
        public ushort TimedDisplay
        {
            get { return (ushort)Params[2].ParamValue.GetValueOrDefault(); }
            set { Params[2].ParamValue = value; OnPropertyChanged(); }
        }

        public override string ToString()
        {
            return "Display \"" + Text + "\"";
        }
    }

    /// <summary>Shows a text with the value of a variable in place of "%d".</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Display a variable on the radio")]
    [XmlType("Radio_DisplayVariable")]
    public class PrivaZaFuncPrintExText : PrivaZaFuncPrintText
    {
        PrivaZaVarParam m_param;

        public PrivaZaVarParam Param
        {
            get { return m_param; }
            set
            {
                m_param = value;
                if (value != null) { value.OwnerPropertyName = nameof(Param); value.SetParent(this); }
                OnPropertyChanged();
            }
        }

        public override void RenderParameters(Stream stream)
        {
            if (m_param == null)
                throw new InvalidPropertyRenderException(this, nameof(Param), Properties.Resources.Validation_ItemRequired);
            m_param.SetParent(GetParent());
            base.RenderParameters(stream);
            m_param.RenderParameters(stream);
        }
    }

    public static class PrivaZaDisplayExtensions
    {
        /// <summary>A bold header text shown until replaced.</summary>
        public static PrivaZaFuncPrintText ElFunDisplayHdr(this string text, TDisplayTextRegion region)
        {
            return new PrivaZaFuncPrintText { Text = text, DisplayRegion = region, Font = PrivaZaFuncStringToTxDataBuf.TTextFont.Bold };
        }

        public static PrivaZaFuncPrintText ElFunDisplay(this string text, TDisplayTextRegion region = TDisplayTextRegion.Region1, ushort time = 0,
            PrivaZaFuncStringToTxDataBuf.TTextAlignment alignment = PrivaZaFuncStringToTxDataBuf.TTextAlignment.Left, bool bold = false)
        {
            return new PrivaZaFuncPrintText
            {
                Text = text,
                DisplayRegion = region,
                TimedDisplay = time,
                TextAlignment = alignment,
                Font = bold ? PrivaZaFuncStringToTxDataBuf.TTextFont.Bold : PrivaZaFuncStringToTxDataBuf.TTextFont.Normal,
            };
        }
    }

    /// <summary>Starts, stops, enables or disables a radio tone.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Radio tone")]
    [XmlType("Radio_Tone")]
    public class PrivaZaFuncSendTone : PrivaZaFunction
    {
        public PrivaZaFuncSendTone() : base(SwiftFunID.SendTone) { }

        [XmlAttribute] public ToneIdentifiers Tone { get; set; }
        [XmlAttribute] public ToneControls ToneControl { get; set; }

        /// <summary>Continuous tones sound until stopped.</summary>
        public static bool IsContinuousTone(ToneIdentifiers tone)
        {
            return System.Enum.IsDefined(typeof(ContinuousToneIdentifiers), (byte)tone);
        }

        [XmlIgnore]
        public override bool IsContinuously
        {
            get { return IsContinuousTone(Tone) && ToneControl == ToneControls.Start; }
            set { }
        }

        public override PrivaZaFunction GetCancelFunction()
        {
            if (!IsContinuously) return null;
            return new PrivaZaFuncSendTone { Tone = Tone, ToneControl = ToneControls.Stop };
        }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | ((byte)ToneControl << 5)));
            stream.WriteByte((byte)Tone);
        }
    }

    /// <summary>Plays a momentary tone once.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Radio momentary tone")]
    [XmlType("Radio_MomentaryTone")]
    public class PrivaZaFuncSendMomentaryTone : PrivaZaFunction
    {
        public PrivaZaFuncSendMomentaryTone() : base(SwiftFunID.SendTone) { }

        [XmlAttribute] public MomentaryToneIdentifiers Tone { get; set; }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | ((byte)ToneControls.Start << 5)));
            stream.WriteByte((byte)Tone);
        }
    }

    /// <summary>Changes the tone volume by an offset.</summary>
    [XmlType("Radio_ToneVolumeOffset")]
    public class PrivaZaFuncSetToneVolumeOffset : PrivaZaFunction
    {
        public PrivaZaFuncSetToneVolumeOffset() : base(SwiftFunID.SendTone) { }

        [XmlAttribute] public sbyte Offset { get; set; }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | (4 << 5)));
            stream.WriteByte((byte)Offset);
        }
    }

    /// <summary>Switches the radio to a zone and channel.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Set radio channel")]
    [XmlType("Radio_SetChannel")]
    public class PrivaZaFuncSetChannel : PrivaZaFunction
    {
        public PrivaZaFuncSetChannel() : base(SwiftFunID.SetChannel) { }

        [XmlAttribute] public ushort Zone { get; set; }
        [XmlAttribute] public ushort Channel { get; set; }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)FunID);
            SwiftFormatter.PackU32var(stream, Zone);
            SwiftFormatter.PackU32var(stream, Channel);
        }

        public override ValidationObjectInfo Validate()
        {
            var r = base.Validate();
            r.NestedValidation(MOTOtrbo.ValidateChannel(nameof(Channel), Channel));
            return r;
        }
    }

    /// <summary>Presses or releases a radio button (programmable user input).</summary>
    [XmlType("Radio_Pui")]
    public class PrivaZaFuncSendPui : PrivaZaFunction
    {
        public PrivaZaFuncSendPui() : base(SwiftFunID.SendPui) { }

        [XmlAttribute] public ButtonControlOpcode Button { get; set; }
        [XmlAttribute] public PuiState State { get; set; }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | ((byte)State << 5)));
            stream.WriteByte((byte)Button);
        }
    }

    /// <summary>One entry of a radio submenu.</summary>
    public class PrivaZaMenuItem
    {
        [XmlAttribute] public ushort Id { get; set; }
        [XmlAttribute] public string Text { get; set; }
        [XmlAttribute] public MototrboMenuIcons Icon { get; set; }

        internal void Render(Stream stream)
        {
            SwiftFormatter.PackU32var(stream, Id);
            stream.WriteByte((byte)Icon);
            SwiftFormatter.PackUnicodeString(stream, Text);
        }
    }

    /// <summary>Puts the script's menu in place of a radio menu entry.</summary>
    [XmlType("Radio_SetMenu")]
    public class PrivaZaFuncSetMenu : PrivaZaFunction
    {
        public PrivaZaFuncSetMenu() : base(SwiftFunID.MenuControl) { }

        [XmlAttribute] public string Header { get; set; }
        [XmlAttribute] public MototrboMenuIcons Icon { get; set; }
        [XmlAttribute] public MototrboMenuIds ItemForReplace { get; set; }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)FunID);
            stream.WriteByte((byte)ItemForReplace);
            stream.WriteByte((byte)Icon);
            SwiftFormatter.PackUnicodeString(stream, Header);
        }
    }

    /// <summary>Shows a submenu of entries.</summary>
    [XmlType("Radio_SetSubMenu")]
    public class PrivaZaFuncSetSubMenu : PrivaZaFunction
    {
        public PrivaZaFuncSetSubMenu() : base(SwiftFunID.MenuControl)
        {
            MenuItems = new ObservableCollection<PrivaZaMenuItem>();
        }

        [XmlElement("Item")]
        public ObservableCollection<PrivaZaMenuItem> MenuItems { get; private set; }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | (1 << 5)));
            SwiftFormatter.PackU32var(stream, (uint)MenuItems.Count);
            foreach (var item in MenuItems) item.Render(stream);
        }
    }

    /// <summary>Closes the menu on the radio.</summary>
    [XmlType("Radio_CloseMenu")]
    public class PrivaZaFuncCloseMenu : PrivaZaFunction
    {
        public PrivaZaFuncCloseMenu() : base(SwiftFunID.MenuControl) { }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | (2 << 5)));
        }
    }
}

namespace GALVETIX.PrivaZa.Functions.TreceEventFunctions
{
    /// <summary>Puts an event into the report: function code with the control in the high bits, then the event.</summary>
    public abstract class PrivaZaFuncTraceEventBase : PrivaZaFunction
    {
        protected PrivaZaFuncTraceEventBase() : base(SwiftFunID.TraceEvent) { }

        [XmlAttribute]
        public TControl Control { get; set; }

        /// <summary>A copy with its own Control, for one more place in a timeline.</summary>
        internal PrivaZaFuncTraceEventBase Copy(TControl control)
        {
            var copy = (PrivaZaFuncTraceEventBase)MemberwiseClone();
            copy.Control = control;
            return copy;
        }

        /// <summary>The event byte: 0 for none, else the kind in the top two bits (0 plain, 1 extended, 2 with a constant, 3 with a variable) and the code plus one.</summary>
        protected virtual byte Kind { get { return 0; } }
        protected virtual byte EventCode { get { return 0xFF; } }

        protected virtual void RenderParam(Stream stream) { }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | ((byte)Control << 5)));
            stream.WriteByte(EventCode == 0xFF ? (byte)0 : (byte)((Kind << 6) | ((EventCode + 1) & 0x3F)));
            RenderParam(stream);
        }
    }

    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    [ElItemLocalization(ElCulture.En, "Trace event")]
    [XmlType("Trace_Event")]
    public class PrivaZaFuncTraceEvent : PrivaZaFuncTraceEventBase
    {
        [XmlAttribute]
        public SwiftEvents.TEvent Event { get; set; }
        protected override byte Kind { get { return 0; } }
        protected override byte EventCode { get { return (byte)Event; } }
    }

    /// <summary>An event with a 32-bit value (channel, call, button ...).</summary>
    [XmlType("Trace_ExtendedEvent")]
    public class PrivaZaFuncTraceExtendedEvent : PrivaZaFuncTraceEventBase
    {
        public enum ExtendedEvents : byte
        {
            Channel = 0,
            Call,
            Button,
            Rollover,
        }

        PrivaZaParam m_param = new PrivaZaParam { ParamValue = 0 };

        [XmlAttribute] public ExtendedEvents Event { get; set; }

        public PrivaZaParam Param
        {
            get { return m_param; }
            set { m_param = value; if (value != null) { value.OwnerPropertyName = nameof(Param); value.SetParent(this); } }
        }

        protected override byte Kind { get { return 1; } }
        protected override byte EventCode { get { return (byte)Event; } }

        protected override void RenderParam(Stream stream)
        {
            if (m_param == null)
                throw new InvalidPropertyRenderException(this, nameof(Param), Properties.Resources.Validation_ItemRequired);
            m_param.SetParent(GetParent());
            m_param.RenderParameters(stream);
        }
    }

    /// <summary>User event with a constant parameter.</summary>
    [XmlType("Trace_UserEventWConst")]
    public class PrivaZaFuncTraceUserEventWConstParam : PrivaZaFuncTraceEventBase
    {
        [XmlAttribute] public uint Param { get; set; }
        protected override byte Kind { get { return 2; } }
        protected override byte EventCode { get { return (byte)SwiftEvents.TEventWParamID.UserEventWParam1; } }

        protected override void RenderParam(Stream stream)
        {
            SwiftFormatter.PackU32var(stream, Param);
        }
    }

    /// <summary>An event with the value of a variable.</summary>
    [XmlType("Trace_UserEventWVar")]
    public class PrivaZaFuncTraceUserEventWVarParam : PrivaZaFuncTraceEventBase
    {
        public enum EventWVariable : byte
        {
            UserEventWParam1 = 0,
            BatteryDischarge,
        }

        PrivaZaVarParam m_param;

        [XmlAttribute] public EventWVariable Event { get; set; }

        public PrivaZaVarParam Param
        {
            get { return m_param; }
            set
            {
                m_param = value;
                if (value != null) { value.OwnerPropertyName = nameof(Param); value.SetParent(this); }
            }
        }

        protected override byte Kind { get { return 3; } }
        protected override byte EventCode { get { return (byte)Event; } }

        protected override void RenderParam(Stream stream)
        {
            if (m_param == null)
                throw new InvalidPropertyRenderException(this, nameof(Param), Properties.Resources.Validation_ItemRequired);
            m_param.SetParent(GetParent());
            m_param.RenderParameters(stream);
        }
    }
}

namespace GALVETIX.PrivaZa.Functions.PackDataFunctions
{
    /// <summary>Packs a register into the TX buffer, or reads one from the RX data: code with the direction in the high bits, the pack algorithm, the register, then the offset when fixed.</summary>
    public abstract class PrivaZaFuncPackDataBase : PrivaZaFunction
    {
        protected PrivaZaFuncPackDataBase() : base(SwiftFunID.PackData) { }

        [XmlAttribute] public TPackAlgorithm Algorithm { get; set; }

        protected abstract byte Variant { get; }
        protected abstract byte Register { get; }
        protected virtual void RenderOffset(Stream stream) { }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)((byte)FunID | (Variant << 5)));
            stream.WriteByte((byte)Algorithm);
            stream.WriteByte(Register);
            RenderOffset(stream);
        }
    }

    /// <summary>Writes a value (literal or variable) at an offset of the TX buffer.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Write value to the data buffer")]
    [XmlType("TxData_WriteValue")]
    public class PrivaZaFuncToTxData : PrivaZaFuncPackDataBase
    {
        PrivaZaParam m_variable;
        PrivaZaParam m_offset;

        public PrivaZaParam Variable
        {
            get { return m_variable; }
            set { m_variable = value; if (value != null) { value.OwnerPropertyName = nameof(Variable); value.SetParent(this); } }
        }

        public PrivaZaParam Offset
        {
            get { return m_offset; }
            set { m_offset = value; if (value != null) { value.OwnerPropertyName = nameof(Offset); value.SetParent(this); } }
        }

        protected override byte Variant { get { return 0; } }
        protected override byte Register { get { return 0; } }

        public override void RenderParameters(Stream stream)
        {
            if (m_variable == null)
                throw new InvalidPropertyRenderException(this, nameof(Variable), Properties.Resources.Validation_ItemRequired);
            stream.WriteByte((byte)((byte)FunID | (Variant << 5)));
            stream.WriteByte((byte)Algorithm);
            m_variable.SetParent(GetParent());
            m_variable.RenderParameters(stream);
            if (m_offset != null)
            {
                m_offset.SetParent(GetParent());
                m_offset.RenderParameters(stream);
            }
        }
    }

    /// <summary>Appends a value (literal or variable) at the TX buffer's write position.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Append value to the data buffer")]
    [XmlType("TxData_AppendValue")]
    public class PrivaZaFuncToTxDataStream : PrivaZaFuncToTxData
    {
        protected override byte Variant { get { return 1; } }
    }

    /// <summary>Reads a register from a fixed offset of the received data.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Read variable from the received data")]
    [XmlType("RxData_ReadVariable")]
    public class PrivaZaFuncValueFromRxData : PrivaZaFuncPackDataBase
    {
        [XmlAttribute] public TGlobalVariable Variable { get; set; }
        [XmlAttribute] public ushort BufOffset { get; set; }
        protected override byte Variant { get { return 2; } }
        protected override byte Register { get { return (byte)Variable; } }
        protected override void RenderOffset(Stream stream) { SwiftFormatter.PackU32var(stream, BufOffset); }
    }

    /// <summary>Reads a register at the read position of the received data, and moves past it.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Read next variable from the received data")]
    [XmlType("RxData_ReadNextVariable")]
    public class PrivaZaFuncValueFromRxDataStream : PrivaZaFuncPackDataBase
    {
        [XmlAttribute] public TGlobalRWVariable Variable { get; set; }
        protected override byte Variant { get { return 3; } }
        protected override byte Register { get { return (byte)Variable; } }
    }
}

namespace GALVETIX.PrivaZa.Functions.PackDataFunctions.PackDataUdVarFunctions
{
    /// <summary>Reads the next value of a user-data (global memory) stream into a register.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [XmlType("UserData_ReadNext")]
    public class PrivaZaFuncValueFromUserDataStream : PackDataFunctions.PrivaZaFuncPackDataBase
    {
        [XmlAttribute] public TGlobalVariable Variable { get; set; }
        protected override byte Variant { get { return 4; } }
        protected override byte Register { get { return (byte)Variable; } }
    }
}

namespace GALVETIX.PrivaZa.Extentions.UserDataManagement
{
    using GALVETIX.PrivaZa.Functions;
    using GALVETIX.PrivaZa.Functions.ArithmeticFunctions;

    /// <summary>Reads the array element at the index held by a register.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [XmlType(TypeName = "UserDataManaged_VarIdx_Read_Array")]
    public class PrivaZaExtFuncReadArrayVarIdx : PrivaZaFuncPackDataUdVariable
    {
        PrivaZaParam m_index;

        public PrivaZaExtFuncReadArrayVarIdx() : base(SwiftExFunID.ValueFromUserData)
        {
            Params[0].ParamValue = 0;
            Params[1].ParamValue = 0;
        }

        [XmlAttribute] public TGlobalRWVariable Register { get; set; }

        public PrivaZaParam Index
        {
            get { return m_index; }
            set
            {
                m_index = value;
                if (value != null) { value.OwnerPropertyName = nameof(Index); value.SetParent(this); }
                OnPropertyChanged();
            }
        }

        public override void RenderParameters(Stream stream)
        {
            var array = this.GetConfiguration().GlobalVariables[Variable] as PrivaZaGlobalMemoryArray;
            if (array == null)
                throw new WrongReferenceRenderException(this, "Array \"" + Variable + "\" not found");
            if (m_index == null)
                throw new InvalidPropertyRenderException(this, nameof(Index), Properties.Resources.Validation_ItemRequired);
            // Offset register = index * element size + start of the array.
            var set = new PrivaZaFuncArithmeticEx { Variable = TGlobalRWVariable.UserDataBufOffset, Action = PrivaZaFuncArithmeticEx.ArithmeticWVariable.Set, Param = m_index };
            set.SetParent(GetParent());
            set.RenderParameters(stream);
            new PrivaZaFuncArithmeticWConst { Variable = TGlobalRWVariable.UserDataBufOffset, Action = PrivaZaFuncArithmeticWConst.TArithmeticWConst.Mult, Param = array.GetElementSize() }.RenderParameters(stream);
            new PrivaZaFuncArithmeticWConst { Variable = TGlobalRWVariable.UserDataBufOffset, Action = PrivaZaFuncArithmeticWConst.TArithmeticWConst.Inc, Param = (ushort)array.Address }.RenderParameters(stream);
            Params[0].Variable = TGlobalVariable.UserDataBufOffset;
            Params[1].ParamValue = (uint)array.VariableType;
            Params[2].Variable = (TGlobalVariable)Register;
            base.RenderParameters(stream);
        }
    }

    /// <summary>Sets the read/write position of a user-data stream to the start of the array.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [XmlType(TypeName = "UserDataManaged_ResetStream")]
    public class PrivaZaExtFuncResetStream : PrivaZaFuncPackDataUdVariable
    {
        public PrivaZaExtFuncResetStream() : base(SwiftExFunID.ValueToUserData) { }

        public override void RenderParameters(Stream stream)
        {
            var v = this.GetConfiguration().GlobalVariables[Variable];
            if (v == null)
                throw new WrongReferenceRenderException(this, "Variable \"" + Variable + "\" not found");
            new PrivaZaFuncArithmeticWConst { Variable = TGlobalRWVariable.UserDataBufOffset, Action = PrivaZaFuncArithmeticWConst.TArithmeticWConst.Set, Param = (uint)v.Address }.RenderParameters(stream);
        }
    }
}

namespace GALVETIX.PrivaZa.Functions.PackDataFunctions.PackDataArrayFunctions
{
}

namespace GALVETIX.PrivaZa.Functions.DataArrayFunctions
{
    /// <summary>Sub-functions of <see cref="SwiftFunID.DataBuffer"/>.</summary>
    internal enum DataBufferFunID : byte
    {
        Alloc = 0,
        AllocMaxLen,
        Resize,
        CopyGlobalMemoryArray,
        CopyByteArray,
        CopyByteArrayToStream,
        AllocAndCopyString,
    }

    /// <summary>Allocates the TX buffer with a length.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Allocate data buffer")]
    [XmlType("TxData_Alloc")]
    public class PrivaZaFuncAllocDataBuf : PrivaZaFuncExBase
    {
        public PrivaZaFuncAllocDataBuf() : base(SwiftFunID.DataBuffer, (byte)DataBufferFunID.Alloc, 1)
        {
            ResetProperty(nameof(BufLenght), 0, this);
        }

        public PrivaZaParam BufLenght
        {
            get { return Params[0]; }
            set { Params[0] = value; ResetProperty(nameof(BufLenght), 0, this); OnPropertyChanged(); }
        }
    }

    /// <summary>Allocates the TX buffer with the largest length.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Allocate data buffer of maximum length")]
    [XmlType("TxData_AllocMax")]
    public class PrivaZaFuncAllocDataBufMaxLen : PrivaZaFuncExBase
    {
        public PrivaZaFuncAllocDataBufMaxLen() : base(SwiftFunID.DataBuffer, (byte)DataBufferFunID.AllocMaxLen, 0) { }
    }

    /// <summary>Changes the length of the TX buffer, keeping its data; by default to the length written so far (PktBuffLength).</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Resize data buffer")]
    [XmlType("TxData_Resize")]
    public class PrivaZaFuncResizeDataBuf : PrivaZaFuncExBase
    {
        public PrivaZaFuncResizeDataBuf() : base(SwiftFunID.DataBuffer, (byte)DataBufferFunID.Resize, 1)
        {
            Params[0].Variable = TGlobalVariable.PktBuffLength;
            ResetProperty(nameof(NewDataLenght), 0, this);
        }

        public PrivaZaParam NewDataLenght
        {
            get { return Params[0]; }
            set { Params[0] = value; ResetProperty(nameof(NewDataLenght), 0, this); OnPropertyChanged(); }
        }
    }

    /// <summary>Copies bytes of global memory into the TX buffer, at an offset or (without one) at the write position.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [XmlType("TxData_CopyGlobalMemory")]
    public class PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf : PrivaZaFunction
    {
        public PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf() : base(SwiftFunID.DataBuffer) { }

        [XmlAttribute] public uint GlobalMemoryOffset { get; set; }
        [XmlAttribute] public uint Length { get; set; }
        public uint? TxBufOffset { get; set; }

        public override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)FunID);
            SwiftFormatter.PackU32var(stream, (uint)DataBufferFunID.CopyGlobalMemoryArray);
            SwiftFormatter.PackU32var(stream, GlobalMemoryOffset);
            SwiftFormatter.PackU32var(stream, Length);
            // 0 marks the write position; an offset is written plus one.
            SwiftFormatter.PackU32var(stream, TxBufOffset.HasValue ? TxBufOffset.Value + 1 : 0);
        }
    }
}

namespace GALVETIX.PrivaZa.Functions.DataArrayFunctions.SwiftExFunctionsW.ByteArrayToTxDataBufFunctions
{
    /// <summary>Copies constant bytes into the TX buffer at an offset.</summary>
    [XmlType("TxData_CopyBytes")]
    public class PrivaZaFuncCopyByteArrayToTxDataBuf : PrivaZaFunction
    {
        public PrivaZaFuncCopyByteArrayToTxDataBuf() : base(SwiftFunID.DataBuffer) { }

        [XmlAttribute(DataType = "hexBinary")] public byte[] Data { get; set; }
        [XmlAttribute] public ushort TxBufOffset { get; set; }

        protected virtual void RenderHead(Stream stream)
        {
            SwiftFormatter.PackU32var(stream, (uint)DataBufferFunID.CopyByteArray);
            SwiftFormatter.PackU32var(stream, TxBufOffset);
        }

        public override void RenderParameters(Stream stream)
        {
            var data = Data ?? new byte[0];
            stream.WriteByte((byte)FunID);
            RenderHead(stream);
            SwiftFormatter.PackU32var(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }

    /// <summary>Appends constant bytes at the TX buffer's write position.</summary>
    [XmlType("TxData_AppendBytes")]
    public class PrivaZaFuncCopyByteArrayToTxStream : PrivaZaFuncCopyByteArrayToTxDataBuf
    {
        protected override void RenderHead(Stream stream)
        {
            SwiftFormatter.PackU32var(stream, (uint)DataBufferFunID.CopyByteArrayToStream);
        }
    }
}

namespace GALVETIX.PrivaZa.Functions.DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions
{
    /// <summary>Allocates the TX buffer to the size of a text and copies the text in.</summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Put text into the data buffer")]
    [XmlType("TxData_AllocAndCopyString")]
    public class PrivaZaFuncAllocAndCopyStringToTxDataBuf : PrivaZaFuncStringToTxDataBuf
    {
        public PrivaZaFuncAllocAndCopyStringToTxDataBuf() : base(SwiftExFunID.StringToTxDataBuf, 1) { }

        [XmlAttribute]
        public string Data
        {
            get { return _data; }
            set { _data = value; OnPropertyChanged(); }
        }
    }
}
