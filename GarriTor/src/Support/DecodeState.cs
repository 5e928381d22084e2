using System;

namespace Support
{
	/// <summary>
	/// Plain mutable decoder state. A new instance has every counter at zero and a fresh scratch
	/// buffer.
	/// </summary>
	internal sealed class DecodeState
	{
		internal int Offset;

		public int Level;

		internal int Mode;

		internal int Count;

		internal int Phase;

		internal int Index;

		internal int Total;

		internal ScratchBuffer Buffer;

		public DecodeState()
		{
			this.Buffer = new ScratchBuffer();
		}

		public void Reset()
		{
			this.Offset = 0;
			this.Level = 0;
			this.Mode = 0;
			this.Count = 0;
			this.Phase = 0;
			this.Index = 0;
			this.Total = 0;
			// Reset clears Buffer to null, while the constructor allocates it; code that reuses a
			// reset state must assign a new buffer before touching it.
			this.Buffer = null;
		}
	}
}
