using System;

namespace Support
{
	/// <summary>
	/// Links a node to its Root and Parent handlers. NodeData keeps an offset, a size and an index
	/// into a byte array.
	/// </summary>
	internal sealed class TreeNode
	{
		internal sealed class NodeData
		{
			internal uint Offset;

			internal byte[] Data;

			internal uint Size;

			internal int Index;
		}

		public ContextEventHandler Root;

		public ContextEventHandler Parent;
	}
}
