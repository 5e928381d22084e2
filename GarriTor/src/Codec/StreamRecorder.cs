/*
 * Encodes 16-bit little-endian PCM audio into a stream of pages, with three entry points.
 * ReadFrame encodes a whole stream into one byte array. AppendChunk takes input piece by piece and
 * returns the pages that are ready. OpenFiles reads one file and writes the pages to another. Each
 * path calls InitializeEncoder, which sets up the encoder objects and emits the header pages, then
 * turns samples into floats and runs them through dspState and block, paging out packets until a
 * page flag marks the end. All these paths share one cursor object that holds the input buffer,
 * read position, output length and reader/writer, and Configure only takes effect if called before
 * encoder initialization.
 */
using System;
using System.IO;

namespace Codec
{
	internal sealed class StreamRecorder
	{
		/// <summary>
		/// Copied into cursor.Position, the number of sample frames taken per read; with two
		/// channels one read is 1024 * 4 = 4096 bytes, which fits the 4140-byte sampleBuffer.
		/// </summary>
		internal const int BlockSize = 1024;

		/// <summary>
		/// Size of the pending input buffer and the initial size of the output buffer.
		/// </summary>
		internal const int CacheSize = 20000;

		/// <summary>
		/// Used until Configure replaces it, and read only when InitializeEncoder sets up the
		/// encoder.
		/// </summary>
		internal const int DefaultSampleRate = 44100;

		internal const int ChannelCount = 2;

		private EncoderSetup encoderSetup;

		private ArithmeticEncoder streamEncoder;

		private Crc32Calculator page;

		private KeyNormalizer packet;

		private FrameState2 info;

		private CommentHeader comment;

		private DspState dspState;

		private IndexSorter block;

		/// <summary>
		/// Staging area for the raw bytes of one read before they are converted to floats.
		/// </summary>
		private byte[] sampleBuffer;

		private Stream inputStream;

		private int sampleRate;

		private string[] files;

		/// <summary>
		/// ReadFrame and OpenFiles set 1 and AppendChunk sets 0; EncodeStream and ConvertFile close
		/// the reader only when it is 1.
		/// </summary>
		private int mode;

		/// <summary>
		/// Pages accumulate here from index 0, with cursor.BufferSize as the valid length; only
		/// EncodeStream grows it, through EnsureOutputCapacity.
		/// </summary>
		private byte[] outputBuffer;

		/// <summary>
		/// Count of valid bytes in cursor.Buffer; bytes before cursor.Cursor have already been
		/// consumed by EncodeBuffered.
		/// </summary>
		private int bufferedLength;

		public bool isComplete;

		/// <summary>
		/// Progress text is appended here, and exceptions raised in the encode loops are caught and
		/// their messages appended instead of being rethrown.
		/// </summary>
		public string statusLog;

		private TrackEntry.BitCursor cursor;

		/// <summary>
		/// Clearing IsDirty makes the next AppendChunk run InitializeEncoder again with these
		/// parameters.
		/// </summary>
		public void Configure(int sampleRate, int channels)
		{
			this.sampleRate = sampleRate;
			this.cursor.BitCount = channels;
			this.isComplete = false;
			this.cursor.IsDirty = false;
		}

		/// <summary>
		/// Encodes stream until its samples run out and returns a copy of the produced pages, or
		/// null when nothing was produced; the copy lets outputBuffer be reused by the next call.
		/// </summary>
		public byte[] ReadFrame(Stream stream)
		{
			this.mode = 1;
			this.cursor.BufferSize = 0;
			this.cursor.Cursor = 0;
			this.statusLog = BitBuffer.DecodeString(1087978313, typeof(PacketInfo), null, 2);
			this.cursor.Reader = new BinaryReader(stream);
			this.EncodeStream();
			byte[] result = new byte[this.cursor.BufferSize];
			if (this.cursor.BufferSize == 0)
			{
				return null;
			}
			Array.Copy(this.outputBuffer, result, this.cursor.BufferSize);
			return result;
		}

		/// <summary>
		/// A null data marks end of input so the remaining samples are flushed; each call returns
		/// only the pages produced during that call, or null.
		/// </summary>
		public byte[] AppendChunk(byte[] data)
		{
			this.mode = 0;
			this.statusLog = BitBuffer.DecodeString(1087978319, typeof(BitPacker.Group), null, 4);
			// Compacts the buffer so unconsumed bytes move to the front; with bufferedLength 5000
			// and Cursor 4096, 904 bytes move to index 0 and bufferedLength becomes 904.
			if (this.cursor.Cursor > 0)
			{
				this.bufferedLength -= this.cursor.Cursor;
				Array.Copy(this.cursor.Buffer, this.cursor.Cursor, this.cursor.Buffer, 0, this.bufferedLength);
			}
			if (data == null)
			{
				this.cursor.IsEndOfStream = true;
			}
			else
			{
				if (data.Length > this.cursor.Buffer.Length - this.bufferedLength)
				{
					Array.Copy(data, 0, this.cursor.Buffer, this.bufferedLength, this.cursor.Buffer.Length - this.bufferedLength);
					this.bufferedLength = this.cursor.Buffer.Length;
				}
				else
				{
					Array.Copy(data, 0, this.cursor.Buffer, this.bufferedLength, data.Length);
					this.bufferedLength += data.Length;
				}
				this.cursor.IsEndOfStream = false;
			}
			// Cursor returns to 0 because the buffer was just compacted, and BufferSize to 0 so
			// the result holds only this call's pages.
			this.cursor.BufferSize = 0;
			this.cursor.Cursor = 0;
			this.EncodeBuffered();
			byte[] result = new byte[this.cursor.BufferSize];
			if (this.cursor.BufferSize == 0)
			{
				return null;
			}
			Array.Copy(this.outputBuffer, result, this.cursor.BufferSize);
			return result;
		}

		/// <summary>
		/// files[0] is opened for reading and files[1] is created or overwritten for the encoded
		/// output.
		/// </summary>
		public void OpenFiles(string[] files)
		{
			this.mode = 1;
			this.files = files;
			this.statusLog = BitBuffer.DecodeString(1087978319, typeof(Element), null, 4);
			this.cursor.Stream = new FileStream(this.files[1], FileMode.Create, FileAccess.Write);
			this.cursor.Writer = new BinaryWriter(this.cursor.Stream);
			this.inputStream = new FileStream(this.files[0], FileMode.Open, FileAccess.Read);
			this.cursor.Reader = new BinaryReader(this.inputStream);
			this.ConvertFile();
		}

		/// <summary>
		/// The order is fixed: encoder settings first, then the comment header, dspState, the block
		/// analyzer and the stream encoder, and only then the three header packets, which need the
		/// initialized dspState. Failures throw rather than return false.
		/// </summary>
		private bool InitializeEncoder()
		{
			this.info = new FrameState2();
			this.encoderSetup = new EncoderSetup();
			if (!this.encoderSetup.Initialize(this.info, this.cursor.BitCount, this.sampleRate, 0.1f))
			{
				throw new Exception(StringTable.DecodeString(3, '\u0085', 683161996));
			}
			this.comment = new CommentHeader();
			this.comment.AddTag(PositionedReader.DecodeString(3, 'h', 745510523), GarriTor.MP4Toolkit.SampleToChunkEntry.DecodeString(1899989172, 5, typeof(ScaleStep)));
			this.dspState = new DspState();
			if (!this.dspState.Init(this.info))
			{
				throw new Exception(GarriTor.Network.TransportCompletionParameters.DecodeString(null, 6, 1182849858, null));
			}
			this.block = new IndexSorter(this.dspState);
			Random random = new Random();
			this.streamEncoder = new ArithmeticEncoder(random.Next(256));
			this.statusLog += GarriTor.MP4Toolkit.CompressedMovieBox.DecodeString(867945514, 2, null);
			KeyNormalizer header = new KeyNormalizer();
			KeyNormalizer headerComment = new KeyNormalizer();
			KeyNormalizer headerCode = new KeyNormalizer();
			this.dspState.WriteHeaders(this.comment, header, headerComment, headerCode);
			this.streamEncoder.EncodeBlock(header);
			this.streamEncoder.EncodeBlock(headerComment);
			this.streamEncoder.EncodeBlock(headerCode);
			this.page = new Crc32Calculator();
			this.packet = new KeyNormalizer();
			// Marks the encoder as initialized so later AppendChunk calls skip straight to
			// encoding.
			this.cursor.IsDirty = true;
			return true;
		}

		/// <summary>
		/// Consumes only whole blocks of buffered input unless end of stream was signalled; if a
		/// partial block remains it returns and waits for the next chunk.
		/// </summary>
		private void EncodeBuffered()
		{
			bool finished = false;
			if (!this.cursor.IsDirty)
			{
				if (!this.InitializeEncoder())
				{
					return;
				}
				this.streamEncoder.MaxSymbol = 1;
				while (!finished)
				{
					// Header pages are drained until WriteHeader returns false; each page is
					// appended as its Buffer bytes followed by its Key bytes.
					if (!this.streamEncoder.WriteHeader(this.page))
					{
						this.statusLog += GarriTor.MP4Toolkit.CompressedMovieBox.DecodeString(867945526, 0, null);
						break;
					}
					Array.Copy(this.page.Buffer, 0, this.outputBuffer, this.cursor.BufferSize, this.page.Length);
					this.cursor.BufferSize += this.page.Length;
					Array.Copy(this.page.Key, 0, this.outputBuffer, this.cursor.BufferSize, this.page.KeyLength);
					this.cursor.BufferSize += this.page.KeyLength;
				}
			}
			try
			{
				while (!finished)
				{
					int count;
					// Two bytes per channel, with Counter acting as the channel count, so stereo
					// gives 4 bytes per frame.
					int bytesPerFrame = this.info.Counter * 2;
					// A full block is Position * bytesPerFrame, for example 1024 * 4 = 4096 bytes.
					if (this.bufferedLength - this.cursor.Cursor >= this.cursor.Position * bytesPerFrame)
					{
						count = this.cursor.Position * bytesPerFrame;
					}
					else if (this.cursor.IsEndOfStream)
					{
						// At end of stream the remainder is taken even if short, and a remainder
						// of 0 leads to Wrote(0) below.
						count = this.bufferedLength - this.cursor.Cursor;
					}
					else
					{
						break;
					}
					Array.Copy(this.cursor.Buffer, this.cursor.Cursor, this.sampleBuffer, 0, count);
					this.cursor.Cursor += count;
					if (count == 0)
					{
						// Writing zero samples signals the end of input to dspState, so the final
						// packets get flushed and a page with the end flag can follow.
						this.dspState.Wrote(0);
						this.isComplete = true;
					}
					else
					{
						float[][] pcm = (float[][])this.dspState.GetBuffer(this.cursor.Position);
						int i = 0;
						// Integer division drops a trailing partial frame; 10 stereo bytes give 2
						// frames, and the last 2 bytes are not converted.
						while (i < count / bytesPerFrame)
						{
							// Builds a signed 16-bit value from the low and high bytes and scales
							// by 1/32768; bytes 0x00,0x80 give -32768 and -1.0, and bytes
							// 0xFF,0x7F give about 0.99997.
							pcm[0][this.dspState.WriteOffset + i] = (short)(this.sampleBuffer[i * bytesPerFrame + 1] << 8 | 255 & this.sampleBuffer[i * bytesPerFrame]) / 32768f;
							if (this.info.Counter > 1)
							{
								pcm[1][this.dspState.WriteOffset + i] = (short)(this.sampleBuffer[i * bytesPerFrame + 3] << 8 | 255 & this.sampleBuffer[i * bytesPerFrame + 2]) / 32768f;
							}
							i++;
						}
						this.dspState.Wrote(i);
					}
					// For each block dspState can release, the block is analyzed and added, and
					// every packet it yields is encoded and drained into pages.
					while (this.block.BlockOut(this.dspState))
					{
						this.block.Analyze(null);
						this.block.AddBlock();
						while (this.dspState.FlushPacket(this.packet))
						{
							this.streamEncoder.EncodeBlock(this.packet);
							while (!finished)
							{
								if (!this.streamEncoder.WriteBlock(this.page))
								{
									break;
								}
								Array.Copy(this.page.Buffer, 0, this.outputBuffer, this.cursor.BufferSize, this.page.Length);
								this.cursor.BufferSize += this.page.Length;
								Array.Copy(this.page.Key, 0, this.outputBuffer, this.cursor.BufferSize, this.page.KeyLength);
								this.cursor.BufferSize += this.page.KeyLength;
								// A positive flag marks the final page, and setting finished stops
								// all the loops.
								if (this.page.GetFlag() > 0)
								{
									finished = true;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.statusLog = this.statusLog + StringTable.DecodeString(1, 'X', 683162417) + ex.Message;
			}
		}

		/// <summary>
		/// Reads the source synchronously until Read returns 0, buffering all pages in
		/// outputBuffer.
		/// </summary>
		private void EncodeStream()
		{
			if (!this.InitializeEncoder())
			{
				return;
			}
			this.streamEncoder.MaxSymbol = 255;
			bool finished = false;
			try
			{
				while (!finished)
				{
					if (!this.streamEncoder.WriteHeader(this.page))
					{
						this.statusLog += GarriTor.MP4Toolkit.CompressedMovieBox.DecodeString(867945521, 7, null);
						break;
					}
					Array.Copy(this.page.Buffer, 0, this.outputBuffer, this.cursor.BufferSize, this.page.Length);
					this.cursor.BufferSize += this.page.Length;
					Array.Copy(this.page.Key, 0, this.outputBuffer, this.cursor.BufferSize, this.page.KeyLength);
					this.cursor.BufferSize += this.page.KeyLength;
				}
				while (!finished)
				{
					int bytesPerFrame = this.info.Counter * 2;
					int count = this.cursor.Reader.Read(this.sampleBuffer, 0, this.cursor.Position * bytesPerFrame);
					int read;
					// Read may return fewer bytes than asked, so it is retried until a full block
					// is gathered or the source is exhausted.
					while (count < this.cursor.Position * bytesPerFrame && (read = this.cursor.Reader.Read(this.sampleBuffer, count, this.cursor.Position * bytesPerFrame - count)) > 0)
					{
						count += read;
					}
					if (count == 0)
					{
						this.dspState.Wrote(0);
					}
					else
					{
						float[][] pcm = (float[][])this.dspState.GetBuffer(this.cursor.Position);
						int i = 0;
						while (i < count / bytesPerFrame)
						{
							pcm[0][this.dspState.WriteOffset + i] = (short)(this.sampleBuffer[i * bytesPerFrame + 1] << 8 | 255 & this.sampleBuffer[i * bytesPerFrame]) / 32768f;
							if (this.info.Counter > 1)
							{
								pcm[1][this.dspState.WriteOffset + i] = (short)(this.sampleBuffer[i * bytesPerFrame + 3] << 8 | 255 & this.sampleBuffer[i * bytesPerFrame + 2]) / 32768f;
							}
							i++;
						}
						this.dspState.Wrote(i);
					}
					while (this.block.BlockOut(this.dspState))
					{
						this.block.Analyze(null);
						this.block.AddBlock();
						while (this.dspState.FlushPacket(this.packet))
						{
							this.streamEncoder.EncodeBlock(this.packet);
							while (!finished)
							{
								if (!this.streamEncoder.WriteBlock(this.page))
								{
									break;
								}
								// Grows outputBuffer before copying, because a whole stream can
								// produce more than the initial 20000 bytes.
								this.EnsureOutputCapacity(this.page.Length + this.page.KeyLength);
								Array.Copy(this.page.Buffer, 0, this.outputBuffer, this.cursor.BufferSize, this.page.Length);
								this.cursor.BufferSize += this.page.Length;
								Array.Copy(this.page.Key, 0, this.outputBuffer, this.cursor.BufferSize, this.page.KeyLength);
								this.cursor.BufferSize += this.page.KeyLength;
								if (this.page.GetFlag() > 0)
								{
									finished = true;
								}
							}
						}
					}
				}
				if (this.mode == 1)
				{
					// Closing the BinaryReader also closes the stream passed to ReadFrame.
					this.cursor.Reader.Close();
				}
				this.statusLog += StringTable.DecodeString(3, 'ø', 683161709);
			}
			catch (Exception ex)
			{
				this.statusLog = this.statusLog + StringTable.DecodeString(2, '\u0014', 683162418) + ex.Message;
			}
		}

		/// <summary>
		/// Like EncodeStream, but pages are written straight to the output file instead of being
		/// kept in memory.
		/// </summary>
		private void ConvertFile()
		{
			if (!this.InitializeEncoder())
			{
				return;
			}
			this.streamEncoder.MaxSymbol = 255;
			bool finished = false;
			try
			{
				if (this.mode == 1)
				{
					byte[] chunkId = new byte[6];
					bool found = false;
					// Reads aligned byte pairs, up to 30 of them (60 bytes), looking for the pair
					// 100, 97; after a match the next 6 bytes are read and discarded, so sample
					// data starts after them.
					for (int attempt = 0; attempt < 30; attempt++)
					{
						this.cursor.Reader.Read(chunkId, 0, 2);
						if (chunkId[0] == 100 && chunkId[1] == 97)
						{
							found = true;
							this.cursor.Reader.Read(chunkId, 0, 6);
							break;
						}
					}
					if (!found)
					{
						this.statusLog += BitBuffer.DecodeString(1087977489, typeof(GarriTor.MP4Toolkit.MediaBox), null, 4);
						return;
					}
				}
				while (!finished)
				{
					if (!this.streamEncoder.WriteHeader(this.page))
					{
						this.statusLog += GarriTor.MP4Toolkit.CompressedMovieBox.DecodeString(867945520, 6, null);
						break;
					}
					this.cursor.Writer.Write(this.page.Buffer, 0, this.page.Length);
					this.cursor.Writer.Write(this.page.Key, 0, this.page.KeyLength);
				}
				while (!finished)
				{
					int bytesPerFrame = this.info.Counter * 2;
					// A single Read per block; a short read just converts fewer frames.
					int count = this.cursor.Reader.Read(this.sampleBuffer, 0, this.cursor.Position * bytesPerFrame);
					if (count == 0)
					{
						this.dspState.Wrote(0);
					}
					else
					{
						float[][] pcm = (float[][])this.dspState.GetBuffer(this.cursor.Position);
						int i = 0;
						while (i < count / bytesPerFrame)
						{
							pcm[0][this.dspState.WriteOffset + i] = (short)(this.sampleBuffer[i * bytesPerFrame + 1] << 8 | 255 & this.sampleBuffer[i * bytesPerFrame]) / 32768f;
							if (this.info.Counter > 1)
							{
								pcm[1][this.dspState.WriteOffset + i] = (short)(this.sampleBuffer[i * bytesPerFrame + 3] << 8 | 255 & this.sampleBuffer[i * bytesPerFrame + 2]) / 32768f;
							}
							i++;
						}
						this.dspState.Wrote(i);
					}
					while (this.block.BlockOut(this.dspState))
					{
						this.block.Analyze(null);
						this.block.AddBlock();
						while (this.dspState.FlushPacket(this.packet))
						{
							this.streamEncoder.EncodeBlock(this.packet);
							while (!finished)
							{
								if (!this.streamEncoder.WriteBlock(this.page))
								{
									break;
								}
								this.cursor.Writer.Write(this.page.Buffer, 0, this.page.Length);
								this.cursor.Writer.Write(this.page.Key, 0, this.page.KeyLength);
								if (this.page.GetFlag() > 0)
								{
									finished = true;
								}
							}
						}
					}
				}
				if (this.mode == 1)
				{
					this.cursor.Reader.Close();
				}
				// Closing the output FileStream flushes the written pages to disk.
				this.cursor.Stream.Close();
				this.statusLog += StringTable.DecodeString(2, '`', 683161708);
			}
			catch (Exception ex)
			{
				this.statusLog = this.statusLog + StringTable.DecodeString(2, '\u008E', 683162418) + ex.Message;
			}
		}

		/// <summary>
		/// Grows to at least double the current size; with 20000 bytes and 20500 needed the new
		/// length is 40000.
		/// </summary>
		private void EnsureOutputCapacity(int extra)
		{
			int needed = this.cursor.BufferSize + extra;
			if (needed > this.outputBuffer.Length)
			{
				Array.Resize(ref this.outputBuffer, Math.Max(needed, this.outputBuffer.Length * 2));
			}
		}

		/// <summary>
		/// Sets the defaults that Configure may override and allocates the input, staging and
		/// output buffers once for reuse across calls.
		/// </summary>
		public StreamRecorder()
		{
			this.cursor = new TrackEntry.BitCursor();
			this.cursor.Position = BlockSize;
			this.sampleBuffer = new byte[4140];
			this.sampleRate = DefaultSampleRate;
			this.cursor.BitCount = ChannelCount;
			this.cursor.Buffer = new byte[CacheSize];
			this.outputBuffer = new byte[CacheSize];
		}
	}
}
