namespace GarriTor.Container.ExtendedM3U
{
    /// <summary>
    /// Each map pairs a keyword with its Tag and builds the tag object from the tokenizer
    /// positioned after that keyword.
    /// </summary>
    public interface ITagKeywordMap
    {
        string Keyword { get; }
        Tag Tag { get; }

        TagBaseImplementation Create(Tokenizer tokenizer);
    }
}
