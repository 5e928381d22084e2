/*
 * Keeps one lookup table, built in the constructor, that links each playlist tag enum value to its
 * keyword text and to the tag class that parses it. M3U8Parser joins the indicator and name tokens
 * and passes them to Find(string), then calls Create on the match to build the tag object. For
 * lines that are not tags, it uses Find(Tag) to fetch the NoTagPureString entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.ExtendedM3U
{
    public class KeywordParser
    {
        public List<ITagKeywordMap> keywords;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ITagKeywordMap Find(string keyword)
        {
            // First throws InvalidOperationException when no keyword matches, so an unknown tag
            // stops parsing. The match uses ordinal, case-sensitive string equality.
            return this.keywords.First(tk => tk.Keyword == keyword);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ITagKeywordMap Find(Tag tag)
        {
            // This has the same rule as the keyword lookup: it throws if the tag is absent, and
            // with duplicates the earliest entry in the list wins.
            return this.keywords.First(tk => tk.Tag == tag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeywordParser()
        {
            // The generic argument of each map names the class that parses that keyword's value.
            // For example, #EXT-X-TARGETDURATION is read as a number and #EXTINF by its own type.
            // The NoTagPureString entry is fetched by tag rather than by keyword.
            this.keywords = new List<ITagKeywordMap>()
            {
                new TagKeywordMap<TagEmpty>(Tag.ExtM3U, "#EXTM3U"),
                new TagKeywordMap<TagExtInf>(Tag.ExtInf, "#EXTINF"),
                new TagKeywordMap<TagNumberValue>(Tag.ByteRange, "#EXT-X-BYTERANGE"),
                new TagKeywordMap<TagNumberValue>(Tag.Targetduration, "#EXT-X-TARGETDURATION"),
                new TagKeywordMap<TagNumberValue>(Tag.MediaSequence, "#EXT-X-MEDIA-SEQUENCE"),
                new TagKeywordMap<TagKeyValue>(Tag.Key, "#EXT-X-KEY"),
                new TagKeywordMap<TagStringValue>(Tag.ProgramDateTime, "#EXT-X-PROGRAM-DATE-TIME"),
                new TagKeywordMap<TagStringValue>(Tag.AllowCache, "#EXT-X-ALLOW-CACHE"),
                new TagKeywordMap<TagStringValue>(Tag.PlaylistType, "#EXT-X-PLAYLIST-TYPE"),
                new TagKeywordMap<TagEmpty>(Tag.EndList, "#EXT-X-ENDLIST"),
                new TagKeywordMap<TagStringValue>(Tag.Media, "#EXT-X-MEDIA"),
                new TagKeywordMap<TagStringValue>(Tag.StreamInf, "#EXT-X-STREAM-INF"),
                new TagKeywordMap<TagEmpty>(Tag.Discontinuity, "#EXT-X-DISCONTINUITY"),
                new TagKeywordMap<TagNumberValue>(Tag.DiscontinuitySequence, "#EXT-X-DISCONTINUITY-SEQUENCE"),
                new TagKeywordMap<TagEmpty>(Tag.IFramesOnly, "#EXT-X-I-FRAMES-ONLY"),
                new TagKeywordMap<TagStringValue>(Tag.Map, "#EXT-X-MAP"),
                new TagKeywordMap<TagStringValue>(Tag.IFrameStreamInf, "#EXT-X-I-FRAME-STREAM-INF"),
                new TagKeywordMap<TagStringValue>(Tag.Start, "#EXT-X-START"),
                new TagKeywordMap<TagStringValue>(Tag.Version, "#EXT-X-VERSION"),
                new TagKeywordMap<TagStringValue>(Tag.NoTagPureString, "")
            };
        }
    }
}
