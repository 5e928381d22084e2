/*
 * Defines the parsed forms of Extended M3U tags. Each subclass reads its arguments from a shared
 * Tokenizer in Parse and keeps them as properties. A TagKeywordMap ties a Tag value and its
 * keyword to one subclass, and creates instances through TypeFactory while passing itself in, so
 * ToString can print the keyword. Before Parse is called, the tokenizer must sit just before the
 * colon after the keyword, because every implementation except TagEmpty first expects that colon.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GarriTor.Helpers;

namespace GarriTor.Container.ExtendedM3U
{
	public abstract class TagBaseImplementation
	{
		public abstract void Parse();
		protected ITagKeywordMap Tkm;
		protected Tokenizer Tokenizer;

		protected TagBaseImplementation(Tokenizer tokenizer, ITagKeywordMap tag)
		{
			Tokenizer = tokenizer;
			Tkm = tag;
			// Tag is copied from the map here, so reassigning it later leaves the map unchanged.
			Tag = tag.Tag;
		}

		public Tag Tag { get; set; }
	}

	public class TagEmpty : TagBaseImplementation
	{
		public TagEmpty(Tokenizer tokenizer, ITagKeywordMap tag) : base(tokenizer, tag)
		{
		}

		/// <summary>
		/// Consumes no tokens and leaves the tokenizer where it was.
		/// </summary>
		public override void Parse()
		{
		}

		public override string ToString()
		{
			return "Tag: " + Tkm.Keyword;
		}
	}

	public class TagExtInf : TagBaseImplementation
	{
		public TagExtInf(Tokenizer tokenizer, ITagKeywordMap tag) : base(tokenizer, tag)
		{
			// Until Parse runs, the duration is zero and the title is empty.
			Duration = new TimeSpan(0L);
			Title = "";
		}

		public TimeSpan Duration { get; set; }

		public string Title { get; set; }

		/// <summary>
		/// Reads ':', a number and ',', then takes the rest of the line up to the first control
		/// character as the title; "#EXTINF:10.5,Intro" gives 10.5 seconds and "Intro". Both
		/// properties are assigned only after every read has finished.
		/// </summary>
		public override void Parse()
		{
			Tokenizer.Expect(TokenType.Colon);
			var token = Tokenizer.Expect(TokenType.Number);
			Tokenizer.Expect(TokenType.Comma);
			var text = Tokenizer.ReadAsStringUntil(new[]
			{
				UnicodeCategory.Control
			});
			// The invariant culture keeps '.' as the decimal separator whatever the machine's
			// locale.
			var num = double.Parse(token.Literal, CultureInfo.InvariantCulture);
			Duration = num.SecondsToTimeSpanAccurate();
			Title = text;
		}

		public override string ToString()
		{
			return string.Format("Tag: {0} Duration: {1} Title: {2}", Tkm.Keyword, Duration.TotalSeconds, Title);
		}
	}

	public class TagKeyValue : TagBaseImplementation
	{
		public TagKeyValue(Tokenizer tokenizer, ITagKeywordMap tag) : base(tokenizer, tag)
		{
			Map = new Dictionary<string, string>();
		}

		public Dictionary<string, string> Map { get; set; }

		/// <summary>
		/// Reads ':' and then key=value pairs separated by commas, so "A=1,B=2" gives two entries.
		/// Tokens of any type are accepted as keys and values, and a quoted value keeps its quote
		/// marks. Dictionary.Add throws if a key appears twice.
		/// </summary>
		public override void Parse()
		{
			Tokenizer.Expect(TokenType.Colon);
			Token token = null;
			Token nextToken3;
			do
			{
				var nextToken = Tokenizer.GetNextToken();
				Tokenizer.Expect(TokenType.EqualSign);
				var nextToken2 = Tokenizer.GetNextToken();
				Map.Add(nextToken.Literal, nextToken2.Literal);
				nextToken3 = Tokenizer.GetNextToken();
				token = nextToken3;
			} while (nextToken3.Type == TokenType.Comma);
			// The token after the last value is not a comma, so it is given back for the next
			// reader.
			Tokenizer.Unwind(token);
		}

		public override string ToString()
		{
			var stringBuilder = new StringBuilder();
			stringBuilder = stringBuilder.AppendFormat("Tag: {0} Properties: {{", Tkm.Keyword);
			var num = 0;
			// The counter tracks how many entries have been written, so "; " goes between entries
			// but not after the last one.
			foreach (var keyValuePair in Map)
			{
				stringBuilder = stringBuilder.AppendFormat("[Key: \"{0}\"; Value: \"{1}\"]", keyValuePair.Key, keyValuePair.Value);
				num++;
				if (num < Map.Count)
				{
					stringBuilder = stringBuilder.Append("; ");
				}
			}
			return stringBuilder.ToString();
		}
	}

	public class TagKeywordMap<T> : ITagKeywordMap where T : TagBaseImplementation
	{
		private readonly Tag _tag;

		private readonly string _keyword;

		public TagKeywordMap(Tag tag, string keyword)
		{
			_tag = tag;
			_keyword = keyword;
		}

		/// <summary>
		/// TypeFactory is given the tokenizer and this map, which matches the (Tokenizer,
		/// ITagKeywordMap) constructor that each tag class here declares.
		/// </summary>
		public TagBaseImplementation Create(Tokenizer tokenizer)
		{
			return (TagBaseImplementation)TypeFactory<T, Tokenizer, ITagKeywordMap>.Create(tokenizer, this);
		}
		public Tag Tag => _tag;

		public string Keyword => _keyword;
	}

	public class TagNumberValue : TagBaseImplementation
	{
		public TagNumberValue(Tokenizer tokenizer, ITagKeywordMap tag) : base(tokenizer, tag)
		{
		}

		public double Value { get; set; }

		/// <summary>
		/// Reads ':' and one number token, using the invariant culture. Value stays 0 until this
		/// runs.
		/// </summary>
		public override void Parse()
		{
			Tokenizer.Expect(TokenType.Colon);
			var token = Tokenizer.Expect(TokenType.Number);
			Value = double.Parse(token.Literal, CultureInfo.InvariantCulture);
		}

		public override string ToString()
		{
			return string.Format("Tag: {0} Value: {1}", Tkm.Keyword, Value);
		}
	}

	/// <summary>
	/// Expects a colon and stores the rest of the line as text, e.g. "VOD", a date and time or an
	/// attribute list.
	/// </summary>
	public class TagStringValue : TagBaseImplementation
	{
		public TagStringValue(Tokenizer tokenizer, ITagKeywordMap tag) : base(tokenizer, tag)
		{
		}

		public string Value { get; set; }

		/// <summary>
		/// The control character that ends the line is not consumed and is read next.
		/// </summary>
		public override void Parse()
		{
			Tokenizer.Expect(TokenType.Colon);
			Value = Tokenizer.ReadAsStringUntil(UnicodeCategory.Control);
		}

		public override string ToString()
		{
			return string.Format("Tag: {0} Value: {1}", Tkm.Keyword, Value);
		}
	}
}
