/*
 * After including the Action, adds an entry handler to the handler pool whose single condition
 * requires the Action's TimelineState to equal 0. It then starts the Action from that handler and
 * attaches the module's conditions.
 */
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.UserModule
{
    public class PrivaZaUserModule : PrivaZaEventModule
    {
        public override string TypeName
        {
            get { return "PrivaZaUserModule"; }
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            Action.IncludeInternal(cfg);
            var handler = new PrivaZaHandler { Name=GetEntryPoint(StrongName), SwiftConditions = { new PrivaZaConditionGlobalLogical { FirstOperand = Action.TimelineState, Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal, SecondOperand = 0u } } };
            cfg.SwiftHandlersPool.Add(handler);
            Action.Start(handler);
            IncludeConditions(cfg, handler);
            return cfg;
        }

        /// <summary>
        /// Appends ".Handler" to a strong name; for example, "M" gives "M.Handler". This is the
        /// name under which the pooled entry handler is stored and can be executed.
        /// </summary>
        internal static string GetEntryPoint(string strongName)
        {
            return strongName+".Handler";
        }
    }
}
