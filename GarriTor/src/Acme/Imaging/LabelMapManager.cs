/*
 * Tracks the blob counter's provisional labels: slot n holds the LabelMap that raw label n
 * currently resolves to. CreateNewLabel hands out ids from 1 upward, Merge points two groups at a
 * fresh shared map, and GetLabel reads the resolved map.
 */
namespace Acme.Imaging
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    internal class LabelMapManager
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int index;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LabelMap[] labels;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LabelMapManager(int numberOfLabels)
        {
            this.labels = new LabelMap[numberOfLabels];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreateNewLabel()
        {
            // The index is bumped before the store, so slot 0 stays empty and 0 can mean no label;
            // with n slots the ids run from 1 to n - 1.
            this.index++;
            this.labels[this.index] = new LabelMap(this.index);

            return this.index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Merge(int left, int right)
        {
            if (left == right)
            {
                return;
            }

            if (left == 0 || right == 0)
            {
                return;
            }

            if (this.labels[left].Id == this.labels[right].Id)
            {
                return;
            }

            // Joining takes a new id. Both labels, and the slots named by their current ids when
            // those differ, are pointed at the new map.
            int id = this.CreateNewLabel();
            if (this.labels[left].Id != left)
            {
                this.labels[this.labels[left].Id] = this.labels[id];
            }
            if (this.labels[right].Id != right)
            {
                this.labels[this.labels[right].Id] = this.labels[id];
            }
            this.labels[left] = this.labels[id];
            this.labels[right] = this.labels[id];

            // Every older slot then follows links until its map's id names a slot holding a map
            // with that same id, which flattens chains. Example: fresh labels 1 and 2, Merge(1, 2)
            // creates 3, and slots 1 and 2 both resolve to 3.
            for (int j = 1; j < this.index; j++)
            {
                while (this.labels[j].Id != this.labels[this.labels[j].Id].Id)
                {
                    this.labels[j] = this.labels[this.labels[j].Id];
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetLabelCount()
        {
            return this.index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LabelMap GetLabel(int index)
        {
            return this.labels[index];
        }
    }
}
