namespace Codec
{
	/// <summary>
	/// Byte 0 through Guid 10, in declaration order.
	/// </summary>
	internal enum FieldType
	{
		Byte,
		Short,
		Int,
		Long,
		Float,
		Double,
		String,
		Bool,
		Char,
		Binary,
		Guid
	}
}
