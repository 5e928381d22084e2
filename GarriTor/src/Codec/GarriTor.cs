using System;
using System.Security;

namespace Codec
{
    internal sealed class SessionState
    {
        public int Status;
        public int Offset;
        public int Length;
        public int Position;
        public int StartTime;
        public int EndTime;
        public DecoderContext Primary;
        public DecoderContext Secondary;
    }

    internal sealed class StreamHelpers
    {
        public static void ResolveStartTime(CallContext context)
        {
            context.Ⴄ = GarriTor.Rtsp.RTSPResponse.Ⴐ(149, 161);
        }

        public static void ResolveEndTime(CallContext context)
        {
            context.Ⴐ = GarriTor.Rtsp.RTSPResponse.Ⴐ(188, 136);
        }

        public static void ComputeElapsed(DateTime start, DateTime end, ref TimeSpan elapsed)
        {
            elapsed = TimeCalculator.ElapsedSince(ref start, end, 580, 535);
        }

        public static long ReadDurationTicks(CallContext context)
        {
            TimeSpan elapsed = default(TimeSpan);
            ComputeElapsed(context.Ⴐ, context.Ⴄ, ref elapsed);
            // Falls back to a fixed 1000000 when the seconds value read from the span is zero or
            // less, so a too-short or reversed interval never yields a computed duration.
            if (StreamInfo.GetSeconds(ref elapsed, 452, '\u0180') > 0)
                return MathHelper.Ⴓ(ref elapsed, '\u009c', 234) / 10;
            return 1000000L;
        }

        public static long ReadTimestamp()
        {
            // Packs three values into 24 bits; each must be in 0..255 or the ORed fields overlap.
            // For example, 1, 2 and 3 give 0x010203 = 66051.
            return BitFlags.oi << 16 | BitFlags.oj << 8 | BitFlags.ok;
        }

        /// <summary>
        /// Undoes the packing of ReadTimestamp; 66051 gives 1 here, 2 from ExtractMiddleByte and 3
        /// from ExtractLowByte.
        /// </summary>
        public static long ExtractHighByte(long value)
        {
            return value >> 16 & 255L;
        }

        public static long ExtractMiddleByte(long value)
        {
            return value >> 8 & 255L;
        }

        public static long ExtractLowByte(long value)
        {
            return value & 255L;
        }

        public static string GetHeaderName()
        {
            return BitFlags.ol;
        }

        public static string GetHeaderValue()
        {
            return BitFlags.om;
        }

        public static string FormatHeader(InputSource source)
        {
            if (source != null)
                return source.Ⴄ;
            // A null source still yields a string rather than null.
            return GarriTor.Sdp.SDPBandwidth.Ⴓ(562048018, 15, null, 5);
        }

        public static string ResolveTypeName(ResultCode code)
        {
            switch (code)
            {
                case ResultCode.Ok:
                    return GarriTor.Rtp.RTPReceiver.Ⴍ(6, typeof(GarriTor.MP4Toolkit.TrackReferenceBox), 672283693);
                case ResultCode.Pending:
                    return GarriTor.Rtp.RTPReceiver.Ⴍ(1, typeof(GarriTor.Rtp.NtpSyncTime), 672283680);
                case ResultCode.Partial:
                    return GarriTor.Rtp.RTPReceiver.Ⴍ(1, typeof(GarriTor.Network.UdpNetworkMulticastClient), 672283715);
                case ResultCode.Truncated:
                    return GarriTor.Rtp.RTPReceiver.Ⴍ(6, typeof(BlockContext.ChannelHeader), 672283758);
                case ResultCode.NotFound:
                    return GarriTor.Rtp.RTPReceiver.Ⴍ(7, typeof(PayloadReader), 672283764);
                case ResultCode.Invalid:
                    return GarriTor.Rtp.RTPReceiver.Ⴍ(6, typeof(GarriTor.Imaging.Blob), 672284069);
                case ResultCode.Unsupported:
                    return GarriTor.Rtp.RTPReceiver.Ⴍ(7, typeof(EncoderState), 672284126);
                case ResultCode.Denied:
                    return GarriTor.Rtp.RTPReceiver.Ⴍ(5, typeof(GarriTor.IWriter), 672283929);
                case ResultCode.Failed:
                    return GarriTor.Rtp.RTPReceiver.Ⴍ(3, typeof(ByteTransferHandler), 672283942);
                case ResultCode.Timeout:
                    return BitHelper.Ⴗ(3, 7874726, '?');
            }
            // Any code without its own case, including values outside the enum, lands here.
            return GarriTor.Network.TcpNetworkClient.Ⴐ(7, 167629918, typeof(GarriTor.Rtp.JitterBuffer<>.ႭႭႷ<>));
        }

        public static string ResolveName(DecoderContext2 context)
        {
            if (context != null)
                return ResolveTypeName(context.Ⴍ);
            // A null context is reported as if it carried ResultCode.Failed.
            return ResolveTypeName(ResultCode.Failed);
        }

        public static byte[] GetPayloadBytes(DecoderContext2 context)
        {
            if (context == null)
                return null;
            // An Ok result carries no payload, so callers get null both here and for a null
            // context.
            if (context.Ⴍ == ResultCode.Ok)
                return null;
            // Ⴅ takes precedence; byv is used only when Ⴅ is null.
            if (context.Ⴅ != null)
                return context.Ⴅ.Ⴓ;
            return context.byv;
        }

        public static int GetStatusCode(InputSource source)
        {
            // A null source reads as status 0.
            if (source == null)
                return 0;
            return source.byu;
        }
    }

    internal static class RequestDispatcher
    {
        internal delegate void ReceiveHandler(DecodeContext context, MacroBlock block);

        internal static ResultCode Dispatch(ref StreamInfo info, InputSource source, EqualityHelper helper, int length, int flags)
        {
            ResultCode result = ResultCode.Ok;
            // The caller's StreamInfo is always replaced, even when the header step is skipped.
            info = new StreamInfo();
            info.Header = source;
            // source is dereferenced without a check, so a null source throws
            // NullReferenceException.
            info.Name = source.Ⴄ;
            info.Timing = null;
            info.Length = length;
            info.Attributes.Ⴈ = helper;
            // The header handler runs only when the BitFlags.pb bits are clear in length;
            // otherwise the result stays Ok.
            if ((length & BitFlags.pb) == 0)
            {
                result = info.Header.byn(info);
                if (result != ResultCode.Ok)
                {
                    info.Payload = info.Timing != null ? info.Timing.Ⴈ : null;
                    if (info.Timing != null)
                    {
                        info.Timing.Ⴃ = info.Header;
                        ((SessionState2)info.Timing.Ⴐ).Ⴃ = info.Header;
                    }
                }
            }
            // The outcome is stored on info whether or not the handler ran.
            info.Codec = result;
            return result;
        }

        internal static ResultCode ProcessBuffer(InputSource source, byte[] buffer, uint length, TimingInfo timing)
        {
            return ResultCode.Ok;
        }

        internal static ResultCode ProcessRequest(DecoderContext2 context, TimingInfo timing)
        {
            return ResultCode.Ok;
        }

        internal static ResultCode InvokeHandler(StreamInfo info, byte[] buffer, int offset, uint length, DecodeContext context, int flags)
        {
            ResultCode result;
            // Bad arguments, including a zero length, are reported as Failed before the Pending
            // check for a stream that is not fully set up.
            if (info == null || buffer == null || length == 0)
                result = ResultCode.Failed;
            else if (info.Header == null || info.Timing == null)
                result = ResultCode.Pending;
            else
                result = info.Header.bys.byg(info.Timing.Ⴐ, buffer, offset, length, context, flags);
            // A null info has nowhere to store the result, so it is only returned.
            if (info != null)
                info.Codec = result;
            return result;
        }

        internal static MacroBlock FindHandler(StreamInfo info, ref MacroBlock block)
        {
            // An incomplete stream returns null without calling the handler, leaving block
            // unchanged.
            if (info == null || info.Header == null || info.Timing == null)
                return null;
            object result = info.Header.bys.Ⴗ(info.Timing.Ⴐ, ref block);
            // A handler result that is not a MacroBlock also comes back as null.
            return result as MacroBlock;
        }

        internal static ResultCode RegisterHandler(DecoderContext2 context, ReceiveHandler handler, DecodeContext state)
        {
            return ResultCode.Ok;
        }

        internal static ResultCode RegisterFilter(DecoderContext2 context, ItemEventHandler handler, DecodeContext state)
        {
            return ResultCode.Ok;
        }

        internal static ResultCode ApplySettings(DecoderContext2 context, ChannelSettings settings, DecodeContext state)
        {
            ResultCode result = ResultCode.Ok;
            if (context != null)
                context.Ⴍ = result;
            return result;
        }

        internal static ResultCode ApplyFlags(DecoderContext2 context, ChannelSettings settings, uint flags)
        {
            // Always reports Partial, and stores it on the context when one is given.
            ResultCode result = ResultCode.Partial;
            if (context != null)
                context.Ⴍ = result;
            return result;
        }
    }

    internal sealed class TimingInfo
    {
        public uint Seconds;
        public uint Milliseconds;
        public uint Ticks;
        public uint Count;
    }

    internal sealed class EqualityHelper
    {
        public uint Left;
        public uint Right;
        public uint Hash;

        [SecuritySafeCritical]
        internal static bool AreEqual<T0, T1>(T1 first, T0 second, short key, int seed) where T0 : class where T1 : class
        {
            return (object)first != (object)second;
        }
    }
}
