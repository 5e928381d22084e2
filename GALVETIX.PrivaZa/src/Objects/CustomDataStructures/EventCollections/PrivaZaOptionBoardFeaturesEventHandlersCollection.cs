/*
 * Handler collection tied to its parent configuration and the
 * SwiftOptionBoardFeaturesHandlersOffset header flag, adding nothing beyond the base collection.
 */
using GALVETIX.PrivaZa.Objects.ElContainers;
namespace GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;

public class PrivaZaOptionBoardFeaturesEventHandlersCollection : PrivaZaObservableCollection<PrivaZaHandler>
{
    public PrivaZaOptionBoardFeaturesEventHandlersCollection(PrivaZaConfiguration parentConfiguration) : base(parentConfiguration, ConfigHeaderAddressFlag.SwiftOptionBoardFeaturesHandlersOffset)
    {
    }
}
