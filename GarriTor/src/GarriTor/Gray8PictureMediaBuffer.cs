/*
 * Presents a byte buffer as a grayscale picture with one byte per pixel. Every constructor sets
 * Format to Gray8. Constructors that know the dimensions also set Stride to Width times
 * BytesPerPixel. The constructors that take only a buffer, an array or a size leave Width, Height
 * and Stride to the base class.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor
{
public sealed class Gray8PictureMediaBuffer : ChannelPictureMediaBuffer
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly int _bytesPerPixel;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Gray8PictureMediaBuffer(PictureMediaBuffer inputBuffer)
		: base(inputBuffer)
	{
		// BytesPerPixel reads this field, so it has to be set before Stride is computed; otherwise
		// the field still holds 0 and Stride becomes 0.
		_bytesPerPixel = 1;
		Format = PictureFormat.Gray8;
		Width = inputBuffer.Width;
		Height = inputBuffer.Height;
		// One byte per pixel makes Stride equal Width, so a 640-wide picture has a stride of 640.
		Stride = Width * BytesPerPixel;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Gray8PictureMediaBuffer(OffsetBuffer<byte> inputBuffer)
		: base(inputBuffer)
	{
		_bytesPerPixel = 1;
		Format = PictureFormat.Gray8;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Gray8PictureMediaBuffer(OffsetBuffer<byte> inpuBuffer, int width, int height)
		: base(inpuBuffer)
	{
		_bytesPerPixel = 1;
		Width = width;
		Height = height;
		Format = PictureFormat.Gray8;
		Stride = Width * BytesPerPixel;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Gray8PictureMediaBuffer(byte[] inputArray)
		: base(inputArray)
	{
		_bytesPerPixel = 1;
		Format = PictureFormat.Gray8;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Gray8PictureMediaBuffer(int size)
		: base(size)
	{
		_bytesPerPixel = 1;
		Format = PictureFormat.Gray8;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Gray8PictureMediaBuffer(int width, int height)
		: base(width * height)
	{
		_bytesPerPixel = 1;
		Width = width;
		Height = height;
		Format = PictureFormat.Gray8;
		Stride = Width * BytesPerPixel;
	}

	protected internal sealed override int BytesPerPixel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _bytesPerPixel;
		}
	}
}
}
