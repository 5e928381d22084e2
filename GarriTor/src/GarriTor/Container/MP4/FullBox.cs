/*
 * Adds the one-byte version and 24-bit flags that follow the basic box header, which is why
 * HeaderSize grows by 4. Subclasses call base.WriteBox before writing their own fields, so the
 * version and flags always come before the content. The flags sit behind IFullBoxFlags.
 * FullBoxFlagsArbitraryValue stores them as a plain uint with bit-mask helpers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using BitConverter = System.BitConverter;

namespace GarriTor.Container.MP4
{
    public abstract class FullBox : Box
    {
        public IFullBoxFlags Flags;
        public byte Version;

        /// <summary>
        /// Builds a new box from a raw flag value by wrapping it in FullBoxFlagsArbitraryValue.
        /// </summary>
        protected FullBox(BoxType boxtype, byte version, uint flags) : base(boxtype)
        {
            Version = version;
            Flags = new FullBoxFlagsArbitraryValue();
            Flags.SetValue(flags);
        }


        /// <summary>
        /// Uses the caller's flags object directly instead of copying it, so later changes to that
        /// object show up when the box is written.
        /// </summary>
        protected FullBox(BoxType boxtype, byte version, IFullBoxFlags flags) : base(boxtype)
        {
            Version = version;
            Flags = flags;
        }

        protected FullBox(Box box) : base(box)
        {
            // Version and flags must be read here, right after the base header, before any
            // subclass constructor reads its content.
            Version = streamReader.ReadByte();
            Flags = new FullBoxFlagsArbitraryValue();
            Flags.SetValue(streamReader.ReadUnsignedInt24());
        }

        public override long HeaderSize { get { return base.HeaderSize + 4; } }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteByte(Version);
            streamWriter.WriteUnsignedInt24(Flags.GetValue());
        }
    }

    public class FullBoxFlagsArbitraryValue : IFullBoxFlags
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint flags;

        public uint GetValue()
        {
            return flags;
        }

        public void SetValue(uint flags)
        {
            this.flags = flags;
        }

        public bool HasFlag(uint flag)
        {
            // All bits of the mask must be set. For example, with flags 0x5, HasFlag(0x4) is true
            // and HasFlag(0x6) is false.
            return (flags & flag) == flag;
        }

        /// <summary>
        /// Returns the same instance so that Include and IncludeIf calls can be chained.
        /// </summary>
        public IFullBoxFlags Include(uint flag)
        {
            flags |= flag;
            return this;
        }

        public IFullBoxFlags IncludeIf(bool condition, uint flag)
        {
            if (condition)
                Include(flag);
            return this;
        }
    }
}
