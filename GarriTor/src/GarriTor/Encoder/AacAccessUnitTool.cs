/*
 * Packs AAC frames into RFC 3640 access-unit payloads and unpacks them again. CreateAu copies each
 * frame through CreateSingleAu, which attaches a SizeLength+IndexLength-bit header in
 * ExtendedInfo. It then either serializes the frame at once or holds it in retainedAUs until
 * MaxPacketSize would be exceeded. SerializeAu writes a 16-bit header-length prefix, all headers,
 * then all frame data, and empties the list. CreateAuRtpFrame wraps each released payload in one
 * RTP packet using the shared NetworkConfiguration counters, while ExpandAu and
 * GetNumberOfFramesInAu read the same layout back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using GarriTor.Helpers;
using GarriTor.Rtp;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace GarriTor.Encoder
{
    //AU = RFC 3640 Access Units
    public class AacAccessUnitTool
    {
        
        /// <summary>
        /// Frames copied by CreateSingleAu and waiting for SerializeAu; each carries its AU-header
        /// bytes in ExtendedInfo.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<MediaBuffer<byte>> retainedAUs;

        /// <summary>
        /// Sum of payload and header bytes of every entry in retainedAUs; AddRetained raises it and
        /// SerializeAu lowers it back to 0 while copying.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int accumulatedBytes = 0;

        
        /// <summary>
        /// When true (the default) and nothing is retained, each frame is released alone in its own
        /// payload.
        /// </summary>
        public bool DontRetain;
        
        /// <summary>
        /// Byte limit checked before a frame joins a non-empty retained group; a single frame
        /// larger than this is still retained and released, never split or refused.
        /// </summary>
        public int MaxPacketSize;

        /// <summary>
        /// Bit width of the size field in each AU header; together with indexLength it sets the
        /// header width, 16 bits by default.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int sizeLength;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int indexLength;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int indexDeltaLength;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly AacAccessUnitToolNetworkConfiguration networkConfiguration;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AacAccessUnitTool()
        {
            retainedAUs = new List<MediaBuffer<byte>>();
            DontRetain = true;
            MaxPacketSize = 1200;

            sizeLength = 13;
            indexLength = 3;
            indexDeltaLength = 3;

            networkConfiguration = new AacAccessUnitToolNetworkConfiguration();
        }

        /// <summary>
        /// The arguments replace the 13/3/3 defaults; headers are handled in whole bytes, so
        /// (sizeLength + indexLength) &gt;&gt; 3 is the header size used throughout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public AacAccessUnitTool(int sizeLength, int indexLength, int indexDeltaLength)
        {
            retainedAUs = new List<MediaBuffer<byte>>();
            DontRetain = true;
            MaxPacketSize = 1200;

            this.sizeLength = 13;
            this.indexLength = 3;
            this.indexDeltaLength = 3;
            networkConfiguration = new AacAccessUnitToolNetworkConfiguration();
            this.sizeLength = sizeLength;
            this.indexLength = indexLength;
            this.indexDeltaLength = indexDeltaLength;
        }

        
        
        public int SizeLength { [MethodImpl(MethodImplOptions.NoInlining)]
		get { return sizeLength; } }

        
        
        public int IndexLength { [MethodImpl(MethodImplOptions.NoInlining)]
		get { return indexLength; } }

        
        
        public int IndexDeltaLength { [MethodImpl(MethodImplOptions.NoInlining)]
		get { return indexDeltaLength; } }

        
        
        public AacAccessUnitToolNetworkConfiguration NetworkConfiguration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
		get { return networkConfiguration; }
        }

        /// <summary>
        /// Copies the frame's bytes into a fresh array and builds its AU header, so later changes
        /// to the caller's buffer do not alter the retained frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private MediaBuffer<byte> CreateSingleAu(MediaBuffer<byte> inputData)
        {
            byte[] copy = new byte[inputData.Buffer.Count];
            byte[] extendedInfo = new byte[(SizeLength + IndexLength) >> 3];
            
            short aulength = (short)copy.Length;
            Array.Copy(inputData.Buffer.Array, inputData.Buffer.Offset, copy, 0, inputData.Buffer.Count);

            // Writes a SizeLength-bit size and a zero IndexLength-bit index, big-endian. For 13/3
            // and length 300 this gives 9 and 96, and (9<<8 | 96) >> 3 = 300.
            for (int k = 0; k < extendedInfo.Length; k++)
                extendedInfo[k] = (byte)((aulength << IndexLength) >> (8 * (extendedInfo.Length - 1 - k)));


            return new MediaBuffer<byte>(copy, inputData.StartTime, inputData.EndTime) { ExtendedInfo  = extendedInfo};
        }

        /// <summary>
        /// Discards retained frames without emitting them and zeroes the byte count; the network
        /// counters are left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void Reset()
        {
            retainedAUs.Clear();
            accumulatedBytes = 0;
        }

        /// <summary>
        /// Returns a serialized payload when one is released and null while the frame is only
        /// retained; a null input or buffer returns null without changing state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBuffer<byte> CreateAu(MediaBuffer<byte> inputData)
        {
            if (inputData?.Buffer == null) return null;

            // add this frame to the au packet under construction
            MediaBuffer<byte> mp = CreateSingleAu(inputData);

            // if we're doing immediate releases and there are no backed up packets then we're done
            if ((this.retainedAUs.Count == 0) && DontRetain)
            {
                AddRetained(mp);
                return SerializeAu();
            }

            //if adding this packet will exceed the maximum packet size (an AU alone is kept for the next packet)
            if (this.retainedAUs.Count > 0 && accumulatedBytes + mp.Buffer.Count > MaxPacketSize)
            {
                // release the collected aus
                MediaBuffer<byte> released = SerializeAu();
                // The frame that did not fit starts the next group; the size check above adds only
                // its payload bytes, not its header bytes.
                AddRetained(mp);
                return released;
            }

            // Example with DontRetain false and 400-byte frames: the first two raise
            // accumulatedBytes to 402 and 804; the third checks 804 + 400 = 1204 > 1200, so the
            // first two go out as an 806-byte payload and the third waits with 402.
            AddRetained(mp);

            //if we're not releasing immediately then collect packets
            //for later release
            return null;
        }

        /// <summary>
        /// Wraps a released payload in a one-packet RtpFrame with the marker set, and returns null
        /// while frames are retained. Each packet takes the current SequenceNumber and then
        /// increments it. The timestamp is the first frame's StartTime times ReferenceClock,
        /// rounded half away from zero, e.g. 0.5 s at 44100 gives 22050; ReferenceClock starts at
        /// 0, so timestamps are 0 until it is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public RtpFrame CreateAuRtpFrame(MediaBuffer<byte> inputData)
        {
            MediaBuffer<byte> buffer = CreateAu(inputData);
            if (buffer == null)
            {
                return null;
            }

            RtpFrame packets = new RtpFrame();
            RtpPacket p = new RtpPacket
            {
                DataPointer = buffer.Buffer,
                SequenceNumber = NetworkConfiguration.SequenceNumber,
            };
            NetworkConfiguration.SequenceNumber++;
            p.Ssrc = NetworkConfiguration.Ssrc;
            p.PayloadType = NetworkConfiguration.Payloadtype;
            p.Marker = true;
            p.Timestamp = (Math.Round(buffer.StartTime.TotalSeconds * NetworkConfiguration.ReferenceClock, 0, MidpointRounding.AwayFromZero).ToIntSafeTrunc());
            packets.AddPacket(p);

            return packets;
        }
        /// <summary>
        /// Same as the public overload, but adds initialTimestamp to the computed timestamp so the
        /// timestamps start from that offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal RtpFrame CreateAuRtpFrame(MediaBuffer<byte> inputData,int initialTimestamp)
        {
            MediaBuffer<byte> buffer = CreateAu(inputData);
            if (buffer == null)
            {
                return null;
            }

            RtpFrame packets = new RtpFrame();
            RtpPacket p = new RtpPacket
            {
                DataPointer = buffer.Buffer,
                SequenceNumber = NetworkConfiguration.SequenceNumber,
            };
            NetworkConfiguration.SequenceNumber++;
            p.Ssrc = NetworkConfiguration.Ssrc;
            p.PayloadType = NetworkConfiguration.Payloadtype;
            p.Marker = true;
            p.Timestamp = (initialTimestamp+ Math.Round(buffer.StartTime.TotalSeconds * NetworkConfiguration.ReferenceClock, 0, MidpointRounding.AwayFromZero).ToIntSafeTrunc());
            packets.AddPacket(p);

            return packets;
        }

        /// <summary>
        /// A null buffer counts as zero frames.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public int GetNumberOfFramesInAu(OffsetBuffer<byte> buffer)
        {
            return buffer != null ? GetNumberOfFramesInAu(buffer.Array, buffer.Offset, buffer.Count) : 0;
        }

        /// <summary>
        /// Counts frames from the 16-bit big-endian header-length prefix alone, without reading the
        /// headers or data: bytes 0x00 0x20 give 32 bits, and 32 / 16 = 2 frames with the default
        /// widths. Fewer than 4 bytes returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public int GetNumberOfFramesInAu(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
            {
                return 0;
            }

            if (count < 4)
            {
                //error in format
                return 0;
            }

            int auheaderlengthbits = (buffer[offset] << 8) | buffer[offset + 1];
            int auheaderlengthbytes = ((auheaderlengthbits) + 7) >> 3;

            return auheaderlengthbits / (SizeLength + IndexLength);
        }

        /// <summary>
        /// Splits a payload back into frames, giving each a StartTime from buffer.StartTime onward
        /// and a duration of aacConstantFrameSize / SampleFrequency, e.g. 1024 / 44100 ≈ 23.2 ms.
        /// The index field of each header is ignored, and frames follow one another in header
        /// order. Reading stops early, keeping the frames already read, when a header or its data
        /// would run past the buffer; input under 2 bytes returns an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public List<MediaBuffer<byte>> ExpandAu(MediaBuffer<byte> buffer,int aacConstantFrameSize)
        {
            List<MediaBuffer<byte>> expandedBuffer = new List<MediaBuffer<byte>>();
            if (buffer?.Buffer == null || buffer.Buffer.Count < 2)
            {
                return expandedBuffer;
            }
            int available = buffer.Buffer.Count;
            int auheaderlengthbits = (buffer.Buffer[0] << 8) | buffer.Buffer[1];
            int auheaderlengthbytes = ((auheaderlengthbits) + 7) >> 3;

            int numFrames = auheaderlengthbits / (SizeLength + IndexLength);

            // skip the 2 bytres of headerlength plus the header data: dataoffset is index of first stream AU data
            int dataoffset = 2 + auheaderlengthbytes;
            TimeSpan framespan = ((double)aacConstantFrameSize / NetworkConfiguration.SampleFrequency).SecondsToTimeSpanAccurate();
            TimeSpan startTime = buffer.StartTime;
            
            for (int i = 0; i < numFrames; i++)
            {
                // Headers are read as (SizeLength + IndexLength) / 8-byte words from offset 2.
                // Reading stops at the end of the buffer.
                int headerBytes = (SizeLength + IndexLength) >> 3;
                if (2 + (i + 1) * headerBytes > available)
                {
                    break;
                }
                // Builds the header as a big-endian integer, drops the index bits and masks to
                // SizeLength bits: header 0x09 0x60 gives 0x0960 >> 3 = 300.
                int q = 0;
                for (int k = 0; k < headerBytes; k++)
                    q = (q << 8) | buffer.Buffer[2 + i * headerBytes + k];
                var sizehdr = (ushort)(q >> IndexLength);
                var mask = (ushort)((1 << SizeLength) - 1);

                ushort sizeheader = (ushort)(sizehdr & mask);

                if (dataoffset > available || sizeheader > available - dataoffset)
                {
                    break;
                }

                MediaBuffer<byte> mbuf = new MediaBuffer<byte>(sizeheader);
                mbuf.Buffer.CopyFrom(buffer.Buffer.Array, buffer.Buffer.Offset + dataoffset, sizeheader);
                mbuf.StartTime = startTime;
                mbuf.EndTime = startTime + framespan;
                expandedBuffer.Add(mbuf);
                dataoffset += sizeheader;
                startTime += framespan;
            }

            return expandedBuffer;
        }

        /// <summary>
        /// Every path that retains a frame goes through here, so accumulatedBytes stays equal to
        /// the retained payload plus header bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void AddRetained(MediaBuffer<byte> mp)
        {
            retainedAUs.Add(mp);
            accumulatedBytes += mp.Buffer.Count + ((byte[])mp.ExtendedInfo).Length;
        }

        /// <summary>
        /// Called only when at least one frame is retained, since it reads retainedAUs[0] for the
        /// times. Layout: 2 bytes of header length in bits, then every AU header in order, then
        /// every frame's data in the same order; two default frames give a 32-bit prefix, headers
        /// at bytes 2-5 and data from byte 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private MediaBuffer<byte> SerializeAu()
        {
            short auHeaderLengthBits = (short)(retainedAUs.Count * (SizeLength + IndexLength));
            byte[] target = new byte[this.accumulatedBytes + 2];
            target[0] = (byte)((auHeaderLengthBits >> 8) & 0xff);
            target[1] = (byte)auHeaderLengthBits;

            int i = 2; // the header
            int offset = i + (auHeaderLengthBits >> 3);

            foreach (MediaBuffer<byte> au in retainedAUs)
            {
                // Subtracting each frame here returns accumulatedBytes to 0 by the end of the
                // loop.
                accumulatedBytes -= ((au.Buffer.Count + ((byte[])au.ExtendedInfo).Length));
                var extinfo = (byte[])au.ExtendedInfo;
                Array.Copy(extinfo, 0, target, i, extinfo.Length);
                i += extinfo.Length;
                Array.Copy(au.Buffer.Array, 0, target, offset, au.Buffer.Count);
                offset += au.Buffer.Count;
            }

            // The payload takes its start and end times from the first frame only.
            MediaBuffer<byte> released = new MediaBuffer<byte>(target, retainedAUs[0].StartTime, retainedAUs[0].EndTime);

            retainedAUs.Clear();

            return released;
        }
    }


    /// <summary>
    /// RTP and timing settings shared by the tool's packetizing and expanding methods;
    /// SequenceNumber is advanced by each released RTP frame.
    /// </summary>
    public class AacAccessUnitToolNetworkConfiguration
    {
        
        /// <summary>
        /// Samples per second that ExpandAu uses for frame durations; 44100 by default.
        /// </summary>
        public int SampleFrequency;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double referenceClock;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int ssrc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint sequenceNumber;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int payloadtype;
        
        public double ReferenceClock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
		get { return referenceClock; }
            [MethodImpl(MethodImplOptions.NoInlining)]
		set { referenceClock = value; }
        }
        
        public int Ssrc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
		get { return ssrc; }
            [MethodImpl(MethodImplOptions.NoInlining)]
		set { ssrc = value; }
        }
        
        public uint SequenceNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
		get { return sequenceNumber; }
            [MethodImpl(MethodImplOptions.NoInlining)]
		set { sequenceNumber = value; }
        }

        
        public int Payloadtype
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
		get { return payloadtype; }
            [MethodImpl(MethodImplOptions.NoInlining)]
		set { payloadtype = value; }
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
		public AacAccessUnitToolNetworkConfiguration()
        {
            SampleFrequency = 44100;
            // Payload type 96 is the first dynamic RTP payload type.
            payloadtype = 96;
        }
    }
}
