/*
 * Pairs a byte signature with a kind and a target type. Matches tests incoming bytes against the
 * signature, and CreateInstance builds an Element of the target type, passing the factory itself
 * and any extra argument to its constructor.
 */
using GarriTor.Container;
using GarriTor.MP4Toolkit;
using System;

namespace Codec
{
  internal sealed class InstanceFactory
  {
    public byte[] ExpectedBytes;
    public ElementType Kind;
    public Type targetType;
    public object argument;

    public InstanceFactory()
    {
    }

    public Element CreateInstance()
    {
      if (ႣႼ.ႨႷ<Type, Type>(this.targetType, null, 824, 868))
        throw new Exception(TextHelper.FormatText<string, object>(BitRateBox.Ⴓ(6, 561253480, 4), this.Kind, ']', '\n'));
      object[] arguments;
      // The target constructor must take this factory first, then argument when it is set; the
      // result is null if the built object is not an Element.
      if (this.argument != null)
        arguments = new object[2]{ this, this.argument };
      else
        arguments = new object[1]{ this };
      return Activator.CreateInstance(this.targetType, arguments) as Element;
    }

    public override string ToString()
    {
      return TextHelper.FormatText<string, object>(SampleToChunkEntry.Ⴃ(1899989309, 2, typeof(ႠႤ)), this.Kind, 'Ϸ', 'Π');
    }

    public bool Matches(byte[] data)
    {
      // Requires equal length and byte-for-byte equality; a null data or ExpectedBytes throws
      // rather than returning false.
      if (data.Length != this.ExpectedBytes.Length)
        return false;
      for (int index = 0; index < data.Length; ++index)
      {
        if (data[index] != this.ExpectedBytes[index])
          return false;
      }
      return true;
    }
  }
}
