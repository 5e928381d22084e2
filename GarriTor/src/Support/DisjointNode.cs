/*
 * Holds an integer index that only the constructor sets; DisjointSet compares it as the set label
 * of whichever slots hold this node.
 */
namespace Support
{
	internal sealed class DisjointNode
	{
		private int index;

		public int Index
		{
			get
			{
				return index;
			}
			private set
			{
				index = value;
			}
		}

		public DisjointNode(int index)
		{
			this.Index = index;
		}
	}
}
