/*
 * Drives parsing at the top level: RootReader reads an element ID, looks up its descriptor,
 * instantiates and parses that element, and repeats until the stream ends or a child returns
 * Value1. PayloadReader reads raw bytes and resolves them as an element ID.
 */
using GarriTor.Container;

namespace Support
{
	/// <summary>Reads binary element data and looks up the element it names
	/// </summary>
	internal sealed class PayloadReader
		: DataElement
	{
		public byte[] Data3;
		public ElementDescriptor Owner;
		public PayloadReader(ElementDescriptor par) : base(par)
		{
			Descriptor=par;
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			this.ReadSize(io);
			Data3=ReadBytesAt(io,Size);
			Owner=ElementIdMap.FindDescriptor(Data3);
			return ThreeStateKind.Value0;
		}
		public override string ToString()
		{
			return NumericHelpers.FormatPair<object,string>(Formats.DecodeString(6,0,1989078450),Owner,798,834);
		}
	}
	/// <summary>Main parser for EBML streams
	/// </summary>
	internal sealed class RootReader
		: Element
	{
		public RootReader()
		{
			Descriptor=ElementIdMap.GetDescriptor(ElementType.Root);
		}
		public override ThreeStateKind Parse(BitStreamReader io)
		{
			byte[] id;
			ElementDescriptor descriptor;
			Element ps;
			ThreeStateKind state;
			while (true)
			{
				io.GetBytesRead();
				if (io.Position==io.Length) return ThreeStateKind.Value0;
				id=io.ReadPrefixedBytes() as byte[];
				descriptor=ElementIdMap.FindDescriptor(id);
				ps=(Element)descriptor.Instantiate();
				// The child is added before Parse, so one that stops parsing, such as a Cluster in
				// ClusterReader, is still kept when Value1 ends the loop.
				Children.Add(ps);
				state=ps.Parse(io);
				if (state==ThreeStateKind.Value1) return state;
			}
		}
	}
}
