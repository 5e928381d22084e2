namespace Codec
{
	/// <summary>
	/// Index 0 is never assigned and stands for no set; the first AddNode returns 1.
	/// </summary>
	internal sealed class DisjointSet
	{
		internal sealed class NodeInfo
		{
			internal int Index;

			internal GarriTor.Codec Format;
		}

		private SetNode[] nodes;

		private int count;

		/// <summary>
		/// Capacity must be larger than the highest index ever handed out, or AddNode throws
		/// IndexOutOfRangeException.
		/// </summary>
		public DisjointSet(int capacity)
		{
			nodes = new SetNode[capacity];
		}

		public int AddNode()
		{
			// The count is incremented before storing, so slot 0 stays empty.
			count++;
			nodes[count] = new SetNode(count);
			return count;
		}

		public void Union(int first, int second)
		{
			// Passing the same index twice, or index 0, does nothing.
			if (first == second || first == 0 || second == 0)
			{
				return;
			}
			if (nodes[first].Parent == nodes[second].Parent)
			{
				return;
			}
			// Each effective merge uses up a fresh index as the new root, so root indices change
			// and count grows.
			int root = AddNode();
			if (nodes[first].Parent != first)
			{
				// Members are relinked by storing the root's SetNode object in their slot, because
				// a node's Parent cannot be reassigned.
				nodes[nodes[first].Parent] = nodes[root];
			}
			if (nodes[second].Parent != second)
			{
				nodes[nodes[second].Parent] = nodes[root];
			}
			nodes[first] = nodes[root];
			nodes[second] = nodes[root];
			// The loop stops before the new root, whose Parent is itself.
			for (int i = 1; i < count; i++)
			{
				if (nodes[i].Parent != nodes[nodes[i].Parent].Parent)
				{
					nodes[i] = nodes[nodes[i].Parent];
				}
			}
		}

		public int GetCount()
		{
			return count;
		}

		public SetNode GetNode(int index)
		{
			return nodes[index];
		}
	}
}
