/*
 * Keeps union-find labels in slots 1 to count, and Union treats 0 as having no label. Union joins
 * two sets by adding a new root node, then follows each slot's chain to its root.
 */
namespace Support
{
	internal sealed class DisjointSet
	{
		private DisjointNode[] nodes;
		private int count;

		public DisjointSet(int capacity)
		{
			nodes = new DisjointNode[capacity];
		}

		/// <summary>
		/// Pre-increments, so slot 0 is never filled; capacity must exceed every index handed out,
		/// including the one each successful Union adds.
		/// </summary>
		public int AddNode()
		{
			count++;
			nodes[count] = new DisjointNode(count);
			return count;
		}

		public void Union(int a, int b)
		{
			if (a == b)
				return;

			if (a == 0)
				return;

			if (b == 0)
				return;

			if (nodes[a].Index == nodes[b].Index)
				return;

			// For example, after nodes 1 and 2 are added, Union(1, 2) adds node 3, and slots 1, 2
			// and 3 then all hold node 3.
			int merged = AddNode();

			if (nodes[a].Index != a)
				nodes[nodes[a].Index] = nodes[merged];

			if (nodes[b].Index != b)
				nodes[nodes[b].Index] = nodes[merged];

			nodes[a] = nodes[merged];
			nodes[b] = nodes[merged];

			for (int d = 1; d < count; d++)
			{
				while (nodes[d].Index != nodes[nodes[d].Index].Index)
					nodes[d] = nodes[nodes[d].Index];
			}
		}

		public int GetCount()
		{
			return count;
		}

		public DisjointNode GetNode(int index)
		{
			return nodes[index];
		}
	}
}
