/*
 * Collects CuePoint entries for a Matroska Cues element and writes them as its children. Each
 * AddSample call builds a CuePoint holding a CueTime and a CueTrackPositions with CueTrack and
 * CueClusterPosition. It stores the CuePoint both as a child and in a side list that also keeps
 * the block and cluster the entry came from. The keyframe overload leaves the cluster position to
 * be filled in at write time. WriteElementData then copies the referenced cluster's offset into
 * each entry whose position is still 0, before the base class writes the children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using GarriTor.Container.Elements;

namespace GarriTor.Container
{
    internal partial class MatroskaKaxCues : ElementMasterElement
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly MatroskaWriterConfiguration configuration;

        /// <summary>
        /// One aggregate per child CuePoint, in the same order, carrying the cluster reference that
        /// WriteElementData needs. The CuePoint objects are shared with Children, so patching
        /// through this list changes what gets written.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly List<KaxCueAggregate> cues;

        public MatroskaKaxCues(MatroskaWriterConfiguration configuration)
            : base(ElementIdMap.Find(ElementType.Cues))
        {
            this.configuration = configuration;
            cues = new List<KaxCueAggregate>();
        }

        protected override long WriteElementData(EbmlWriter writer)
        {
            foreach (KaxCueAggregate aggregate in cues)
            {
                List<ElementBase> cueClusterPos = aggregate.CuePoint
                    .FindAll(ElementType.CueClusterPosition);

                if (cueClusterPos.Count != 0)
                {
                    ElementUInt uInt =
                        cueClusterPos.First() as ElementUInt;

                    // Only positions still at 0 are replaced, so entries given an explicit
                    // position keep it. ElementOffset is read at this moment, so it must already
                    // hold the cluster's position when the Cues are written; the segment appends
                    // real Cues after its clusters.
                    if (uInt.Value == 0)
                    {
                        uInt.Value =
                            aggregate.ClusterReference.ElementOffset;
                    }
                }
            }

            return base.WriteElementData(writer);
        }

        public void AddSample(MediaBuffer<byte> mediaBuffer,
            ElementBlock sampleReference, MatroskaCluster clusterReference)
        {
            KaxCueAggregate pointerTarget = new KaxCueAggregate
            {
                SampleReference = sampleReference,
                ClusterReference = clusterReference.ThisClusterElement,
                CuePoint = ElementIdMap.Find(ElementType.CuePoint)
                    .Instantiate()
            };

            ElementUInt cuePosTime =
                ElementIdMap.Find(ElementType.CueTime).Instantiate() as
                    ElementUInt;
            // Seconds times TimeCodeScaleNanoRatio, truncated by the cast. With a ratio of 1000, a
            // start of 2.5006 s gives 2500.
            cuePosTime.Value =
                (long) (mediaBuffer.StartTime.TotalSeconds *
                        configuration.TimeCodeScaleNanoRatio);
            pointerTarget.CuePoint.Children.Add(cuePosTime);

            ElementBase cueTrackPositions = ElementIdMap
                .Find(ElementType.CueTrackPositions).Instantiate();

            List<ElementBase> cueTrackPosElements =
                ElementIdMap.Instantiate(ElementType.CueTrack,
                    ElementType.CueClusterPosition);

            // Instantiate returns both children as a list, and Find picks the CueTrack by type so
            // it can be set. CueClusterPosition keeps its initial value for WriteElementData to
            // replace.
            ElementIdMap
                .Find<ElementUInt>(cueTrackPosElements, ElementType.CueTrack)
                .Value = sampleReference.TrackNumber;

            cueTrackPositions.Children.AddRange(cueTrackPosElements);
            pointerTarget.CuePoint.Children.Add(cueTrackPositions);

            cues.Add(pointerTarget);
            Children.Add(pointerTarget.CuePoint);
        }

        public ElementBase AddSample(TimeSpan seekTime, long trackNumber,
            long clusterPosition)
        {
            // No block or cluster is referenced, so this entry's position comes only from
            // clusterPosition.
            KaxCueAggregate pointerTarget = new KaxCueAggregate
            {
                SampleReference = null,
                ClusterReference = null,
                CuePoint = ElementIdMap.Find(ElementType.CuePoint)
                    .Instantiate()
            };

            ElementUInt cuePosTime =
                ElementIdMap.Find(ElementType.CueTime).Instantiate() as
                    ElementUInt;
            cuePosTime.Value =
                (long) (seekTime.TotalSeconds *
                        configuration.TimeCodeScaleNanoRatio);
            pointerTarget.CuePoint.Children.Add(cuePosTime);

            ElementBase cueTrackPositions = ElementIdMap
                .Find(ElementType.CueTrackPositions).Instantiate();

            List<ElementBase> cueTrackPosElements =
                ElementIdMap.Instantiate
                (
                    ElementType.CueTrack,
                    ElementType.CueClusterPosition
                );

            ElementIdMap
                    .Find<ElementUInt>(cueTrackPosElements,
                        ElementType.CueTrack)
                    .Value =
                trackNumber;

            ElementIdMap.Find<ElementUInt>(cueTrackPosElements,
                    ElementType.CueClusterPosition)
                .Value =
                clusterPosition;

            cueTrackPositions.Children.AddRange(cueTrackPosElements);
            pointerTarget.CuePoint.Children.Add(cueTrackPositions);

            cues.Add(pointerTarget);
            Children.Add(pointerTarget.CuePoint);

            // Returned so the caller can keep hold of the CuePoint.
            return pointerTarget.CuePoint;
        }
    }
}
