/*
 * Parses a container element whose body is a sequence of child elements, reading each child's id,
 * looking up its descriptor in ElementIdMap, then creating, attaching and parsing the child in
 * turn. Parse reads the size first; if the element itself is a cluster it skips the body and
 * returns Value1, otherwise ParseElement walks the children.
 */
namespace Support
{
    internal sealed class ClusterReader2 : ClusterReader
    {
        public ClusterReader2(ElementDescriptor descriptor) : base(descriptor)
        {
        }

        public override ThreeStateKind Parse(BitStreamReader reader)
        {
            this.ReadSize(reader);
            // The body of a cluster is not descended into here: Skip moves the reader past it, and
            // Value1 tells the caller a cluster was reached.
            if (Descriptor.Kind == GarriTor.Container.ElementType.Cluster)
            {
                this.Skip(reader);
                return ThreeStateKind.Value1;
            }

            return this.ParseElement(reader);
        }

        public override ThreeStateKind ParseElement(BitStreamReader reader)
        {
            // The loop runs while the reader is inside this element's bounds. It ends early with
            // Value1 once a child cluster is parsed, passes Value2 up unchanged, and otherwise
            // returns Value0 after the last child.
            while (this.IsWithinBounds(reader))
            {
                reader.GetBytesRead();
                byte[] id = this.ReadBytes(reader);
                object entry = GarriTor.Container.ElementIdMap.ႨႰ(id);
                // An id with no descriptor in the map stops parsing with an exception whose
                // message includes the id in hex.
                if (!(entry is ElementDescriptor))
                {
                    throw new System.Exception(NumericHelpers.FormatPair<object, string>(GarriTor.Rtsp.SessionInformation.DecodeString(763940663, 4, 17, '´'), GarriTor.Sdp.SDPMessage.ToHexString(id, 'ƨ', 499), 1007, 947));
                }

                Element child = (entry as ElementDescriptor).Instantiate() as Element;
                // Parent is set and the child is added before it parses, so the tree already holds
                // the child while its nested elements are read.
                child.Parent = this;
                Children.Add(child);
                ThreeStateKind result = child.Parse(reader);
                if (child.Descriptor.Kind == GarriTor.Container.ElementType.Cluster)
                {
                    return ThreeStateKind.Value1;
                }

                if (result == ThreeStateKind.Value2)
                {
                    return result;
                }
            }

            return ThreeStateKind.Value0;
        }
    }
}
