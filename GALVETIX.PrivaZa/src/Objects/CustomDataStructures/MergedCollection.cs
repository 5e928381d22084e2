/*
 * Presents two untyped lists as one read-only sequence, with the items of the first list before
 * those of the second, each cast to T when read. The constructor subscribes to the change events
 * of whichever lists raise them and forwards each event unchanged. Destroy removes those
 * subscriptions. Until it is called, the lists keep a reference to the merged view through their
 * event handlers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace GALVETIX.PrivaZa.Objects.CustomDataStructures
{
    public class MergedCollection<T> : IReadOnlyCollection<T>, INotifyCollectionChanged
    {
        readonly IList m_c1;
        readonly IList m_c2;
        public MergedCollection(IList c1, IList c2)
        {
            m_c1 = c1;
            m_c2 = c2;
            var b = m_c1 as INotifyCollectionChanged;
            if (b != null) b.CollectionChanged += OnCollectionChanged;
            var m = m_c2 as INotifyCollectionChanged;
            if (m != null) m.CollectionChanged += OnCollectionChanged;
        }

        #region IReadOnlyCollection<T>

        public int Count { get { return m_c1.Count + m_c2.Count; } }
        /// <summary>
        /// Indices below the first list's count read from it, and the rest are shifted down by that
        /// count. With 3 and 2 items, index 4 reads index 1 of the second list. A wrong item type
        /// fails at the cast.
        /// </summary>
        public T this[int i] { get { return i < m_c1.Count ? (T)m_c1[i] : (T)m_c2[(i - m_c1.Count)]; } }
        public IEnumerator<T> GetEnumerator()
        {
            foreach (var item in m_c1)
                yield return (T)item;
            foreach (var item in m_c2)
                yield return (T)item;
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region INotifyCollectionChanged

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        /// <summary>
        /// The sender is the inner list, not this view. Index positions in the forwarded args are
        /// relative to that inner list, not to the merged sequence.
        /// </summary>
        protected virtual void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        { 
            var handler = CollectionChanged;
            if (handler != null) handler(sender, e);
        }

        #endregion


        public void Destroy()
        {
            var b = m_c1 as INotifyCollectionChanged;
            if (b != null) b.CollectionChanged -= OnCollectionChanged;
            var m = m_c2 as INotifyCollectionChanged;
            if (m != null) m.CollectionChanged -= OnCollectionChanged;
        }
    }
}
