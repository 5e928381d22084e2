/*
 * Handler collection tied to its parent configuration and the StartHandlerOffset header flag,
 * adding nothing beyond the base collection.
 */
using GALVETIX.PrivaZa.Objects.ElContainers;
namespace GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;

public class PrivaZaStartEventHandlersCollection : PrivaZaObservableCollection<PrivaZaHandler>
{
    public PrivaZaStartEventHandlersCollection(PrivaZaConfiguration parentConfiguration) : base(parentConfiguration, ConfigHeaderAddressFlag.StartHandlerOffset)
    {
    }
}
