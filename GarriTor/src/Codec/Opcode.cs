namespace Codec
{
	/// <summary>
	/// Nop 0 through Halt 14 are consecutive, so inserting a member renumbers all that follow.
	/// </summary>
	internal enum Opcode
	{
		Nop,
		Load,
		Store,
		Add,
		Subtract,
		Multiply,
		Divide,
		Jump,
		Branch,
		Call,
		Return,
		Push,
		Pop,
		Compare,
		Halt
	}
}
