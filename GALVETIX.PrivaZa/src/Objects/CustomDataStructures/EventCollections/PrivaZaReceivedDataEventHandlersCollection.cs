/*
 * Handler collection tied to its parent configuration and the SwiftReceivedDataHandlersOffset
 * header flag, adding nothing beyond the base collection.
 */
using GALVETIX.PrivaZa.Objects.ElContainers;
namespace GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;

public class PrivaZaReceivedDataEventHandlersCollection : PrivaZaObservableCollection<PrivaZaHandler>
{
    public PrivaZaReceivedDataEventHandlersCollection(PrivaZaConfiguration parentConfiguration) : base(parentConfiguration, ConfigHeaderAddressFlag.SwiftReceivedDataHandlersOffset)
    {
    }
}
