/*
 * Groups an AVI's index data in one holder: a RiffIndex1List and a flat list of IAviIndexEntry
 * values. Both are set from outside through properties. The parameterless constructor assigns
 * neither, so both stay null until a caller sets them, and readers of this object must allow for
 * that.
 */
namespace GarriTor.Container.AVI
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    internal class AviIndexAggregate
    {
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RiffIndex1List riffIndex1List;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IList<IAviIndexEntry> indexEntries;

        #endregion Fields

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AviIndexAggregate()
        {
        }

        #endregion Constructors

        #region Properties

        public RiffIndex1List RiffIndex1List
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.riffIndex1List; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.riffIndex1List = value; }
        }

        /// <summary>
        /// The setter stores the list reference it is given, so later changes made through that
        /// same list are seen here as well.
        /// </summary>
        public IList<IAviIndexEntry> IndexEntries
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.indexEntries; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.indexEntries = value; }
        }

        #endregion Properties
    }
}
