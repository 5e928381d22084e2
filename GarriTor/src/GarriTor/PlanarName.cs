/*
 * Numbers the picture planes: Y, U and V as 0 to 2, and N as 3.
 */
namespace GarriTor
{
    public enum PlanarName
    {
        Y = 0,
        U = 1,
        V = 2,
        N = 3	// NV12
    }
}
