namespace Support
{
	/// <summary>
	/// Delay bounds default to 1 and 30; ComputeAngle returns the arctangent, and its key arguments
	/// are never read.
	/// </summary>
	internal sealed class TimingHelper
	{
		public uint MinimumDelay = 1u;

		public uint MaximumDelay = 30u;

		[System.Security.SecuritySafeCriticalAttribute]
		internal static double ComputeAngle(double value, short key1, char key2)
		{
			return System.Math.Atan(value);
		}
	}
}
