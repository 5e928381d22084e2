using System;

namespace Codec
{
	/// <summary>
	/// Each instance builds its own helpers on construction, and Count starts at zero.
	/// </summary>
	internal sealed class EncoderState
	{
		public int Count;
		public TextReplacer Replacer = new TextReplacer();
		public IntConverter Converter = new IntConverter();
		public FilterSet Filters = new FilterSet();
		public ႥႤ Primary = new ႥႤ();
		public ႥႭ Secondary = new ႥႭ();
	}
}
