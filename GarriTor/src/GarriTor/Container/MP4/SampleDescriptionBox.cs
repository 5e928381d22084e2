/*
 * Parses and writes a sample description full box, whose body is an entry count followed by sample
 * entries stored as child boxes. Parsing needs a HandlerReferenceBox found through
 * FindParentOrChild; without one, the rest of the body is passed over. Each case of the handler
 * switch ends in ProcessSampleEntry, which reads a box header, builds the typed box for it, adds
 * it to Children and parses it. On write, only the entry count is emitted here, taken from
 * Children.Count.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class SampleDescriptionBox : FullBox
    {

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleDescriptionBox(Box box) : base(box)
        {
            // The entry count is read before the handler lookup, so it is consumed even when the
            // body is then skipped.
            var entryCount = streamReader.ReadUnsignedInt32();
            var hdlrBox = this.FindParentOrChild<HandlerReferenceBox>();
            if (hdlrBox == null)
            {
                Skip();
                return;
            }
            // Stops at entryCount or when the box runs out of bytes, whichever comes first.
            // Handler types not listed are read as plain sample entries.
            for (uint count = 0; count < entryCount && BytesLeftInBox > 0; count++)
            {
                switch (hdlrBox.HandlerType)
                {
                    case HandlerType.Video:
                        ParseVisualSampleEntry();
                        break;
                    case HandlerType.Sound:
                        ParseAudioSampleEntry();
                        break;
                    case HandlerType.Hint:
                        ParseHintSampleEntry();
                        break;
                    case HandlerType.Alias:
                        ParseAliasSampleEntry();
                        break;
                    case HandlerType.Text:
                        ParseTextSampleEntry();
                        break;
                    default:
                        ProcessSampleEntry();
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Creates an empty version 0 box with zero flags and no children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleDescriptionBox() : base(BoxType.stsd, 0, 0)
        {
            return;
        }

        #endregion

        #region Properties

        public override long ContentSize
        {
            // Counts only the 4-byte entry count; the sample entries are held as children.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 4; }
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ProcessSampleEntry()
        {
            // Reads the next box header from the shared stream, and the typed box parsed below
            // continues from that point.
            var sampleEntry = new Box(this.streamReader);        
            Utility.CreateCharFromTypeValue(sampleEntry.BoxValueType);

            // Parent is assigned before CreateBox builds the typed box from this header, because
            // sample entry constructors such as those of SampleEntry and RtpHintSampleEntry read
            // Parent while parsing.
            sampleEntry.Parent = this;
            var mpegBox = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(sampleEntry), sampleEntry);    
            Children.Add(mpegBox);
            mpegBox.Parse();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ParseVisualSampleEntry()
        {
            return ProcessSampleEntry();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ParseAudioSampleEntry()
        {
            return ProcessSampleEntry();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ParseHintSampleEntry()
        {
            return ProcessSampleEntry();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ParseAliasSampleEntry()
        {
            return ProcessSampleEntry();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ParseTextSampleEntry()
        {
            return ProcessSampleEntry();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            // The entry count written is the number of children, so it always matches the entries
            // that are present.
            streamWriter.WriteUnsignedInt32((uint)this.Children.Count);
        }

        #endregion
    }
}
