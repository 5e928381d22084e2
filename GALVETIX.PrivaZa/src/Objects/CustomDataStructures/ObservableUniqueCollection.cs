/*
 * Keeps an observable collection free of duplicates by silently ignoring any insert or replacement
 * whose item is already present by default equality.
 */
using System.Collections.ObjectModel;

namespace GALVETIX.PrivaZa.Objects.CustomDataStructures
{
    public class ObservableUniqueCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Assigning an item to the slot it already occupies is also ignored, and no change event
        /// is raised.
        /// </summary>
        protected override void SetItem(int index, T item)
        {
            if (Contains(item))
                return;
            base.SetItem(index, item);
        }
        protected override void InsertItem(int index, T item)
        {
            if (Contains(item))
                return;
            base.InsertItem(index, item);
        }
    }
}
