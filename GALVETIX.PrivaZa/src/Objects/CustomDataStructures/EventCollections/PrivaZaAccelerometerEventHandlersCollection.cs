/*
 * Handler collection tied to its parent configuration and the AccelerometerHandlersOffset header
 * flag, with no behaviour beyond the base collection.
 */
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;

public class PrivaZaAccelerometerEventHandlersCollection : PrivaZaObservableCollection<PrivaZaHandler>
{
    public PrivaZaAccelerometerEventHandlersCollection(PrivaZaConfiguration parentConfiguration) : base(parentConfiguration, ConfigHeaderAddressFlag.AccelerometerHandlersOffset)
    {
    }
}
