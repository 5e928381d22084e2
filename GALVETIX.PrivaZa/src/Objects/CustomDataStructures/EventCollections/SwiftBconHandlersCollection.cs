/*
 * Handler collection tied to its parent configuration and the BconHandlersOffset header flag,
 * adding nothing beyond the base collection.
 */
using GALVETIX.PrivaZa.Objects.ElContainers;
namespace GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;

public class SwiftBconHandlersCollection : PrivaZaObservableCollection<PrivaZaHandler>
{
    public SwiftBconHandlersCollection(PrivaZaConfiguration parentConfiguration) : base(parentConfiguration, ConfigHeaderAddressFlag.BconHandlersOffset)
    {
    }
}
