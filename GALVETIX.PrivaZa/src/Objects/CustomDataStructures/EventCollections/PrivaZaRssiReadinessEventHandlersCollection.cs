/*
 * Handler collection tied to its parent configuration and the SwiftRssiReadinessHandlersOffset
 * header flag, with nothing beyond the base collection.
 */
using GALVETIX.PrivaZa.Objects.ElContainers;
namespace GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;

public class PrivaZaRssiReadinessEventHandlersCollection : PrivaZaObservableCollection<PrivaZaHandler>
{
    public PrivaZaRssiReadinessEventHandlersCollection(PrivaZaConfiguration parentConfiguration) : base(parentConfiguration, ConfigHeaderAddressFlag.SwiftRssiReadinessHandlersOffset)
    {
    }
}
