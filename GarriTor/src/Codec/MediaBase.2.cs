/*
 * Defines plain data holders for media frames, RTSP connection state, per-frame configuration and
 * slot pools. It also defines small static wrappers that each run one library call only when two
 * key arguments XOR to a fixed constant, and otherwise return a fixed fallback or do nothing. Copy
 * constructors and CopyFrom methods move state between SessionBase and MediaFrame, between
 * ConfigSnapshot instances and between ItemRecord instances, some by fresh allocation and some by
 * plain assignment. SlotPool ties a ChainNode and a SlotTable to one shared array when
 * constructed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System.Media;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Reflection.Emit;
using System.Security.Principal;
using System.Diagnostics.CodeAnalysis;
using System.Security.AccessControl;
using System.Runtime.ExceptionServices;
using System.Resources;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.IO.Compression;
using System.Xml.Schema;
using System.IO.IsolatedStorage;

namespace Codec
{
	internal sealed class PeerEndpoint
	{
		public int Port;

		public uint Flags;

		public uint Length;

		public LockedState State;

		public ChunkBuffer Buffer = new ChunkBuffer();

		[SecuritySafeCritical]
		internal static IPAddress ParseAddress<TAddress>(TAddress address, char keyA, char keyB) where TAddress : class
		{
			// With keyA and keyB XORing to 110 the address is parsed; any other pair yields null.
			// IPAddress.Parse throws FormatException on text that is not an address, and the cast
			// throws InvalidCastException if address is not a string.
			if ((keyA ^ keyB) - 110 != 0)
			{
				return null;
			}
			return IPAddress.Parse((string)(object)address);
		}
	}
	internal sealed class TransportPair
	{
		public HeaderBlock Inbound = new HeaderBlock();

		public HeaderBlock Outbound = new HeaderBlock();
	}
	internal class SessionBase
	{
		/// <summary>
		/// Per-connection RTSP record grouping transactions, pending messages, two semaphores, a
		/// worker thread and callbacks; no field has an initializer, so references start null,
		/// flags false and SequenceNumber zero.
		/// </summary>
		internal sealed class ConnectionState
		{
			internal Dictionary<string, GarriTor.Rtsp.Transaction> Transactions;

			internal GarriTor.Rtsp.InterleaveBuffer Interleave;

			internal List<GarriTor.Rtsp.RTSPMessage> PendingMessages;

			internal Semaphore SendGate;

			internal List<GarriTor.Rtsp.RtspTrackInfo> Tracks;

			internal bool IsConnected;

			internal GarriTor.Rtsp.WwwAuth Auth;

			internal GarriTor.Network.TcpNetworkClient Client;

			internal bool IsClosing;

			internal string SessionId;

			internal Semaphore ReceiveGate;

			internal Thread WorkerThread;

			internal EndPoint RemoteEndPoint;

			internal string Host;

			internal GarriTor.Rtsp.LogEventCallback LogHandler;

			internal GarriTor.Rtsp.RtspInterleaveDataCallback InterleaveHandler;

			internal GarriTor.Rtsp.BeforeSendCallBack BeforeSend;

			internal GarriTor.Rtsp.BeforeReceiveCallback BeforeReceive;

			internal GarriTor.Rtsp.RtspRequestReceivedCallback RequestReceived;

			internal string Url;

			internal int SequenceNumber;
		}

		public uint Offset;

		public MediaFrame Owner;

		public byte[] Data;

		public long Timestamp;

		public EncoderTables Cookies = new EncoderTables();

		public PrefixRegistry Meta = new PrefixRegistry();

		public DualBuffer Connection = new DualBuffer();

		public SessionBase()
		{
		}

		/// <summary>
		/// Data gets a new array of the same length as other.Data before both are passed to
		/// Representation.Ⴐ, so a null other.Data throws NullReferenceException here. Meta fields
		/// are assigned one at a time into this instance's own Meta rather than replacing Meta
		/// itself.
		/// </summary>
		public SessionBase(MediaFrame other)
		{
			Offset = other.Offset;
			Cookies = other.Cookies;
			Owner = other;
			Data = new byte[other.Data.Length];
			GarriTor.Dash.Representation.Ⴐ<Array, Array>(other.Data, Data, other.Data.Length, 374, '\u0146');
			Timestamp = other.Timestamp;
			Meta.Names = other.Meta.Names;
			Meta.Limit = other.Meta.Limit;
			Meta.Base = other.Meta.Base;
			Meta.Segments = other.Meta.Segments;
			Meta.Count = other.Meta.Count;
		}
	}
	internal sealed class MediaFrame : SessionBase
	{
		internal sealed class FrameInfo
		{
			internal int Count;

			internal bool IsDone;

			internal int Index;

			internal int Length;
		}

		public EncoderSettings Track;

		public LzmaDecoder Header;

		public byte[] Payload;

		public uint Sequence;

		public uint Ticks;

		public int Rate;

		public uint Index;

		public SampleCounters Counters = new SampleCounters();

		public ConfigSnapshot Config = new ConfigSnapshot();

		public PlanarFrame Bytes = new PlanarFrame();

		public Bounds Range = new Bounds();

		public SlotPool Pool = new SlotPool(64);

		public MediaFrame()
		{
		}

		/// <summary>
		/// The parameterless base constructor runs first, so the Connection, Meta and Cookies it
		/// creates are then replaced by the values from other; the remaining fields keep their
		/// defaults.
		/// </summary>
		public MediaFrame(SessionBase other)
		{
			Owner = other.Owner;
			Connection = other.Connection;
			Meta = other.Meta;
			Cookies = other.Cookies;
		}

		/// <summary>
		/// Carries over only the header, payload and numeric fields declared on MediaFrame; base
		/// fields such as Data, Offset and Timestamp stay at their defaults, and Counters, Config,
		/// Bytes, Range and Pool are new instances. A null other.Payload throws
		/// NullReferenceException.
		/// </summary>
		public MediaFrame(MediaFrame other)
		{
			Header = other.Header;
			Payload = new byte[other.Payload.Length];
			GarriTor.Dash.Representation.Ⴐ<Array, Array>(other.Payload, Payload, other.Payload.Length, 284, 'Ĭ');
			Sequence = other.Sequence;
			Ticks = other.Ticks;
			Rate = other.Rate;
			Index = other.Index;
		}
	}
	internal sealed class HeaderBlock
	{
		public ReadState State;

		public WriteState Output;

		public byte[] Buffer;

		[SecuritySafeCritical]
		internal static void AppendPairs<TValue, TName, TCollection>(TCollection collection, TName name, TValue value, int keyA, int keyB) where TValue : class where TName : class where TCollection : NameValueCollection
		{
			// Adds the pair only when keyB XOR keyA equals 62; otherwise the collection is left
			// unchanged. NameValueCollection.Add appends to an existing name rather than replacing
			// its value.
			if ((keyB ^ keyA) - 62 == 0)
			{
				collection.Add((string)(object)name, (string)(object)value);
			}
		}
	}
	internal sealed class ScratchBuffers
	{
		public uint[] Counts = new uint[4];

		public ulong[] Stamps = new ulong[4];

		public double[] Ratios = new double[4];

		[SecuritySafeCritical]
		internal static byte ReadByteFrom<TReader>(TReader reader, int keyA, char keyB) where TReader : BinaryReader
		{
			// Returns 3 without touching the reader unless the keys XOR to 83; only the matching
			// case advances the stream by one byte, and it can throw EndOfStreamException.
			if ((keyA ^ keyB) - 83 != 0)
			{
				return 3;
			}
			return reader.ReadByte();
		}

		[SecuritySafeCritical]
		internal static bool IsSocketConnected<TSocket>(TSocket socket, short keyA, short keyB) where TSocket : System.Net.Sockets.Socket
		{
			// Mismatched keys report true; only keys XORing to 16 read Socket.Connected, which
			// reflects the socket state as of its last operation.
			if ((keyA ^ keyB) - 16 != 0)
			{
				return true;
			}
			return socket.Connected;
		}
	}
	internal sealed class LockedState
	{
		[StructLayout(LayoutKind.Auto)]
		internal struct SdpHolder
		{
			internal GarriTor.Sdp.SDPMessage Sdp;
		}

		public RequestLine Line;

		public LongParser Parser = new LongParser();

		[SecuritySafeCritical]
		internal static void ReleaseLock<TLock>(TLock lockObject, char keyA, char keyB)
		{
			// Exits the monitor only for keys XORing to 39; in that case the calling thread must
			// hold the lock on lockObject, or Monitor.Exit throws SynchronizationLockException. A
			// value-type TLock is boxed into a new object and so can never match an entered lock.
			if ((keyB ^ keyA) - 39 == 0)
			{
				Monitor.Exit((object)lockObject);
			}
		}
	}
	internal sealed class LongParser
	{
		public ChunkBuffer Timing = new ChunkBuffer();

		public ChunkBuffer Clock = new ChunkBuffer();

		public BitReader2 Reader = new BitReader2();

		public byte[] Scratch = new byte[128];

		[SecuritySafeCritical]
		internal static long ParseLong<TText>(TText text, short keyA, short keyB) where TText : class
		{
			// Keys not XORing to 32 give 7; otherwise long.Parse applies, throwing FormatException
			// for bad text or OverflowException for out-of-range text.
			if ((keyB ^ keyA) - 32 != 0)
			{
				return 7L;
			}
			return long.Parse((string)(object)text);
		}
	}
	internal sealed class SampleCounters
	{
		public ChainNode Chain;

		public RateTable Rates;

		public int Samples;

		public uint Total;

		public uint Sum;

		public uint Minimum;

		public uint Maximum;

		public uint First;

		public uint Last;

		public uint Low;

		public uint High;
	}
	internal sealed class ChainNode
	{
		public uint Head;

		public uint Tail;

		public LockedState[] Holders;

		public int Depth;

		[SecuritySafeCritical]
		internal static Exception GetInnerException<TException>(TException exception, char keyA, char keyB) where TException : Exception
		{
			// Returns null for keys not XORing to 122, which callers cannot tell apart from an
			// exception that has no inner exception.
			if ((keyA ^ keyB) - 122 != 0)
			{
				return null;
			}
			return exception.InnerException;
		}
	}
	internal sealed class ConfigSnapshot
	{
		public int Width;

		public int Height;

		public int Depths;

		public double Scale;

		public int Left;

		public int Top;

		public int Right;

		public int Bottom;

		public int Gain;

		public int Offset;

		public int Bias;

		public int Mode;

		public int Level;

		public int Quality;

		public int Threshold;

		public int Ratio;

		public int Limit;

		public int Window;

		public int Step;

		public int Delay;

		public int Timeout;

		public int Retries;

		public int Buffering;

		public int Interval;

		public int Padding;

		public int Margin;

		public int Alignment;

		public int Priority;

		public int Weight;

		public int Phase;

		public int Spacing;

		public int Order;

		public int Tier;

		public int Stride;

		public int Span;

		public int Extent;

		public int Cap;

		public int Floor;

		public int Ceiling;

		public int Score;

		public int Rank;

		public ChunkBuffer Timing;

		public ChainNode Chain;

		/// <summary>
		/// Copies every scalar field, then gives this snapshot its own ChunkBuffer filled from
		/// other.Timing and a new ChainNode holding only other's Head and Tail. The new node's
		/// Holders stays null and its Depth stays zero. other.Chain must be non-null or this
		/// throws.
		/// </summary>
		public void CopyFrom(ConfigSnapshot other)
		{
			Width = other.Width;
			Height = other.Height;
			Depths = other.Depths;
			Scale = other.Scale;
			Left = other.Left;
			Top = other.Top;
			Right = other.Right;
			Bottom = other.Bottom;
			Gain = other.Gain;
			Offset = other.Offset;
			Bias = other.Bias;
			Mode = other.Mode;
			Level = other.Level;
			Quality = other.Quality;
			Threshold = other.Threshold;
			Ratio = other.Ratio;
			Limit = other.Limit;
			Window = other.Window;
			Step = other.Step;
			Delay = other.Delay;
			Timeout = other.Timeout;
			Retries = other.Retries;
			Buffering = other.Buffering;
			Interval = other.Interval;
			Padding = other.Padding;
			Margin = other.Margin;
			Alignment = other.Alignment;
			Priority = other.Priority;
			Weight = other.Weight;
			Phase = other.Phase;
			Spacing = other.Spacing;
			Order = other.Order;
			Tier = other.Tier;
			Stride = other.Stride;
			Span = other.Span;
			Extent = other.Extent;
			Cap = other.Cap;
			Floor = other.Floor;
			Ceiling = other.Ceiling;
			Score = other.Score;
			Rank = other.Rank;
			Timing = new ChunkBuffer();
			Timing.CopyFrom(other.Timing);
			Chain = new ChainNode();
			Chain.Head = other.Chain.Head;
			Chain.Tail = other.Chain.Tail;
		}

		[SecuritySafeCritical]
		internal static void LoadDocument<TDocument, TStream>(TDocument document, TStream stream, char keyA, int keyB) where TDocument : XmlDocument where TStream : Stream
		{
			// Loads only when keyA XOR keyB is 104. Clearing XmlResolver first stops Load from
			// fetching external DTDs or entities.
			if ((keyA ^ keyB) - 104 == 0)
			{
				document.XmlResolver = null;
				document.Load(stream);
			}
		}
	}
	internal sealed class Bounds
	{
		public int Low;

		public int Mid;

		public int High;
	}
	internal sealed class SlotTable
	{
		public LockedState[] Entries;

		public ChainNode Link = new ChainNode();

		[SecuritySafeCritical]
		internal static SocketError GetSocketError<TArgs>(TArgs args, char keyA, short keyB) where TArgs : SocketAsyncEventArgs
		{
			// Mismatched keys report SocketError.Success, so only keys XORing to 22 surface the
			// real result of the operation.
			if ((keyA ^ keyB) - 22 != 0)
			{
				return SocketError.Success;
			}
			return args.SocketError;
		}
	}
	internal sealed class SlotPool
	{
		public ChainNode Anchor;

		public SlotTable Slots = new SlotTable();

		/// <summary>
		/// Anchor becomes Slots.Link, replacing the ChainNode the SlotTable created. Anchor's
		/// Holders refers to the same array as Slots.Entries, so elements written through either
		/// are seen by both. Entries starts as count null references, and MediaFrame uses 64.
		/// </summary>
		public SlotPool(int count)
		{
			Anchor = new ChainNode();
			Slots.Link = Anchor;
			Slots.Entries = new LockedState[count];
			Slots.Link.Holders = Slots.Entries;
		}
	}
	internal sealed class InitialState
	{
		public int Version;

		public SampleCounters Counters = new SampleCounters();

		/// <summary>
		/// Resets every counter to zero except Low and High, which start at 3, and takes Rates from
		/// RateTable.Ⴈ.
		/// </summary>
		public InitialState()
		{
			Version = 0;
			Counters.Chain = null;
			Counters.Rates = RateTable.Ⴈ;
			Counters.Samples = 0;
			Counters.Total = 0u;
			Counters.Sum = 0u;
			Counters.Minimum = 0u;
			Counters.Maximum = 0u;
			Counters.First = 0u;
			Counters.Last = 0u;
			Counters.Low = 3u;
			Counters.High = 3u;
		}
	}
	internal sealed class ItemRecord
	{
		internal sealed class AdtsHolder
		{
			internal GarriTor.MP4Toolkit.AdtsVarData Data;
		}

		public int Index;

		public byte[] Payload = new byte[19];

		/// <summary>
		/// Fills each element with a new ItemRecord so CopyAll can call CopyFrom on every target
		/// slot. A count of zero gives an empty array, and a negative count throws
		/// OverflowException.
		/// </summary>
		public static ItemRecord[] CreateArray(int count)
		{
			ItemRecord[] result = new ItemRecord[count];
			for (int i = 0; i < count; i++)
			{
				result[i] = new ItemRecord();
			}
			return result;
		}

		public void CopyFrom(ItemRecord other)
		{
			// Passes a fixed length of 19, matching the Payload size every ItemRecord allocates.
			GarriTor.Dash.Representation.Ⴐ<Array, Array>(other.Payload, Payload, 19, 981, 'ϥ');
			Index = other.Index;
		}

		public static void CopyAll(ItemRecord[] source, ItemRecord[] target)
		{
			// Iterates over the source length, so target must be at least as long and have no null
			// entries; an empty source copies nothing.
			int length = source.Length;
			for (int i = 0; i < length; i++)
			{
				target[i].CopyFrom(source[i]);
			}
		}
	}
}
