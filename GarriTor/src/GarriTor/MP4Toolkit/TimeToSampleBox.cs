using System;
using System.Collections.Generic;
using System.Linq;
namespace GarriTor.MP4Toolkit {
	// -----------------------------------------------------------------------
	/// <summary>
	/// This box contains a compact version of a table that allows indexing from decoding time to sample number.
	/// Other tables give sample sizes and pointers, from the sample number. Each entry in the table gives the number of consecutive samples with the same time delta, and the delta of those samples. By adding the deltas a complete time-to-sample map may be built.
	/// </summary>
	// -----------------------------------------------------------------------
	public class TimeToSampleBox : FullBox {
		/// <summary>
		/// Only the reading constructor adds to these two totals; AddSample leaves them as they
		/// are, so IsValidSampleNumber sees only the entries that were read.
		/// </summary>
		internal ulong TotalSamples;
		internal ulong TotalDuration;
		/// <summary>Gets entries in this box</summary>
		// -----------------------------------------------------------------------
		public List<TimeToSampleEntry> TimeToSampleEntries = new List<TimeToSampleEntry>();
		// -----------------------------------------------------------------------
		/// <summary>
		/// Constructs this box from existing box
		/// </summary>
		/// <param name="box">Box to construct from</param>
		// -----------------------------------------------------------------------
		public TimeToSampleBox(Box box) : base(box) {
			// Read data in this box
			ReadDebugData();

			uint entries = reader.ReadUint();

			// Each entry takes 8 bytes, so the count can never exceed what the box holds
			if ((ulong)entries * 8 > (ulong)SizeWithoutHeader) {
				// The check runs before the loop, so an oversized count is rejected before any
				// entries are read or allocated.
				throw new Exception("Time to sample entry count exceeds box size");
			}

			for (int a = 0; a < entries; a++) {
				TimeToSampleEntry entry = new TimeToSampleEntry();
				entry.SampleCount = reader.ReadUint();
				entry.SampleDelta = reader.ReadUint();

				TotalSamples += entry.SampleCount;
				// Example: 30 samples with delta 1001 add 30 to TotalSamples and 30030 to
				// TotalDuration.
				TotalDuration += (ulong)entry.SampleCount * entry.SampleDelta;

				TimeToSampleEntries.Add(entry);
			}

			VerifyDebugData();
		}

		// -----------------------------------------------------------------------
		/// <summary>Constructs a new and empty time to sample box</summary>
		// -----------------------------------------------------------------------
		public TimeToSampleBox(byte Version) : base(BoxType.stts, Version, 0) {}

		// -----------------------------------------------------------------------
		/// <summary> Write this box and its sub boxes to specified MP4StreamWriter</summary>
		/// <param name="hostWriter">Host MP4StreamWriter to write bytes to</param>
		/// <returns>
		/// Host MP4StreamWriter containing the newly written bytes
		/// </returns>
		// -----------------------------------------------------------------------
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter) {
			// Create stream writer to read the content of this box
			MP4StreamWriter writer = new MP4StreamWriter();
			// The count comes first, then one 8-byte pair per entry, which mirrors the reading
			// constructor.
			writer.WriteUint((uint)TimeToSampleEntries.Count);
			foreach (TimeToSampleEntry entry in TimeToSampleEntries) {
				writer.WriteUint(entry.SampleCount);
				writer.WriteUint(entry.SampleDelta);
			}

			// Now flush this written content to previous stream
			writer.ReadFrom(hostWriter);
			return base.WriteBox(writer);
		}
		// -----------------------------------------------------------------------
		/// <summary>Gets a sample from the specified number</summary>
		/// <remarks>This method finds a specified sample from container, also it adds the sample count and
		/// time offset of the sample</remarks>
		/// <param name="SampleNumber">Number of sample to get</param>
		/// <returns>Time to sample point</returns>
		// -----------------------------------------------------------------------
		public TimeToSamplePoint GetSample(ulong SampleNumber) {
			// Initialize the sample point
			TimeToSamplePoint SamplePoint = new TimeToSamplePoint();

			// Loop through sample entries to find the entry under specified sample
			for (int a = 0; a < TimeToSampleEntries.Count; a++) {
				TimeToSampleEntry entry = TimeToSampleEntries[a];

				// Add sample count and dts of the entry to sample point
				SamplePoint.SampleCount += entry.SampleCount;
				// Dts adds up whole entries, so it overshoots the requested sample; the steps
				// after the loop take back the extra samples.
				SamplePoint.Dts += (ulong)entry.SampleCount * entry.SampleDelta;

				// Specify entry index
				SamplePoint.Index = a;

				// If sample point count reached the specified sample, quit the loop
				if (SamplePoint.SampleCount > SampleNumber) break;
			}

			// If no entry reached the specified sample, return the sample point as it is
			if (TimeToSampleEntries.Count == 0 || SamplePoint.SampleCount < SampleNumber) return SamplePoint;

			// Make the sample point frame based
			ulong diff = SamplePoint.SampleCount - SampleNumber;
			// Example: entries (10 x 100) and (5 x 200) with SampleNumber 12 stop at index 1 with
			// count 15 and Dts 2000. Then diff = 3, count = 12, Dts = 2000 - 600 = 1400, Offset =
			// 2 and Duration = 200.
			SamplePoint.SampleCount -= diff;
			SamplePoint.Dts -= diff * TimeToSampleEntries[SamplePoint.Index].SampleDelta;
			SamplePoint.Offset = TimeToSampleEntries[SamplePoint.Index].SampleCount - diff;
			SamplePoint.Duration = TimeToSampleEntries[SamplePoint.Index].SampleDelta;
			
			return SamplePoint;
		}
		// -----------------------------------------------------------------------
		/// <summary>Gets a value indicating whether the specified sample number is in the scope
		/// of contianing samples</summary>
		/// <param name="SampleNumber">Number of sample to check</param>
		/// <returns>True if in scope</returns>
		// -----------------------------------------------------------------------
		public bool IsValidSampleNumber(ulong SampleNumber) {return SampleNumber < TotalSamples;}
		// -----------------------------------------------------------------------
		/// <summary>Adds a sample</summary>
		/// <param name="delta">Delta of sample to add</param>
		// -----------------------------------------------------------------------
		public void AddSample(uint delta) {
			// If this is the first entry, simply add it.
			if (TimeToSampleEntries.LongCount() == 0) {
				TimeToSampleEntries.Add(new TimeToSampleEntry() {
					SampleCount = 1,
					SampleDelta = delta,
				});
			}

			// If already delta of this sample is on the entries, simply increase sample count of
			// last entry
			else if (TimeToSampleEntries.Last().SampleDelta == delta) {
				// Only the last entry is merged, so deltas 100, 100, 200, 100 give three entries:
				// (2 x 100), (1 x 200) and (1 x 100). Entries are changed in place.
				TimeToSampleEntries.Last().SampleCount++;
			}

			// Add a new entry if not added
			else {
				TimeToSampleEntries.Add(new TimeToSampleEntry() {
					SampleCount = 1,
					SampleDelta = delta,
				});
			}
		}
		// -----------------------------------------------------------------------
		/// <summary>Gets sample number by time offset</summary>
		/// <param name="TimeOffset">Time offset where the sample number located</param>
		/// <returns>Sample number at the given time</returns>
		// -----------------------------------------------------------------------
		public ulong GetSampleNumberByTime(ulong TimeOffset) {
			// Initialize time elapsed and sample count elapsed
			ulong timeElapsed = 0, sampleElapsed = 0;
			// Example: one entry of 10 samples x 100 and TimeOffset 350 give 350 / 100 = 3. The
			// division floors, so any time inside a sample maps to that sample. A time exactly on
			// an entry's end counts in that entry because the test is >=.
			ulong durationLeft = 0;
			
			// Find the corresponding entry under the given time
			foreach (TimeToSampleEntry entry in TimeToSampleEntries) {
				// Get the duration of the entry
				durationLeft = ((ulong)entry.SampleCount * entry.SampleDelta);

				// If time point reached marking time offset, calculate the sample number in this entry
				if (timeElapsed + durationLeft >= TimeOffset) {
					// Find inner duration elapsed 
					ulong InnerDuration = durationLeft - (TimeOffset - timeElapsed);

					// If meaningless sample just return sample elapsed only
					if (entry.SampleDelta == 0) return sampleElapsed;

					// Otherwise calculate and add sample count elapsed to this track
					return sampleElapsed + (durationLeft - InnerDuration) / entry.SampleDelta;
				}

				sampleElapsed += entry.SampleCount;
				timeElapsed += ((ulong)entry.SampleCount * entry.SampleDelta);
			}

			// Both an empty table and a time past the last entry return 0, the same result as time
			// 0.
			return 0;
		}
	}
}
