/*
 * Plays a numbered audio file. Mode picks the source and destination, and three handler names are
 * triggered on start, stop and open error. Each handler setter validates its name immediately, and
 * Validate repeats all three checks on top of the base result. RenderParameters resolves each
 * handler name to a memory offset in the configuration's handler pool. It then writes, in order,
 * the header byte with Mode in bits 5 to 7, the start, error and stopped offsets as big-endian
 * 16-bit values, and finally the file-number param. The write order differs from the declaration
 * order of the properties, so changing either side must keep the byte order intact.
 */
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;
using System.IO;
using System.Xml.Serialization;

using GALVETIX.Swift.Backbone;

namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{
	[ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
	[ElItemLocalization(ElCulture.En, "Play Audio File /UM/%d.wa_", "Play Audio File")]
	[ElItemLocalization(ElCulture.Ru, "Проиграть аудио Файл /UM/%d.wa_", "Проиграть аудио Файл")]
	[XmlType(TypeName = "Play_AudioFile")]
	public class PrivaZaFuncPlayAudioFile : PrivaZaFuncExBase
	{

		/// <summary>
		/// Bit 0 of the value separates user from archive media and bit 2 separates speaker from
		/// air; shifted left by 5 these become 0x00, 0x20, 0x80 and 0xA0 in the header.
		/// </summary>
		public enum TMode
		{
			UserMediaToSpeaker = 0x00,
			ArchiveMediaToSpeaker = 0x01,
			UserMediaToAir = 0x04,
			ArchiveMediaToAir = 0x05
		}
		public PrivaZaFuncPlayAudioFile() :
			base(SwiftFunID.PlayAudioFromFile, 0, 1)
		{
			// Applies ResetProperty to slot 0 at construction, the same call the FileNumber setter
			// makes after each assignment.
			ResetProperty(nameof(FileNumber), 0, this);
		}
		public PrivaZaParam FileNumber
		{
			get { return Params[0]; }
			set
			{
				Params[0] = value;
				ResetProperty(nameof(FileNumber), 0, this);
				OnPropertyChanged(nameof(FileNumber));
			}
		}

		private TMode m_mode;
		public TMode Mode
		{
			get { return m_mode; }
			set
			{
				m_mode = value;
				OnPropertyChanged(nameof(Mode));
			}
		}

		/// <summary>
		/// Handler names start empty rather than null.
		/// </summary>
		private string m_playbackStartedHandler = string.Empty;
		[XmlAttribute]
		public string PlaybackStartedHandler
		{
			get { return m_playbackStartedHandler; }
			set
			{
				m_playbackStartedHandler = value;
				OnPropertyChanged(nameof(PlaybackStartedHandler));
				// Validation runs after the change notification, so listeners see the new value
				// before the validation result arrives.
				OnValidated(ValidationExtensions.ValidatePropHandlerName(this, PlaybackStartedHandler, nameof(PlaybackStartedHandler)));
			}
		}

		private string m_playbackStoppedHandler = string.Empty;
		[XmlAttribute]
		public string PlaybackStoppedHandler
		{
			get { return m_playbackStoppedHandler; }
			set
			{
				m_playbackStoppedHandler = value;
				OnPropertyChanged(nameof(PlaybackStoppedHandler));
				OnValidated(ValidationExtensions.ValidatePropHandlerName(this, PlaybackStoppedHandler, nameof(PlaybackStoppedHandler)));
			}
		}


		private string m_errorOpeningFileHandler = string.Empty;
		[XmlAttribute]
		public string ErrorOpeningFileHandler
		{
			get { return m_errorOpeningFileHandler; }
			set
			{
				m_errorOpeningFileHandler = value;
				OnPropertyChanged(nameof(ErrorOpeningFileHandler));
				OnValidated(ValidationExtensions.ValidatePropHandlerName(this, ErrorOpeningFileHandler, nameof(ErrorOpeningFileHandler)));
			}
		}

		public override ValidationObjectInfo Validate()
		{
			var nestedValidationResult = base.Validate();
			nestedValidationResult.NestedValidation(ValidationExtensions.ValidatePropHandlerName(this, PlaybackStartedHandler, nameof(PlaybackStartedHandler)));
			nestedValidationResult.NestedValidation(ValidationExtensions.ValidatePropHandlerName(this, PlaybackStoppedHandler, nameof(PlaybackStoppedHandler)));
			nestedValidationResult.NestedValidation(ValidationExtensions.ValidatePropHandlerName(this, ErrorOpeningFileHandler, nameof(ErrorOpeningFileHandler)));
			return nestedValidationResult;
		}
		
		public override void RenderParameters(Stream stream)
		{
			// Each offset is cast to ushort because it is written as two bytes; the lookups run
			// before any byte is written.
			var handLdPlaybackStarted = (ushort)this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(PlaybackStartedHandler);
			var handLd_ErrorOpeningFile = (ushort)this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(ErrorOpeningFileHandler);
			var handLdPlaybackStopped = (ushort)this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(PlaybackStoppedHandler);

			// The enum value goes into bits 5 to 7, e.g. ArchiveMediaToAir (5) gives 0xA0 OR-ed
			// with the function ID.
			stream.WriteByte((byte)((int)FunID | (int)m_mode << 5));
			SwiftFormatter.WriteBeUInt16(stream, handLdPlaybackStarted);
			SwiftFormatter.WriteBeUInt16(stream, handLd_ErrorOpeningFile);
			// The stopped handler is written last, after the error handler, even though it is
			// declared before it.
			SwiftFormatter.WriteBeUInt16(stream, handLdPlaybackStopped);

			// The file number goes last, rendered by the param itself.
			Params[0].RenderParameters(stream);
		}
	}
}
