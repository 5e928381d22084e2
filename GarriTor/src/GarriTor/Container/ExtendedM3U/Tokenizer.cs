/*
 * Splits an Extended M3U stream into tokens by reading characters through a BinaryReader. When a
 * token has been read one character too far, the stream position is moved back by one.
 * GetNextToken skips whitespace and format characters, then returns punctuation, numbers, quoted
 * strings or words. Expect checks the type of the next token, ReadAsStringUntil takes raw text up
 * to a stop character, and Unwind returns to a token's start so it is read again.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using GarriTor.Helpers;

namespace GarriTor.Container.ExtendedM3U
{
	public class Tokenizer
	{
		public Tokenizer(Stream inputStream)
		{
			EndOfStream = false;
			reader = new BinaryReader(inputStream);
		}

		public bool EndOfStream { get; private set; }

		public Token GetNextToken()
		{
			var text = "";
			var position = reader.BaseStream.Position;
			TokenType? pending = null;
			try
			{
				char c;
				do
				{
					// The position is taken before each read, so it ends at the token's first
					// non-whitespace character.
					position = reader.BaseStream.Position;
					c = reader.ReadChar();
				}
				while (char.IsWhiteSpace(c) ||
					   char.GetUnicodeCategory(c) == UnicodeCategory.Format);
				text += c;
				switch (c)
				{
				case ',':
					return new Token(TokenType.Comma, text, position);
				case ':':
					return new Token(TokenType.Colon, text, position);
				case '=':
					return new Token(TokenType.EqualSign, text, position);
				case '#':
					return new Token(TokenType.TagIndicator, text, position);
				}
				// A leading '-' or digit starts a number, and the following digits, '-' and '.'
				// continue it, so "-1.5" is one token. The character that ends the number is given
				// back.
				if (c == '-' || char.IsDigit(c))
				{
					pending = TokenType.Number;
					c = reader.ReadChar();
					while (c == '-' ||
						   char.IsNumber(c) ||
						   c == '.')
					{
						text += c;
						c = reader.ReadChar();
					}
					reader.BaseStream.Position -= 1L;
					return new Token(TokenType.Number, text, position);
				}
				// The literal keeps both quote marks and can hold any character, including commas
				// and line breaks, up to the next '"'.
				if (c == '"')
				{
					do
					{
						c = reader.ReadChar();
						text += c;
					}
					while (c != '"');
					return new Token(TokenType.QuotedString, text, position);
				}
				// Any other character starts a word that continues with letters, digits, '-' and
				// '/', so "EXT-X-VERSION" becomes one token.
				pending = TokenType.String;
				c = reader.ReadChar();
				while (char.IsLetterOrDigit(c) ||
					   c == '-' ||
					   c == '/')
				{
					text += c;
					c = reader.ReadChar();
				}
				reader.BaseStream.Position -= 1L;
				return new Token(TokenType.String, text, position);
			}
			catch (EndOfStreamException)
			{
				// If the stream ends during a number or a word, that partial token is returned. If
				// only whitespace was left, or a quoted string had no closing quote, the result is
				// Eof and EndOfStream is set.
				if (pending.HasValue)
				{
					return new Token(pending.Value, text, position);
				}
				EndOfStream = true;
			}
			return new Token(TokenType.Eof, null, position);
		}

		public Token Expect(TokenType tokenType)
		{
			var nextToken = GetNextToken();
			Precondition.Evaluate(nextToken.Type == tokenType,
								  string.Format("Invalid token! Wanted type {0}", tokenType));
			return nextToken;
		}

		public Token Expect(TokenType tokenType, string literal)
		{
			var nextToken = GetNextToken();
			Precondition.Evaluate(nextToken.Type == tokenType && nextToken.Literal == literal,
								  string.Format("Invalid token or literal! Wanted type {0} and literal {1}", tokenType, literal));
			return nextToken;
		}

		/// <summary>
		/// Collects characters until one of the given categories appears, then steps back so that
		/// stop character is read next. The first read happens outside the try, so calling this at
		/// end of stream lets EndOfStreamException escape.
		/// </summary>
		public string ReadAsStringUntil(params UnicodeCategory[] list)
		{
			var text = "";
			var c = reader.ReadChar();
			try
			{
				while (!list.Contains(char.GetUnicodeCategory(c)))
				{
					text += c;
					c = reader.ReadChar();
				}
			}
			catch (EndOfStreamException)
			{
				EndOfStream = true;
			}
			reader.BaseStream.Position -= 1L;
			return text;
		}

		/// <summary>
		/// Works like the category overload, but stops at any of the listed characters.
		/// </summary>
		public string ReadAsStringUntil(params char[] list)
		{
			var text = "";
			var c = reader.ReadChar();
			try
			{
				while (!list.Contains(c))
				{
					text += c;
					c = reader.ReadChar();
				}
			}
			catch (EndOfStreamException)
			{
				EndOfStream = true;
			}
			reader.BaseStream.Position -= 1L;
			return text;
		}

		/// <summary>
		/// The next GetNextToken reads this token again.
		/// </summary>
		public void Unwind(Token token)
		{
			reader.BaseStream.Position = token.UnwindPosition;
		}

		private readonly BinaryReader reader;
	}
}
