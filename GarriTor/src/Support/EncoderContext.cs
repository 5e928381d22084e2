/*
 * Holds per-stream encoder state and writes a stream header and per-frame headers into a caller's
 * byte buffer. Both writers advance the same ref offset, so a frame header written after the
 * stream header lands right behind it. BuildSamples picks a window of frames around
 * LastAltRefIndex from the circular source buffers and hands it to BlockDecoder2.ClearState. The
 * static constructor builds the dispatcher tables and shared defaults that
 * ProtocolState.Initialize reads, so they must exist before any ProtocolState is built.
 */
namespace Support
{
    using System;

    internal sealed class EncoderContext
    {
        internal string Tag;
        internal ProtocolState Protocol;
        internal TenKinds FrameRate;
        internal byte[] Payload;
        internal long TotalLength;
        internal StreamBinding Binding;
        internal ItemBase Options;
        internal int Cursor;
        private ThreeCodes mode;
        internal uint Signature;
        private uint reserved1;
        private uint reserved2;
        private uint reserved3;
        /// <summary>
        /// Shared by reference: both ProtocolState initializers assign this same array to Entries,
        /// so a change here reaches every instance.
        /// </summary>
        internal static SessionDispatcher[] Descriptors;
        /// <summary>
        /// Initialize stores this one object into each ProtocolState's Route bucket, so all of them
        /// share it.
        /// </summary>
        internal static StreamSettings DefaultSettings;
        public static ProtocolState DefaultProtocol;
        internal static SessionDispatcher[] Fallbacks;
        public static ProtocolState AltProtocol;
        public static CloneHolder[] Slots;
        private BufferHolder.PendingBuffer pending = new BufferHolder.PendingBuffer();

        /// <summary>
        /// Writes a 32-byte stream header at offset and advances offset past it.
        /// </summary>
        internal void WriteHeader(EncoderSettings settings, uint frameCount, byte[] buffer, ref int offset)
        {
            byte[] data = new byte[0x20];
            // Only passes Value0 and Value2 get a header. For any other pass nothing is written
            // and offset is left unchanged.
            if ((settings.Pass == ThreeChoices.Value0) || (settings.Pass == ThreeChoices.Value2))
            {
                // Four fixed marker bytes come first, followed by two zero bytes at offsets 4 and
                // 5.
                data[0] = 0x44;
                data[1] = 0x4b;
                data[2] = 0x49;
                data[3] = 0x46;
                data[4] = 0;
                data[5] = 0;
                // Offset 6 records the header's own length, 32 bytes.
                LittleEndianWriter.WriteUInt16(data, 6, 0x20);
                LittleEndianWriter.WriteUInt32(data, 8, this.Signature);
                LittleEndianWriter.WriteUInt16(data, 12, settings.Width);
                LittleEndianWriter.WriteUInt16(data, 14, settings.Height);
                // The timebase goes denominator first. With the StreamSettings defaults (1 over
                // 30), offset 16 holds 30 and offset 20 holds 1.
                LittleEndianWriter.WriteUInt32(data, 0x10, settings.Timebase.Denominator);
                LittleEndianWriter.WriteUInt32(data, 20, settings.Timebase.Numerator);
                LittleEndianWriter.WriteUInt32(data, 0x18, frameCount);
                LittleEndianWriter.WriteUInt32(data, 0x1c, 0);
                // buffer needs 32 free bytes from offset. Otherwise Buffer.BlockCopy throws
                // ArgumentException and offset is not advanced.
                Buffer.BlockCopy(data, 0, buffer, offset, 0x20);
                offset += 0x20;
            }
        }

        /// <summary>
        /// Only packets whose Route is 0 get a header: 12 bytes holding the first frame size, then
        /// Pts split into two 32-bit halves. Offset then advances by 12.
        /// </summary>
        internal static void WriteFrameHeader(ChannelPair packet, byte[] buffer, ref int offset)
        {
            byte[] data = new byte[12];
            if (packet.Route == 0)
            {
                long timestamp = packet.Receiver.Frame.Pts;
                LittleEndianWriter.WriteUInt32(data, 0, (uint) packet.Receiver.Frame.Sizes[0]);
                // Example: Pts 0x100000005 puts 5 at offset 4 and 1 at offset 8. A negative Pts
                // carries sign bits into the high word, because >> on a long keeps the sign.
                LittleEndianWriter.WriteUInt32(data, 4, (uint) (timestamp & 0xffffffffL));
                LittleEndianWriter.WriteUInt32(data, 8, (uint) (timestamp >> 0x20));
                Buffer.BlockCopy(data, 0, buffer, offset, 12);
                offset += 12;
            }
        }

        public static void BuildSamples(DecoderState state)
        {
            int frame = 0;
            int backwardFrames = 0;
            int forwardFrames = 0;
            int blurBackward = 0;
            int blurForward = 0;
            int framesToBlur = 0;
            int startFrame = 0;
            int strength = state.Config.ArnrStrength;
            int blurType = state.Config.ArnrType;
            int maxFrames = state.MaxBlurFrames;

            // Distance from SourceIndex to LastAltRefIndex in a ring of LagInFrames slots. For
            // example, LagInFrames 25, LastAltRefIndex 3 and SourceIndex 10 give -7, which wraps
            // to 18.
            backwardFrames = state.LastAltRefIndex - state.SourceIndex;
            if (backwardFrames < 0)
            {
                backwardFrames += state.Config.LagInFrames;
            }
            // Frames after LastAltRefIndex still inside the lag window. With the numbers above
            // this is 25 - 19 = 6.
            forwardFrames = state.Config.LagInFrames - (backwardFrames + 1);

            switch (blurType)
            {
                // Type 1 blurs only earlier frames, at most maxFrames - 1 of them plus
                // LastAltRefIndex itself. blurForward stays 0.
                case 1:
                    blurBackward = backwardFrames;
                    if (blurBackward >= maxFrames)
                    {
                        blurBackward = maxFrames - 1;
                    }
                    framesToBlur = blurBackward + 1;
                    break;

                // Type 2 mirrors type 1 using later frames only. blurBackward stays 0.
                case 2:
                    blurForward = forwardFrames;
                    if (blurForward >= maxFrames)
                    {
                        blurForward = maxFrames - 1;
                    }
                    framesToBlur = blurForward + 1;
                    break;

                // Any other type centres the window. Both sides first drop to the smaller count,
                // then forward is capped at (maxFrames - 1) / 2 and backward at maxFrames / 2, so
                // framesToBlur never exceeds maxFrames. With 18, 6 and maxFrames 7, both sides
                // become 6 and then 3, giving 7 frames.
                default:
                    blurForward = forwardFrames;
                    blurBackward = backwardFrames;
                    if (blurForward > blurBackward)
                    {
                        blurForward = blurBackward;
                    }
                    if (blurBackward > blurForward)
                    {
                        blurBackward = blurForward;
                    }
                    if (blurForward > (maxFrames - 1) / 2)
                    {
                        blurForward = (maxFrames - 1) / 2;
                    }
                    if (blurBackward > maxFrames / 2)
                    {
                        blurBackward = maxFrames / 2;
                    }
                    framesToBlur = blurBackward + blurForward + 1;
                    break;
            }

            // Newest frame of the window. A LagInFrames of zero makes this modulo throw
            // DivideByZeroException. In the example, (3 + 3) % 25 = 6.
            startFrame = (state.LastAltRefIndex + blurForward) % state.Config.LagInFrames;
            // Every slot gets a fresh DataHandler, so slots from framesToBlur up to maxFrames are
            // non-null even though the loop below skips them.
            state.BlurFrames = new DataHandler[maxFrames];
            for (frame = 0; frame < maxFrames; frame++)
            {
                state.BlurFrames[frame] = new DataHandler();
            }
            // Walks backward from startFrame while filling BlurFrames from the end. The result
            // runs oldest to newest, and LastAltRefIndex lands at index blurBackward. In the
            // example, buffers 0 to 6 fill slots 0 to 6, with buffer 3 at slot 3.
            for (frame = 0; frame < framesToBlur; frame++)
            {
                // One add of LagInFrames wraps a negative index. For example, startFrame 1 and
                // frame 3 read buffer LagInFrames - 2.
                int whichBuffer = startFrame - frame;
                if (whichBuffer < 0)
                {
                    whichBuffer += state.Config.LagInFrames;
                }
                state.BlurFrames[framesToBlur - 1 - frame] = state.SourceBuffers[whichBuffer].Image;
            }
            // blurBackward is passed along because it is the position of LastAltRefIndex inside
            // BlurFrames.
            BlockDecoder2.ClearState(ref state, framesToBlur, blurBackward, strength);
        }

        /// <summary>
        /// Each context gets its own ProtocolState, whose constructor already runs Initialize.
        /// Signature starts at the constant that WriteHeader puts at offset 8.
        /// </summary>
        public EncoderContext()
        {
            this.Protocol = new ProtocolState();
            this.Binding = new StreamBinding();
            this.Options = new ItemBase();
            this.Signature = 0x30385056;
        }

        static EncoderContext()
        {
            // Keys are neither contiguous nor sorted: 15 precedes 14, and 3, 4 and 10 are absent.
            // The last entry, key -1 with a null factory, ends the table.
            Descriptors = new SessionDispatcher[]
            {
                new SessionDispatcher(0, new BlockResultFactory(BlockDecoder2.SkipIntPayload)),
                new SessionDispatcher(1, new BlockResultFactory(BlockDecoder2.SkipCharPayload)),
                new SessionDispatcher(2, new BlockResultFactory(BlockDecoder2.SkipSampleEntryPayload)),
                new SessionDispatcher(5, new BlockResultFactory(BlockDecoder2.SkipBytePayloadB)),
                new SessionDispatcher(6, new BlockResultFactory(BlockDecoder2.SkipAcceptPayload)),
                new SessionDispatcher(7, new BlockResultFactory(BlockDecoder2.SkipBytePayloadC)),
                new SessionDispatcher(8, new BlockResultFactory(BlockDecoder2.SkipBytePayloadD)),
                new SessionDispatcher(9, new BlockResultFactory(BlockDecoder2.SkipBytePayloadE)),
                new SessionDispatcher(11, new BlockResultFactory(BlockDecoder2.SkipBytePayloadF)),
                new SessionDispatcher(12, new BlockResultFactory(BlockDecoder2.ClearFlags)),
                new SessionDispatcher(13, new BlockResultFactory(BlockDecoder2.ClearFlags)),
                new SessionDispatcher(15, new BlockResultFactory(BlockDecoder2.ClearFlags)),
                new SessionDispatcher(14, new BlockResultFactory(BlockDecoder2.ClearFlags)),
                new SessionDispatcher(0x10, new BlockResultFactory(BlockDecoder2.ClearFlags)),
                new SessionDispatcher(0x11, new BlockResultFactory(BlockDecoder2.ClearFlags)),
                new SessionDispatcher(0x12, new BlockResultFactory(BlockDecoder2.ClearFlags)),
                new SessionDispatcher(0x13, new BlockResultFactory(BlockDecoder2.SkipBox)),
                new SessionDispatcher(20, new BlockResultFactory(BlockDecoder2.SkipBox)),
                new SessionDispatcher(0x15, new BlockResultFactory(BlockDecoder2.ClearFlags)),
                new SessionDispatcher(0x16, new BlockResultFactory(BlockDecoder2.ClearFlags)),
                new SessionDispatcher(0x17, new BlockResultFactory(BlockDecoder2.ClearFlags)),
                new SessionDispatcher(-1, null)
            };
            // Descriptors and DefaultSettings must be assigned before DefaultProtocol. The
            // ProtocolState constructor reads both from this class while it is still initialising,
            // and reordering would leave Entries and Route.Buckets[0] null.
            DefaultSettings = new StreamSettings();
            DefaultProtocol = new ProtocolState();
            // One handler for key 0, then the same -1 sentinel.
            Fallbacks = new SessionDispatcher[]
            {
                new SessionDispatcher(0, new BlockResultFactory(BlockDecoder2.SkipPayloadReturnPending)),
                new SessionDispatcher(-1, null)
            };
            AltProtocol = new ProtocolState();
            Slots = new CloneHolder[] { new CloneHolder() };
        }
    }
}
