/*
 * Wraps an MPEG-4 elementary stream descriptor in a full box. When reading, the base descriptor is
 * read from the box stream and the EsDescriptor then parses its own fields. When writing,
 * ContentSize and WriteBox each serialize ES into a fresh MP4StreamWriter, so size and content
 * come from the same encoding.
 */
using System;

namespace GarriTor.Container.MP4
{
    //quicktime ES descriptor atom
    public class ESDBox : FullBox
    {
        public EsDescriptor ES;

        public ESDBox(Box box) : base(box)
        {
            // ReadDebugData here is paired with VerifyDebugData after ES.Parse, so all descriptor
            // parsing runs between the two calls.
            ReadDebugData();
            BaseDescriptor bd = new BaseDescriptor(this.streamReader);
            ES = new EsDescriptor(bd);
            ES.Parse();
            VerifyDebugData();
        }

        public ESDBox(byte Version) : base(BoxType.esds, Version, 0)
        {
            ES = new EsDescriptor();
        }

        public override long ContentSize
        {
            get
            {
                // The size is measured by doing a full write into a scratch writer and counting
                // the bytes, so it stays in step with WriteDescriptor.
                MP4StreamWriter msw = new MP4StreamWriter();
                msw = ES.WriteDescriptor(msw);
                return msw.BytesWritten;
            }
        }

        protected override void WriteBox()
        {
            //make sure the box/fullbox updates itself first
            base.WriteBox();

            //write state
            MP4StreamWriter ProfileState = new MP4StreamWriter();
            // The descriptor goes into its own writer first and is then copied after the header
            // and version/flags that base.WriteBox wrote.
            ProfileState = ES.WriteDescriptor(ProfileState);
            ProfileState.WriteTo(streamWriter);
        }
    }
}
