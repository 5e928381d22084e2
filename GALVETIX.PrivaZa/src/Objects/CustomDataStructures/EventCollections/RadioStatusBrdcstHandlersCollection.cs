/*
 * Holds radio-status broadcast handlers, bound to RadioStatusBrdcstHandlersOffset, and groups
 * functions by EventReason. Each reason gets one handler named "Global_" plus the reason, created
 * on first use.
 */
using System.Linq;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;

public class RadioStatusBrdcstHandlersCollection : PrivaZaObservableCollection<PrivaZaHandler>
{
    public RadioStatusBrdcstHandlersCollection(PrivaZaConfiguration parentConfiguration) : base(parentConfiguration, ConfigHeaderAddressFlag.RadioStatusBrdcstHandlersOffset)
    {
    }

    /// <summary>
    /// The function is appended to the reason's shared handler, creating that handler if needed.
    /// </summary>
    public void Add(Functions.PrivaZaFunction function, EventReason reason)
    {
        var h = GetGlobalHandler(reason);
        h.SwiftFuns.Add(function);
    }

    public PrivaZaHandler GetGlobalHandler(EventReason reason)
    {
        var cName = "Global_" + reason;

        // Lookup by name keeps one handler per reason; a new one gets a condition that the event
        // reason equals the requested reason.
        if (this.FirstOrDefault(h => h.Name == cName) == null)
        {
            Add(new PrivaZaHandler
            {
                Name = cName,
                SwiftConditions =
                {
                    new Conditions.LogicalConditions.PrivaZaConditionReasonOfEvent
                    {
                        Operation = Conditions.LogicalConditions.PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Reason = reason,
                    }
                }
            });
        }
        // GetContainer fetches the handler by name, whether it already existed or was just added.
        return (PrivaZaHandler)GetContainer(cName);
    }
}
