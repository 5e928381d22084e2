/*
 * Collects a whole decoding setup in fields: scalar parameters such as Version, BlockSize,
 * Channels and Rate, float tables, integer index arrays, arrays of configuration objects, and
 * PacketInfo tables in Sections. There are two constructors, one empty and one taking every field
 * in the order the fields are declared. The nested TrackContext groups one track's MP4 boxes,
 * chunk, video and audio transforms and writer configuration.
 */
using System;
using GarriTor;
using GarriTor.MP4Toolkit;
using GarriTor.Rtsp;
using GarriTor.Decoder;

namespace Codec
{
		internal sealed class SetupInfo
		{
				/// <summary>
				/// Leaves every array and object field null and Version, BlockSize, Channels, Rate
				/// and Total at zero.
				/// </summary>
				public SetupInfo() { }
				/// <summary>
				/// Stores each argument as given with no copying or checks, so the instance shares
				/// its arrays with the caller and later changes on either side are visible to both.
				/// </summary>
				public SetupInfo(Int32 version, Single[] amplitudes, Single[] phases, Int32 blockSize, Int32 channels, Int32 rate, Int32[] partitions, Int32[] classes, WeightedIndexSet[] books, Int32[] offsets, Int32[] lengths, StateBlock[] sets, StateBlock[] mappingSets, StateBlock[] residues, IntTriple[] presets, TableCopier[] tables, TableCopier[] windows, TableCopier[] envelopes, TableCopier[] masks, Int32[] limits, Coupling[] couplings, Single[] gains, Single[] ratios, Int32[][] codes, Int32[][] indexes, Single[] thresholds, Int32[] starts, Int32[] ends, Single[] spectra, ScalingConfig[] profiles, Single[] magnitudes, CodebookSnapshot[] layouts, PacketInfo[][] sections, DecoderConfig[] caches, Int32 total, Int32[][] paths, PageSet[] extras)
				{
						this.Version = version;
						Amplitudes = amplitudes;
						Phases = phases;
						BlockSize = blockSize;
						Channels = channels;
						Rate = rate;
						Partitions = partitions;
						Classes = classes;
						Books = books;
						Offsets = offsets;
						Lengths = lengths;
						Sets = sets;
						MappingSets = mappingSets;
						Residues = residues;
						Presets = presets;
						Tables = tables;
						Windows = windows;
						Envelopes = envelopes;
						Masks = masks;
						Limits = limits;
						Couplings = couplings;
						Gains = gains;
						Ratios = ratios;
						Codes = codes;
						Indexes = indexes;
						Thresholds = thresholds;
						Starts = starts;
						Ends = ends;
						Spectra = spectra;
						Profiles = profiles;
						Magnitudes = magnitudes;
						Layouts = layouts;
						Sections = sections;
						Caches = caches;
						// Total is taken as passed and not checked against the length of any
						// array.
						Total = total;
						Paths = paths;
						Extras = extras;
				}
				internal Int32 Version;
				internal Single[] Amplitudes;
				internal Single[] Phases;
				internal Int32 BlockSize;
				internal Int32 Channels;
				internal Int32 Rate;
				internal Int32[] Partitions;
				internal Int32[] Classes;
				internal WeightedIndexSet[] Books;
				internal Int32[] Offsets;
				internal Int32[] Lengths;
				internal StateBlock[] Sets;
				internal StateBlock[] MappingSets;
				internal StateBlock[] Residues;
				internal IntTriple[] Presets;
				internal TableCopier[] Tables;
				internal TableCopier[] Windows;
				internal TableCopier[] Envelopes;
				internal TableCopier[] Masks;
				internal Int32[] Limits;
				internal Coupling[] Couplings;
				internal Single[] Gains;
				internal Single[] Ratios;
				internal Int32[][] Codes;
				internal Int32[][] Indexes;
				internal Single[] Thresholds;
				internal Int32[] Starts;
				internal Int32[] Ends;
				internal Single[] Spectra;
				internal ScalingConfig[] Profiles;
				internal Single[] Magnitudes;
				internal CodebookSnapshot[] Layouts;
				internal PacketInfo[][] Sections;
				internal DecoderConfig[] Caches;
				internal Int32 Total;
				internal Int32[][] Paths;
				internal PageSet[] Extras;

				/// <summary>
				/// LayoutKind.Auto lets the runtime reorder the fields, so this struct cannot be
				/// marshalled to native code and no field order may be assumed.
				/// </summary>
				[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
				internal struct TrackContext
				{
						internal TrackBox Track;
						internal TimeToSampleBox TimeToSample;
						internal SampleToChunkBox SampleToChunk;
						internal MP4Chunk Chunk;
						internal H264Transform Video;
						internal AACTransform Audio;
						internal MP4WriterConfiguration Configuration;
				}
		}
}
