/*
 * Holds one track's info and compression settings, with Track and Settings stored on a separate
 * state object rather than in fields of their own. ParseContentEncoding walks ContentEncodings,
 * then each ContentEncoding, then each ContentCompression, and reads their settings. Algorithm 0
 * maps to Value1 and 3 to Value2, while any other algorithm leaves Settings as it was.
 * ContentCompSettings bytes go into Payload, and a later encoding overwrites an earlier one.
 */
namespace Support
{
    internal sealed class TrackHolder
    {
        public GarriTor.TrackInfo Track
        {
            get
            {
                return this.state.Track;
            }
            set
            {
                this.state.Track = value;
            }
        }

        public ThreeLevels Settings
        {
            get
            {
                return this.state.Settings;
            }
            set
            {
                this.state.Settings = value;
            }
        }

        public TrackHolder()
        {
            // Value0 stays in place when the track has no ContentEncodings or no recognized
            // algorithm.
            this.Settings = ThreeLevels.Value0;
        }

        internal void ParseContentEncoding(Element a)
        {
            ClusterReader encodings = a.FindChild<ClusterReader>(GarriTor.Container.ElementType.ContentEncodings);
            if (encodings == null)
            {
                return;
            }
            foreach (Element encoding in encodings.Children)
            {
                // Only ContentEncoding children are inspected, and any other element kind under
                // ContentEncodings is ignored.
                if (encoding.Descriptor.Kind != GarriTor.Container.ElementType.ContentEncoding)
                {
                    continue;
                }
                foreach (Element compression in encoding.Children)
                {
                    if (compression.Descriptor.Kind != GarriTor.Container.ElementType.ContentCompression)
                    {
                        continue;
                    }
                    foreach (Element setting in compression.Children)
                    {
                        if (setting.Descriptor.Kind == GarriTor.Container.ElementType.ContentCompAlgo)
                        {
                            UnsignedElement algorithm = setting as UnsignedElement;
                            if (algorithm.Value == 0L)
                            {
                                this.Settings = ThreeLevels.Value1;
                            }
                            else if (algorithm.Value == 3L)
                            {
                                this.Settings = ThreeLevels.Value2;
                            }
                        }
                        // Checked separately from the algorithm, so both can be read from the same
                        // compression element in either order.
                        if (setting.Descriptor.Kind == GarriTor.Container.ElementType.ContentCompSettings)
                        {
                            this.Payload = (setting as DataElement).Value;
                        }
                    }
                }
            }
        }

        private GarriTor.Container.Compression.Libs.zlib.ZStreamException.TrackState state = new GarriTor.Container.Compression.Libs.zlib.ZStreamException.TrackState();

        public byte[] Payload;
    }
}
