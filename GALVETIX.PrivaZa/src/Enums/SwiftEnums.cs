namespace GALVETIX.PrivaZa.Enums.GlobalVariable
{
    /// <summary>
    /// Registers of the EL engine. Numbers below 0x1F fit beside an operation in one byte; the
    /// writable registers come first and keep the same numbers in <see cref="TGlobalRWVariable"/>.
    /// </summary>
    public enum TGlobalVariable : byte
    {
        UserVariable1 = 0,
        UserVariable2,
        UserVariable3,
        UserVariable4,
        UserVariable5,
        UserVariable6,
        UserVariable7,
        UserVariable8,
        TxBufOffset,
        UserDataBufOffset,
        PktBuffLength,
        IpProtocolSenderId,
        PuiID,
        EventParam1 = 0x20,
        EventParam2,
        RxDataLength,
        RxRemoteAddress,
        MainRadioID,
        CallState,
        CallType,
        CallGroup,
        CallRadioAddress,
        BatteryCharge,
        BatteryState,
        BatteryVoltage,
        Odometer1,
        PeakSqrAcceleration,
        SqrDeltaAcceleration,
        TiltRef,
        InputPins,
        OutputPins,
    }

    /// <summary>The registers a script may write.</summary>
    public enum TGlobalRWVariable : byte
    {
        UserVariable1 = TGlobalVariable.UserVariable1,
        UserVariable2 = TGlobalVariable.UserVariable2,
        UserVariable3 = TGlobalVariable.UserVariable3,
        UserVariable4 = TGlobalVariable.UserVariable4,
        UserVariable5 = TGlobalVariable.UserVariable5,
        UserVariable6 = TGlobalVariable.UserVariable6,
        UserVariable7 = TGlobalVariable.UserVariable7,
        UserVariable8 = TGlobalVariable.UserVariable8,
        TxBufOffset = TGlobalVariable.TxBufOffset,
        UserDataBufOffset = TGlobalVariable.UserDataBufOffset,
        PktBuffLength = TGlobalVariable.PktBuffLength,
        IpProtocolSenderId = TGlobalVariable.IpProtocolSenderId,
        PuiID = TGlobalVariable.PuiID,
    }

    /// <summary>Why the radio sent its status broadcast.</summary>
    public enum EventReason : byte
    {
        CallStateBrdcst = 0,
        ReportSending,
        ReportDelivered,
        DmrIcmp,
        ChannelChanged,
    }
}

namespace GALVETIX.PrivaZa.Enums
{
    /// <summary>How a value is packed into or read from a data buffer.</summary>
    public enum TPackAlgorithm : byte
    {
        Uintvar = 0,
        Sintvar,
        BeUInt32,
        BeUInt24,
        BeUInt16,
        Byte,
        LeUInt32,
        LeUInt24,
        LeUInt16,
    }

    /// <summary>What a traced event does with the report.</summary>
    public enum TControl : byte
    {
        SaveToMemory = 0,
        AddToReport,
        AddToReportAndTransmit,
        AddToReportAndPriorityTransmit,
        AddToReportAndImmediatelyTransmit,
    }

    /// <summary>Where on the radio display a text goes.</summary>
    public enum TDisplayTextRegion : byte
    {
        Region1 = 0,
        Region2,
        Region3,
        Region4,
        OverlayText,
        PlaceIntoBotIconRegion,
    }

    public enum TDisplayTextClass : byte
    {
        TText = 0,
        TMenu,
    }

    public enum ToneControls : byte
    {
        Start = 0,
        Stop,
        Enable,
        Disable,
    }

    /// <summary>Radio alert tones. Continuous tones sound until stopped; momentary ones once.</summary>
    public enum ToneIdentifiers : byte
    {
        TestTone1 = 0,
        TestTone2,
        PositiveIndicatorTone,
        NegativeIndicatorTone,
        RepeatingRingStyleTone1 = 0x40,
        RepeatingRingStyleTone2,
        EmergencyAlarmTone,
    }

    public enum ContinuousToneIdentifiers : byte
    {
        RepeatingRingStyleTone1 = ToneIdentifiers.RepeatingRingStyleTone1,
        RepeatingRingStyleTone2 = ToneIdentifiers.RepeatingRingStyleTone2,
        EmergencyAlarmTone = ToneIdentifiers.EmergencyAlarmTone,
    }

    public enum MomentaryToneIdentifiers : byte
    {
        TestTone1 = ToneIdentifiers.TestTone1,
        TestTone2 = ToneIdentifiers.TestTone2,
        PositiveIndicatorTone = ToneIdentifiers.PositiveIndicatorTone,
        NegativeIndicatorTone = ToneIdentifiers.NegativeIndicatorTone,
    }

    /// <summary>Radio buttons a script can press (programmable user input).</summary>
    public enum ButtonControlOpcode : byte
    {
        Ptt = 0,
        SideButton1,
        SideButton2,
        SideButton3,
        TopButton,
        EmergencyButton,
        ChannelUp,
        ChannelDown,
    }

    /// <summary>User events a script raises; the first four match the numbers of the traced and sent events.</summary>
    public enum UserEvents : byte
    {
        UserEvent1 = 0,
        UserEvent2,
        UserEvent3,
        UserEvent4,
        UserEventWParam1,
    }

    public enum PuiState : byte
    {
        Release = 0,
        Press = 1,
    }

    public enum PuiStates : byte
    {
        Release = 0,
        Press = 1,
        LongPress = 2,
    }

    /// <summary>Input pins as bit flags.</summary>
    [System.Flags]
    public enum SwiftInputPins : uint
    {
        Pin1 = 0x1,
        Pin2 = 0x2,
        Pin3 = 0x4,
        Pin4 = 0x8,
        Pin5 = 0x10,
    }

    /// <summary>Output pins as bit flags.</summary>
    [System.Flags]
    public enum SwiftOutputPins : uint
    {
        Pout1 = 0x1,
        Pout2 = 0x2,
        Pout3 = 0x4,
        Pout4 = 0x8,
        Pout16 = 0x8000,
    }

    public enum TOutputPinsControl : byte
    {
        ClearOutputPins = 0,
        SetOutputPins,
        ToggleOutputPins,
    }

    public enum SwiftCallStates : byte
    {
        Idle = 0,
        StartedIncoming,
        EndedIncoming,
        StartedOutgoing,
        EndedOutgoing,
    }

    public enum RadioTargets : byte
    {
        Any = 0,
        Radio,
        Group,
        AllCall,
        Phone,
        GroupPhone,
        BrdcstCapMax,
    }

}

namespace GALVETIX.PrivaZa.Enums
{
    /// <summary>Event identifiers of the EL engine.</summary>
    public static class SwiftEvents
    {
        /// <summary>Events a script traces into the report.</summary>
        public enum TEvent : byte
        {
            UserEvent1 = 0,
            UserEvent2,
            UserEvent3,
            UserEvent4,
            Gps,
            InputPin,
            OutputPin,
            ManDown,
            NoMovement,
            CrashDetected,
            LoneWorker,
            ReceivedReport,
            VarLenDebugData,
        }

        /// <summary>Events sent to a radio or peripheral without a parameter.</summary>
        public enum TEventID : byte
        {
            UserEvent1 = 0,
            UserEvent2,
            UserEvent3,
            UserEvent4,
            ReceivedReport,
            VarLenDebugData,
        }

        public enum TEventWParamID : byte
        {
            UserEventWParam1 = 0,
            UserEventWParam2,
        }

        public enum TEventW2ParamID : byte
        {
            TUserEventW2Param1 = 0,
        }
    }
}

namespace GALVETIX.PrivaZa.Modules.Bcon
{
    /// <summary>Presence of a tracked device (beacon).</summary>
    public enum PresenceEvents : byte
    {
        Assigned = 0,
        Unassigned,
        Lost,
    }
}

namespace GALVETIX.PrivaZa.Enums.TimerTypes
{
}

namespace GALVETIX.PrivaZa.Functions.Mototrbo
{
    public enum MototrboMenuIds : byte
    {
        Scan = 0,
        Contacts,
        Messages,
        Utilities,
    }

    public enum MototrboMenuIcons : byte
    {
        None = 0,
        Settings,
        Info,
        Alert,
    }
}
