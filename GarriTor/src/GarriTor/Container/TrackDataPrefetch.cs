/*
 * Buffers parsed blocks for one track and records when the buffer was last used, so a queue that
 * keeps growing without being read can be detected as stale.
 */
using System.ComponentModel;
namespace GarriTor.Container
{
    using System;
    using System.Collections.Generic;
    using Elements;
    using Helpers;

    internal class TrackDataPrefetch
    {
        public Queue<ElementBlock> Payloads;

        public TrackInfo TrackInfo;

        [EditorBrowsable(EditorBrowsableState.Never)] private DateTime LastTouch;

        [EditorBrowsable(EditorBrowsableState.Never)] private bool touched;

        #region Constructors

        public TrackDataPrefetch()
        {
            LastTouch = DateTime.UtcNow;
            Payloads = new Queue<ElementBlock>();
        }

        #endregion

        #region Methods

        #region Internal methods

        public void Touch()
        {
            touched = true;
            LastTouch = DateTime.UtcNow;
        }

        /// <summary>
        /// Stale only when more than 10 blocks are queued and there has been either no Touch yet or
        /// none in the last 10 seconds. For example, 11 blocks last touched 12 seconds ago are
        /// stale, while 10 blocks never are.
        /// </summary>
        public bool IsStale()
        {
            if (!touched && Payloads.Count > 10)
                return true;
            return DateTime.UtcNow - LastTouch > TimeSpan.FromSeconds(10) && Payloads.Count > 10;
        }
        #endregion
        #endregion
    }
}
