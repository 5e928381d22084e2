/*
 * Handler collection tied to its parent configuration and the SwiftReceivedEventMsgHandlersOffset
 * header flag, with nothing beyond the base collection.
 */
using GALVETIX.PrivaZa.Objects.ElContainers;
namespace GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;

public class PrivaZaReceivedEventMsgHandlersCollection : PrivaZaObservableCollection<PrivaZaHandler>
{
    public PrivaZaReceivedEventMsgHandlersCollection(PrivaZaConfiguration parentConfiguration) : base(parentConfiguration, ConfigHeaderAddressFlag.SwiftReceivedEventMsgHandlersOffset)
    {
    }
}
