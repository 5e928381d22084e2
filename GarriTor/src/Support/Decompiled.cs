using System;
using System.Net.Sockets;
using System.Security;

namespace Support
{
  internal sealed class SocketState
  {
    public int Length;
    public int Position;
    public int Capacity;
    public int Flags;
    public int Index;
    public int Limit;
    public DataHandler Sender;
    public DataHandler Receiver;

    [SecuritySafeCritical]
    internal static void ConfigureTtl<T0>(T0 socket, short ttl, char key1, char key2) where T0 : Socket
    {
      if (((key1 ^ key2) - 23) == 0)
        socket.Ttl = ttl;
    }

    [SecuritySafeCritical]
    internal static int ReceiveInto<T0>(T0 socket, byte[] buffer, int offset, int size, SocketFlags flags, ref SocketError error, int key1, short key2) where T0 : Socket
    {
      if (((key1 ^ key2) - 113) == 0)
        return socket.Receive(buffer, offset, size, flags, out error);
      return offset;
    }
  }
}
namespace Support
{
  internal sealed class TimeHelper2
  {
    public static void SetStartTime(Timestamps times)
    {
      times.Start = JaggedArrays.GetTimestamp(799, 841);
    }

    public static void SetEndTime(Timestamps times)
    {
      times.End = JaggedArrays.GetTimestamp(296, 382);
    }

    public static void ComputeDuration(DateTime end, DateTime start, ref TimeSpan duration)
    {
      duration = GarriTor.MP4Toolkit.FragmentConfig.DifferenceBetween(ref end, start, 686, 645);
    }

    public static long GetDurationMicroseconds(Timestamps times)
    {
      TimeSpan duration = new TimeSpan();
      TimeHelper2.ComputeDuration(times.End, times.Start, ref duration);
      if (GarriTor.Network.UdpNetworkClient.CompareSpan(ref duration, '\u031C', 856) > 0)
        return 1000000L;
      return StreamHelpers.GetTicks(ref duration, 'Ʋ', 'Ƅ') / 10L;
    }

    public static long PackClockValue()
    {
      long high = BitLayout.HighPart;
      long middle = (long) BitLayout.MiddlePart;
      int lowPart = BitLayout.LowPart;
      long low = (long) lowPart;
      return high << 16 | middle << 8 | low;
    }

    public static long ExtractThirdByte(long value)
    {
      return value >> 16 & (long) byte.MaxValue;
    }

    public static long ExtractSecondByte(long value)
    {
      long result = value;
      int shift = 8;
      return result >> shift & (long) byte.MaxValue;
    }

    public static long ExtractLowByte(long value)
    {
      long result = value & (long) byte.MaxValue;
      return result;
    }

    public static string GetLabelText()
    {
      return BitLayout.Label;
    }

    public static string GetAltLabelText()
    {
      string label = BitLayout.AltLabel;
      return label;
    }

    public static string GetDescriptorName(ProtocolState state)
    {
      if (state != null)
        return state.Endpoint;
      return GarriTor.Timing.ThisThread.DecodeString(1747624244, null, 3);
    }

    public static string GetAttributeName(TenKinds kind)
    {
      switch (kind)
      {
        case TenKinds.Value0:
          return GarriTor.Sdp.AttributeKeyValue.DecodeString(10L, 2, 2006936599, 14L);
        case TenKinds.Value1:
          return GarriTor.Sdp.AttributeKeyValue.DecodeString(14L, 0, 2006936675, 3L);
        case TenKinds.Value2:
          return GarriTor.Sdp.AttributeKeyValue.DecodeString(4L, 0, 2006936654, 2L);
        case TenKinds.Value3:
          return GarriTor.Sdp.AttributeKeyValue.DecodeString(3L, 3, 2006936663, 2L);
        case TenKinds.Value4:
          return GarriTor.Sdp.AttributeKeyValue.DecodeString(7L, 4, 2006936761, 1L);
        case TenKinds.Value5:
          return GarriTor.Sdp.AttributeKeyValue.DecodeString(5L, 1, 2006936812, 11L);
        case TenKinds.Value6:
          return GarriTor.Sdp.AttributeKeyValue.DecodeString(12L, 3, 2006936792, 4L);
        case TenKinds.Value7:
          return GarriTor.Sdp.AttributeKeyValue.DecodeString(3L, 1, 2006936833, 13L);
        case TenKinds.Value8:
          return GarriTor.Sdp.AttributeKeyValue.DecodeString(3L, 7, 2006936936, 4L);
        case TenKinds.Value9:
          return GarriTor.MP4Toolkit.SampleEntry.DecodeString(1077071466, 9, 6, null);
        default:
          return GarriTor.Network.UPnpMappingOperation.DecodeString(18, 363468533, 1);
      }
    }

    public static string GetKeyName(ConnectionInfo2 info)
    {
      if (info == null)
        return TimeHelper2.GetAttributeName(TenKinds.Value8);
      return TimeHelper2.GetAttributeName(info.Timing);
    }

    public static byte[] GetPayloadBytes(ConnectionInfo2 info)
    {
      if (info == null)
        return (byte[]) null;
      if (info.Timing != TenKinds.Value0 && info.Options != null)
        return info.Options.Token;
      return info.Token;
    }

    public static int GetFlagValue(ProtocolState state)
    {
      return state != null ? state.Limit : 0;
    }
  }
}
namespace Support
{
  internal static class RequestDispatcher
  {
    internal static TenKinds RunStateMachine(ref DecodingSession session, ProtocolState state, ClockInfo clock, int length, int key)
    {
      TenKinds status = TenKinds.Value0;
      session = new DecodingSession();
      session.Reader = state;
      session.Name = state.Endpoint;
      session.FrameMeta = null;
      session.Length = length;
      session.Scratch.Clock = clock;
      if ((length & BitLayout.SkipMask) == 0)
      {
        status = session.Reader.Sink(session);
        if (status != TenKinds.Value0)
        {
          session.Payload = session.FrameMeta != null ? session.FrameMeta.Event : null;
          if (session.FrameMeta != null)
          {
            session.FrameMeta.Source = session.Reader;
            ((ItemBase) session.FrameMeta.Item).Metadata = session.Reader;
          }
        }
      }
      session.Header = status;
      return status;
    }

    internal static TenKinds ResolveDefaultState(ProtocolState state, byte[] buffer, uint length, ReceiveStats stats)
    {
      TenKinds status = TenKinds.Value0;
      return status;
    }

    internal static TenKinds ResolveStartState(ConnectionInfo2 info, ReceiveStats stats)
    {
      TenKinds status = TenKinds.Value0;
      return status;
    }

    internal static TenKinds ProcessPacket(DecodingSession session, byte[] buffer, int offset, uint length, ParamBlock parameters, int key)
    {
      TenKinds status = TenKinds.Value0;
      if (session == null)
        return status;
      if (buffer == null || length == 0U)
        status = TenKinds.Value8;
      else if (session.Reader == null || session.FrameMeta == null)
        status = TenKinds.Value1;
      else
        status = session.Reader.Settings.PacketHandler(session.FrameMeta.Item, buffer, offset, length, parameters, key);
      session.Header = status;
      return status;
    }

    internal static DashUriSource InvokeResponseHandler(DecodingSession session, ref DashUriSource source)
    {
      object result = null;
      if (session != null && session.Reader != null && session.FrameMeta != null)
        result = session.Reader.Settings.FrameHandler(session.FrameMeta.Item, ref source);
      return result as DashUriSource;
    }

    internal static TenKinds HandleCallback(ConnectionInfo2 info, RequestDispatcher.ResponseCallback callback, ParamBlock parameters)
    {
      TenKinds status = TenKinds.Value0;
      return status;
    }

    internal static TenKinds HandleEvent(ConnectionInfo2 info, EventInfo eventInfo, ParamBlock parameters)
    {
      TenKinds status = TenKinds.Value0;
      return status;
    }

    internal static TenKinds HandleRequest(ConnectionInfo2 info, PacketHeader header, ParamBlock parameters)
    {
      TenKinds status = TenKinds.Value0;
      if (info != null)
        info.Timing = status;
      return status;
    }

    internal static TenKinds ResolveCompletionState(ConnectionInfo2 info, PacketHeader header, uint length)
    {
      TenKinds status = TenKinds.Value2;
      if (info != null)
        info.Timing = status;
      return status;
    }

    [SecuritySafeCritical]
    internal static bool AreSameUri<T0, T1>(T0 first, T1 second, int key1, int key2) where T0 : Uri where T1 : Uri
    {
      switch (key2 ^ key1)
      {
        case 0:
          return (Uri) first != (Uri) second;
        case 1:
          return (Uri) first == (Uri) second;
        default:
          return true;
      }
    }

    internal delegate void ResponseCallback(ParamBlock parameters, DashUriSource source);
  }
}
namespace Support
{
  internal sealed class ReceiveStats
  {
    public uint SendTime;
    public uint ReceiveTime;
    public uint RoundTrip;
    public uint Offset;
  }
}
namespace Support
{
  internal sealed class ClockInfo
  {
    public uint Seconds;
    public uint Fraction;
    public uint Sequence;
  }
}
