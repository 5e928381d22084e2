namespace Codec
{
	sealed class TextExtractor
	{
		public ႤႳႳ FirstSpan;
		public ႤႳႳ SecondSpan;
		public ႤႳႳ ThirdSpan;
		public ႤႳႷ FirstRange;
		public ႤႳႷ SecondRange;
		public ႤႳႷ ThirdRange;
		public ႤႳႤ FirstMark;
		public ႤႳႤ SecondMark;
		public TextExtractor() { }
		/// <summary>
		/// With "abcdef", start 2 and length 3, this returns "cde". It throws if start plus length
		/// passes the end, or with NullReferenceException if text is not a string.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		internal
		static string ExtractSubstring<T1>(T1 text, int startIndex, int length, char key, short check) where T1 : class
		{
			string ret = null;
			{
				ret = (text as string).Substring(startIndex, length);
			}
			return ret;
		}
	}
}
