/*
 * Base for await functions: each passes its sub-id, as a byte, and its parameter count under the
 * shared PrivaZaAwaitFinc function id.
 */
namespace GALVETIX.PrivaZa.Functions.AwaitFunctions
{
    public abstract class PrivaZaAwaitFunc : PrivaZaFuncExBase
    {
        public enum SwiftAwaitFincID
        {
            Delay,
            TcpConnect,
            ModbusTcpSendRequest
        }

        public PrivaZaAwaitFunc(SwiftAwaitFincID FunSubID, int nParamCount)
            : base(SwiftFunID.PrivaZaAwaitFinc, (byte)FunSubID, nParamCount)
        {
        }
    }
}
