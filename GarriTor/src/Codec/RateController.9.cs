/*
 * Maps an integer code to a fraction, written into the caller's two ref arguments.
 */
namespace Codec
{
internal static partial class RateController
{
/// <summary>
/// Codes 1, 2 and 3 give 4/5, 3/5 and 1/2; any other code gives 1/1.
/// </summary>
public static void ResolveRatio(int code
, ref int numerator
, ref int
denominator)
{ switch (code) { case 1: numerator = 4; denominator = 5; return; case 2: numerator = 3; denominator = 5; return; case 3: numerator = 1; denominator = 2; return; default: numerator = 1; denominator = 1; return; } } }
}
