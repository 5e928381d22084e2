namespace Codec
{
	/// <summary>
	/// Parent is set only by the constructor, so it never changes afterwards.
	/// </summary>
	internal sealed class SetNode
	{
		private int parent;

		public int Parent
		{
			get
			{
				return parent;
			}
			private set
			{
				parent = value;
			}
		}

		public SetNode(int index)
		{
			Parent = index;
		}
	}
}
