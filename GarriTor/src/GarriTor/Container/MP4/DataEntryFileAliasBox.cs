/*
 * An entry type whose content is not parsed beyond the full box header.
 */
namespace GarriTor.Container.MP4
{
    public class DataEntryFileAliasBox : DataEntryBox
    {
        public DataEntryFileAliasBox(Box box)
            : base(box)
        {
        }
    }
}
