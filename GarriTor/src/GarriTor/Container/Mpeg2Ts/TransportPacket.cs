/*
 * Parses one MPEG-2 transport stream packet from the bit stream as soon as it is constructed, and
 * routes its payload by PID. Payloads on the PAT PID build program association tables. PIDs listed
 * in the first PAT build program map tables. PIDs listed as elementary streams in the first PMT
 * feed PES packets. All tables, queued PES packets and finished frames live in the shared
 * Mpeg2TsReaderStruct, so the PAT must come before the PMT, and the PMT before the stream payloads
 * it describes. TRACE is defined so the Trace call below is compiled in.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GarriTor.Decoder;
using GarriTor.Helpers;

namespace GarriTor.Container.Mpeg2Ts
{	
	public class TransportPacket : Bitstreamable
	{
		public TransportPacket (BitStreamReader bs, Mpeg2TsReaderStruct tsStruct) : base (bs, tsStruct)
		{
			Parse ();
		}

		public long SyncByte { get; set; }

		public bool TransportErrorIndicator { get; set; }

		public bool PayloadUnitStartIndicator { get; set; }

		public bool TransportPriority { get; set; }

		public long PacketID { get; set; }

		public ScrambleControlValue TransportScramblingControl { get; set; }

		public AdaptationFieldControlValue AdaptationFieldControl { get; set; }

		public long ContinuityCounter { get; set; }

		public override void Parse ()
		{
			// Reads the 4-byte header in wire order: 8-bit sync byte, which must be 0x47, three
			// flag bits, 13-bit PID, 2-bit scrambling control, 2-bit adaptation field control and
			// 4-bit continuity counter.
			SyncByte = bs.NextBits (8);
			Precondition.Evaluate (SyncByte == 0x47, (string)null);
			TransportErrorIndicator = bs.NextBit ();
			PayloadUnitStartIndicator = bs.NextBit ();
			TransportPriority = bs.NextBit ();
			PacketID = bs.NextBits (13);

			TransportScramblingControl = (ScrambleControlValue)bs.NextBits (2);
			AdaptationFieldControl = (AdaptationFieldControlValue)bs.NextBits (2);
			ContinuityCounter = bs.NextBits (4);

			Debug.WriteIf (TransportScramblingControl != ScrambleControlValue.Even, String.Format ("TSC = {0}", TransportScramblingControl));

			if (AdaptationFieldControl == AdaptationFieldControlValue.AdaptationFieldOnlyNoPayload ||
				AdaptationFieldControl == AdaptationFieldControlValue.AdaptationFieldFollowedByPayload) {
				new AdaptationField (bs, tsStruct, AdaptationFieldControl);
			}

			if (AdaptationFieldControl == AdaptationFieldControlValue.NoAdaptationPayloadOnly ||
				AdaptationFieldControl == AdaptationFieldControlValue.AdaptationFieldFollowedByPayload) {
				switch (PacketID) {
					case (uint)PidValue.Pat:
						if (PayloadUnitStartIndicator) {
							// A PAT start counts as PAT parsing only until the PAT has been marked
							// fully parsed.
							tsStruct.patParsing = !tsStruct.PatFullyParsed;
							// Reads the pointer field and requires it to be zero, so the table
							// must begin right after it.
							Precondition.Evaluate (bs.NextBits (8) == 0, (string)null);
							ProgramAssociationTable pat = new ProgramAssociationTable (bs, tsStruct);
							tsStruct.pat.Add (pat);
						} else {
							Precondition.Evaluate (false, "StartIndicator reset not supported");
						}
						break;
					case (uint)PidValue.Cat:
						throw new NotSupportedException ();
					case (uint)PidValue.Tsdt:
						throw new NotSupportedException ();
					case (uint)PidValue.Invalid:
						break;
					default:
						// The first payload after PAT parsing on a PID that is not a PMT PID marks
						// the PAT as complete.
						if (!ParseFromPAT (PacketID)) {
							if (tsStruct.patParsing) {
								Trace.WriteLine ("PAT PARSED");
								tsStruct.PatFullyParsed = true;
							}
							tsStruct.patParsing = false;
							ParseFromPMT (PacketID);
						}
						break;
				}
			}

			// Skips whatever is left before PacketLength, so the next packet starts on its sync
			// byte.
			DrainPacket ();
		}

		void DrainPacket ()
		{
			// Returns with no read when the payload has already been consumed, as after
			// GetPesPayload.
			long payloadLen = PacketBaseInformation.PacketLength - GetPositionDelta ();
			if (payloadLen == 0)
				return;
			bs.GetBuffer (payloadLen);
		}

		bool ParseFromPAT (long pid)
		{
			if (tsStruct.pat.Count == 0) {
				return false;
			}
			if (!tsStruct.pat.First ().ProgramList.ContainsValue (pid)) {
				return false;
			}
            bs.NextBits(8);
			ProgramMapTable pmt = new ProgramMapTable (bs, tsStruct);
			tsStruct.pmt.Add (pmt);
			return true;
		}

		bool ParseFromPMT (long pid)
		{
			if (tsStruct.pmt.Count == 0) {
				return false;
			}
			StreamDescriptor sd = tsStruct.pmt.First ().pms.Descriptors.FirstOrDefault (d => d.ElementaryPid == pid);
			if (sd == null) {
				return false;
			}
			// A new payload unit closes the oldest queued PES packet as a frame before the new one
			// is queued.
			if (PayloadUnitStartIndicator) {
				PesPacket pts = new PesPacket (pid, bs, tsStruct);
				if (sd.PesPackets.Count > 0) {
					CompleteFrame (tsStruct, sd);
				}
				sd.PesPackets.Add (pts);
			}
			// Bytes from continuation packets go to the most recent PES packet on this PID.
			PesPacket pes = sd.PesPackets.Last ();
			GetPesPayload (pes);
			return true;
		}

		/// <summary>
		/// Emits the PES packet queued first for the stream as a frame, timed by its own PTS. A new
		/// payload unit on the PID completes it, and so does the end of the input.
		/// </summary>
		internal static void CompleteFrame (Mpeg2TsReaderStruct tsStruct, StreamDescriptor sd)
		{
			long pid = sd.ElementaryPid;
			PesPacket pts = sd.PesPackets.First ();
			MediaBuffer<byte> buffer = new MediaBuffer<byte> (pts.GetAssembledFrame ());
			if (!tsStruct.ReadyFrames.Keys.Contains (sd)) {
				tsStruct.ReadyFrames [sd] = new List<MediaBuffer<byte>> ();
			}
			if (!tsStruct.FirstPtsMap.ContainsKey (pid)) {
				tsStruct.FirstPtsMap [pid] = pts.Pts;
				buffer.StartTime = TimeSpan.Zero;
			} else {
				// PTS runs on a 90 kHz clock. With a first PTS of 180000, a PTS of 270000 gives
				// 90000 / 90000 = 1 second. A PTS below the first one is clamped to zero.
				if (tsStruct.FirstPtsMap [pid] > pts.Pts) {
					buffer.StartTime = TimeSpan.Zero;
				} else {
					long pr = pts.Pts - tsStruct.FirstPtsMap [pid];
					buffer.StartTime = (pr / 90000.0).SecondsToTimeSpanAccurate ();
				}
			}
			tsStruct.ReadyFrames [sd].Add(buffer);
			sd.PesPackets.RemoveAt (0);
		}

		void GetPesPayload (PesPacket pes)
		{
			long payloadLen = PacketBaseInformation.PacketLength - GetPositionDelta ();
			pes.Payload.Add (new OffsetBuffer<byte> (bs.GetBuffer (payloadLen)));
		}
	}
}
