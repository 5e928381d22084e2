/*
 * Holds a label id that cannot change. LabelMapManager stores the same instance in several slots,
 * so every raw label pointing at it resolves to that id.
 */
namespace Acme.Imaging
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    internal class LabelMap
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly int id;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LabelMap(int id)
        {
            this.id = id;
        }

        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
        }
    }
}
