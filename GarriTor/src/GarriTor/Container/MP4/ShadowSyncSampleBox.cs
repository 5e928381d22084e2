/*
 * Holds a shadow sync sample table in which each entry pairs a ShadowedSampleNumber with a
 * SyncSampleNumber. The constructor reads a 4-byte count and then that many 8-byte pairs, and
 * ContentSize and WriteBox produce the same layout. Its only constructor reads from an existing
 * box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4 {
	public class ShadowSyncSampleBox : FullBox
    {
		public List<ShadowSyncSampleEntry> ShadowSyncSampleEntries;
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShadowSyncSampleBox(Box box)
            : base(box)
        {
            ShadowSyncSampleEntries = new List<ShadowSyncSampleEntry>();
            ReadDebugData();
            var entryCount = streamReader.ReadUnsignedInt32();
            for(var i = 0; i < (long) entryCount; i++){
				var shadowSyncSampleEntry = new ShadowSyncSampleEntry {
					ShadowedSampleNumber = streamReader.ReadUnsignedInt32(),
					SyncSampleNumber = streamReader.ReadUnsignedInt32()
				};
				ShadowSyncSampleEntries.Add(shadowSyncSampleEntry);
			}
            VerifyDebugData();
        }
        #endregion
        public override long ContentSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{
				// 4-byte count plus 8 per pair, so 5 pairs give 44.
				return 4 + ShadowSyncSampleEntries.Count * 8; 
			}
		}

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            // The count is taken from the list, so it matches the pairs written after it.
            streamWriter.WriteUnsignedInt32((uint)ShadowSyncSampleEntries.LongCount());
            foreach (var entry in ShadowSyncSampleEntries){
				streamWriter.WriteUnsignedInt32(entry.ShadowedSampleNumber);
				streamWriter.WriteUnsignedInt32(entry.SyncSampleNumber);
			}
		}
		#endregion
	}
}
