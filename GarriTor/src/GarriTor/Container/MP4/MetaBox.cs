/*
 * Keeps a meta full box's body as an opaque byte array. Parsing reads every byte left in the box,
 * and writing emits the header followed by those bytes unchanged.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    class MetaBox : FullBox
    {
        #region Fields

        public byte[] Data;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetaBox(Box box)
            : base(box)
        {
            ReadDebugData();
            Data = streamReader.ReadByteBuffer(BytesLeftInBox);
            VerifyDebugData();
        }
        #endregion

        #region Properties

        public override long ContentSize
        {
            // A null Data counts as zero bytes, which matches WriteBox, since it then writes only
            // the header.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Data?.Length ?? 0; }
        }
        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            if (Data != null)
            {
                streamWriter.WriteByteBuffer(Data);
            }
        }

        #endregion 
    }
}
