/*
 * Keeps shared helper handlers in SwiftHandlersPool under names prefixed "Static.".
 * UintVarRxStreamReader creates its handler on the first call and returns the pooled one
 * afterwards, so repeated calls leave a single entry.
 */
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules
{
    internal static class PrivaZaStaticHandler
    {
        private const string c_handlerNamePrefix = "Static";
        internal const TGlobalRWVariable ReturnRegister = TGlobalRWVariable.UserVariable4;

        private static string create_strong_name(string name)
        {
            // Example: "UintVar.RxStream.Reader" becomes "Static.UintVar.RxStream.Reader".
            return c_handlerNamePrefix + "." + name;
        }

        internal static PrivaZaHandler UintVarRxStreamReader(PrivaZaConfiguration cfg)
        {
            var name = create_strong_name("UintVar.RxStream.Reader");
            // IndexOf returns -1 when no handler has this name, which is the only case that
            // creates one.
            if (cfg.SwiftHandlersPool.IndexOf(name) == -1)
            {
                // The handler's single function reads a Uintvar-packed value from the received
                // stream into UserVariable7.
                var container = new PrivaZaHandler
                {
                    Name = name,
                    SwiftFuns =
                    {
                        // Reading from RxStream
                        TGlobalRWVariable.UserVariable7.ElFuncReadFromRx(Enums.TPackAlgorithm.Uintvar)
                    }
                };

                cfg.SwiftHandlersPool.Add(container);

                return container;
            }

            return cfg.SwiftHandlersPool[name];

        }
    }
}
