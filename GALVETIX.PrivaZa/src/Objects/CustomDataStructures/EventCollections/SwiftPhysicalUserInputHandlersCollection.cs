/*
 * Handler collection tied to its parent configuration and the SwiftPhysicalUserInputHandlersOffset
 * header flag, with nothing beyond the base collection.
 */
using GALVETIX.PrivaZa.Objects.ElContainers;
namespace GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;

public class SwiftPhysicalUserInputHandlersCollection : PrivaZaObservableCollection<PrivaZaHandler>
{
    public SwiftPhysicalUserInputHandlersCollection(PrivaZaConfiguration parentConfiguration) : base(parentConfiguration, ConfigHeaderAddressFlag.SwiftPhysicalUserInputHandlersOffset)
    {
    }
}
