namespace Codec
{
	/// <summary>
	/// Off is 0 and therefore the default; On is 1.
	/// </summary>
	internal enum SwitchMode
	{
		Off,
		On
	}
}
