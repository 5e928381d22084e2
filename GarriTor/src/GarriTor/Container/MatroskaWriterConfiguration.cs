using System;
using System.Collections.Generic;
using System.Globalization;
namespace GarriTor.Container
{
	/// <summary>
	/// Holds the options a Matroska or WebM writer reads when laying out EBML headers, clusters,
	/// segments, seek data and tags.
	/// </summary>
	public class MatroskaWriterConfiguration
	{
		public MatroskaWriterConfiguration()
		{
			DurationThreshold = TimeSpan.FromSeconds(5);
			Tags = new Dictionary<string, string>();
			DocumentType = EbmlDocumentType.Matroska;
			DocumentTypeReadVersion = 2;
			DocumentTypeVersion = 2;
			MuxingApplication = "GarriTor Library";
			WritingApplication = "StreamWriter";
			// Timecode scale in nanoseconds per tick; 1000000 makes one tick a millisecond.
			DefaultTimecodeScale = 1000000;
			EbmlVersion = 1;
			EbmlReadVersion = 1;
			BlockGroupsPerCluster = 10;
			SimpleBlocksPerCluster = 10;
			UseBlockGroups = false;
			SegmentSwitchThreshold = SegmentSwitchThreshold.UseOneSegment;
			IncludeSeekInformation = true;
			CreateFakeCuePoints = false;
			// Stamps the creation time once, in invariant culture, so the tag text does not depend
			// on the machine locale.
			Tags.Add("DateUTC", DateTime.UtcNow.ToString(CultureInfo.InvariantCulture));
			// A new group id per configuration instance.
			SegmentGroup = Guid.NewGuid();

		}
		public long EbmlVersion { get; set; }
		public long EbmlReadVersion { get; set; }
		public EbmlDocumentType DocumentType { get; set; }
		public long DocumentTypeVersion { get; set; }
		public long DocumentTypeReadVersion { get; set; }
		public string MuxingApplication { get; internal set; }
		public string WritingApplication { get; set; }
		public bool UseBlockGroups { get; set; }
		public long DefaultTimecodeScale { get; set; }
		public int BlockGroupsPerCluster { get; set; }
		public int BlocksPerBlockGroup { get; set; }
		public int SimpleBlocksPerCluster { get; set; }

		/// <summary>
		/// Determines whether SeekHead, Cue Entries, and Duration
		/// are included within the container.
		///
		/// Note; if you set LiveStream feature to true the following options will be set:
		/// IncludeSeekInformation = false;
		///UseBlockGroups = false;
		///SegmentSwitchThreshold = SegmentSwitchThreshold.UseOneSegment;
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		public bool IncludeSeekInformation { get; set; }
		/// <summary>
		/// Determines whether many segments can be written along with their associated cuepoints
		/// </summary>
		public SegmentSwitchThreshold SegmentSwitchThreshold { get; set; }
		bool liveStream;
		/// <summary>
		/// Note; if you set LiveStream feature to true the following options will be set:
		/// IncludeSeekInformation = false;
		///UseBlockGroups = false;
		///SegmentSwitchThreshold = SegmentSwitchThreshold.UseOneSegment;
		///SimpleBlocksPerCluster = 1;
		/// </summary>
		public bool LiveStream
		{
			get { return liveStream; }
			// Turning live mode on overwrites the seek, block group, segment and cluster options;
			// turning it off restores none of them.
			set
			{
				if (value == true)
				{
					UseBlockGroups = false;
					SegmentSwitchThreshold = SegmentSwitchThreshold.UseOneSegment;
					IncludeSeekInformation = false;
					// One simple block per cluster, so each block is written out in its own
					// cluster.
					SimpleBlocksPerCluster = 1;

				}
				liveStream = value;
			}
		}
		/// <summary>
		/// Matroska files have a length threshold, after which we will need to create a new cluster
		/// Set this threshold as a TimeSpan
		/// For example, DurationThreshold = TimeSpan.FromMinutes(2.5)
		/// would create a new cluster after 2min30sec has passed
		/// </summary>
		public TimeSpan DurationThreshold;
		public bool CreateFakeCuePoints { get; set; }
		public List<ElementBase> FakeCuePoints { get; set; }
		/// <summary>
		/// Ticks per second; with the default scale of 1000000 this gives 1e9 / 1e6 = 1000. A zero
		/// scale yields infinity rather than an exception, since this is double division.
		/// </summary>
		internal double TimeCodeScaleNanoRatio
		{
			get
			{
				return 1e9 / DefaultTimecodeScale;
			}
		}

		internal Guid SegmentGroup;
		public Dictionary<string, string> Tags;


	}
}
