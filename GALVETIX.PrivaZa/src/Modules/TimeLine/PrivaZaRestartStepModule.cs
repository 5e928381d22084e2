using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;

namespace GALVETIX.PrivaZa.Modules.TimeLine
{
    public class PrivaZaRestartStepModule : PrivaZaTimeStepModule
    {
        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration configuration)
        {
            var handler = new PrivaZaHandler();
            handler.Name = StrongName;

            // Restarts the owner timeline. Functions are added unrendered here, so module
            // functions, which need ElFunExecute, are rejected.
            Owner.Start(handler, 1001);
            foreach (var fun in Functions)
            {
                if(fun is Functions.PrivaZaModuleFunction)
                    throw new RenderException(this, "PrivaZaModuleFunction can not be executed from FinalStep");
                handler.SwiftFuns.Add(fun);
            }

            configuration.SwiftHandlersPool.Add(handler);

            return configuration;
        }
    }
}
