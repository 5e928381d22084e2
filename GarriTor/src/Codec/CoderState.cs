namespace Codec
{
	/// <summary>
	/// Holds two inputs, a model and two states, all starting null.
	/// </summary>
	sealed class CoderState
	{
		public ႤႭႥ InputA;
		public ႤႭႥ InputB;
		public ႤႭႼ Model;
		public ႤႳႭ StateA;
		public ႤႳႭ StateB;
		public CoderState() { }
	}
}
