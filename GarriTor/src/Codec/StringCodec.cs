using System.Reflection;
using System.Text;

namespace Codec
{
    /// <summary>
    /// Each instance carries one segment's writers, offset, length, flags and owner. The static
    /// tables below belong to the decoder and are never touched by instances.
    /// </summary>
    internal sealed class StringCodec
    {
        public BitWriter Head;
        public BitWriter Tail;
        public long Offset;
        public int Length;
        public uint Flags;
        public Cursor Owner;

        private static readonly char[] Key;
        private static readonly char[] Data;
        private static readonly string[] Cache;

        /// <summary>
        /// Every element is a fresh instance, so callers get no null entries. A count of zero
        /// returns an empty array, and a negative count throws OverflowException.
        /// </summary>
        public static StringCodec[] CreateSegments(int count)
        {
            StringCodec[] segments = new StringCodec[count];
            for (int i = 0; i < count; i++)
                segments[i] = new StringCodec();
            return segments;
        }

        public StringCodec()
        {
        }

        /// <summary>
        /// The long argument is never read; only index and salt select the record. The same index
        /// and salt always return the same string.
        /// </summary>
        internal static string DecodeString(int index, int salt, long unused)
        {
            // index, salt and the constant must XOR to the start of a record: a mask char, a
            // header char and a slot char, followed by the text.
            int position = index ^ 1424435150 ^ salt;
            // The slot is the third char XORed with the mask, and it must fall in 0..104. Any
            // other value throws IndexOutOfRangeException, because Cache has 105 entries.
            int slot = Data[position + 2] ^ Data[position];
            string cached = Cache[slot];
            if (cached != null)
                return cached;

            StringBuilder builder = new StringBuilder();
            // The mask unmasks the header, the optional extra length char and every text char of
            // this record.
            char mask = Data[position];
            int header = Data[position + 1] ^ mask;
            // This skips the three chars of the record head, so position now points at the text or
            // at the extra length char.
            position += 3;
            // Bits 0-4 give the low five bits of the length, bit 5 is a flag, and bits 6-15 move
            // down one place to become bits 5-14. For example, header 0x47 gives 7 | 64 >> 1 = 39,
            // with no extra char.
            int length = header & 31 | (header & 65472) >> 1;
            // When bit 5 is set, another masked char supplies the low 15 bits. For example, length
            // 2 followed by an unmasked 5 becomes 2 << 15 | 5 = 65541. The increment moves
            // position past this char before the text is read.
            if ((header & 32) != 0)
                length = length << 15 | Data[position++] ^ mask;
            int keyLength = Key.Length;
            // The text is stored reversed: i = 1 reads the last stored char and produces the first
            // output char. The key index uses the post-header position, so a record only decodes
            // at its own offset. If Key is empty, the modulo throws DivideByZeroException.
            for (int i = 1; i <= length; i++)
                builder.Append((char)(mask ^ Data[position + length - i] ^ Key[(i + position + 17) % keyLength]));
            string result = builder.ToString();
            // The slot is written only after a full decode, so a later call returns this exact
            // string.
            Cache[slot] = result;
            return result;
        }

        static StringCodec()
        {
            Data = new char[]{'崡', '嵤', '崡', '嶼', '屦', '巭', '嵹', '嵻', '嶿', '巛', '岁', '巠', '屺', '嶻', '崭', '崮', '嶢', '巛', '峚', '巨', '尻', '嶴', '崭', '崮', '嶣', '巂', '峚', '工', '尤', '嶼', '崯', '嵻', '嶶', '巗', '岐', '巠', '屭', '嶳', '崹', '崴', '틇', '틃', '틆', '펀', '퉸', '틻', '틦', '籛', '籓', '籙', '糨', '綠', '粅', '終', '糃', '籟', '籞', '糽', 'ᛖ', 'ᚙ', 'ᛕ', 'ᚘ', 'ᙇ', 'ᘱ', '\u1776', 'ᘞ', 'ក', 'ᙇ', 'ᛝ', 'ᛓ', 'ᙔ', 'ᘱ', 'ᝤ', 'ᘎ', '៉', 'ᙈ', '᚜', 'ᛑ', 'ᙁ', 'ᘊ', '\u1737', 'ᘜ', '៏', 'ᘊ', 'ᛙ', 'ᛑ', 'ᙇ', 'ᘵ', '\u1737', 'ᘎ', '៓', 'ᙘ', 'ᛕ', 'ᛐ', 'ᘆ', 'ᘢ', '\u1779', 'ᘓ', 'ោ', 'ᙋ', 'ᛙ', 'ᛄ', 'ᘆ', 'ᘷ', '\u1778', 'ᘈ', '្', 'ᙯ', 'ꁊ', 'ꀎ', 'ꁎ', 'ꂔ', 'ꂭ', 'ꇮ', 'ꂍ', 'ꅟ', 'ꃗ', 'ꁐ', 'ꀊ', 'ꃈ', 'ꂼ', 'ꇯ', 'ꂇ', 'ꅙ', 'ꃞ', 'ꀀ', 'ꁆ', 'ꃛ', 'ꂰ', 'ꇿ', 'ꂏ', 'ꅒ', 'ꃟ', 'ꀀ', 'ꁍ', 'ꃔ', 'ꂰ', 'ꇯ', 'ꂇ', 'ꅙ', 'ꃄ', 'ꀀ', 'ꁘ', 'ꃕ', 'ꂫ', 'ꇹ', 'ꂣ', 'ᖖ', 'ᖜ', 'ᖓ', 'ᔀ', 'ᒅ', 'ᔞ', 'ᖝ', 'ᖄ', 'ᔒ', 'ᕬ', 'ᐵ', 'ᔚ', 'ᓌ', '䘽', '䘩', '䘻', '䜿', '䚲', '䘾', '䘱', '䛭', '䛊', '䞙', '䛥', '䜪', '䚳', '䘲', '䘩', '䚤', '䚎', '䞚', '䛾', '䝫', '䚥', '䘹', '䘘', '\u2D6E', 'ⵡ', '\u2D69', 'Ⳓ', 'ⷲ', 'Ᵽ', 'ⶲ', 'ⴾ', '\u2D6B', 'ⷳ', '\u2D9C', 'ⳝ', 'ⶄ', 'ⱡ', 'ⷷ', 'ⵏ', '\u2D7D', '\u2DD7', '僞', '僋', '僖', '兂', '倛', '净', '倎', '僛', '僒', '偵', '偭', '兺', '倕', '准', '偃', '僆', '傞', '偈', '倢', '儿', '倆', '凝', '偍', '傔', '힐', 'ퟜ', '힙', '휒', '횂', '휂', 'ힿ', 'ퟐ', '휎', '흢', '혹', '흈', '훆', '휞', '힟', '힜', '휌', '흢', '혼', '흏', '훆', '휉', '힘', 'ퟐ', '휏', '흷', '홱', '흏', '횂', '휉', '힟', '힞', '흀', '흷', '혣', '흝', '횒', '휿', 'ퟚ', '힜', '휁', '흵', '혣', '흙', '횒', '휂', 'ힳ', '騩', '騪', '騣', '骴', '騱', '騨', '䖜', '䖞', '䖗', '䔍', '䕫', '뫆', '뫀', '뫊', '뫎', '멅', '먼', '뭩', '먋', '믴', '鋢', '鋠', '鋯', '鍖', '鈦', '또', '똙', '똞', '똔', '똑', '뚉', '뛱', '랰', '뛛', '뜈', '뚙', '똲', '媍', '媏', '媂', '婲', '嬢', '膯', '膪', '膿', '腔', '耍', '腷', '肬', '脗', '\uE113', '\uE111', '\uE102', '\uE00A', '\uE19D', '\uDCA4', '\uDCAC', '\uDCB6', '\uDC59', '\uDD04', '\uDC61', '\uDDBC', '\uDC39', '\uDCA3', '\uDCAB', '\uDC06', '켞', '켜', '켍', '츞', '쾑', '\uF0EA', '\uF0ED', '\uF0FE', '\uF143', '\uF035', '\uF1F5', '\uF072', '\uF0E5', '\uF0FD', '\uF049', '\uE4B4', '\uE4B6', '\uE4A1', '\uE423', '\uE4AB', 'ഭ', 'ത', '഻', 'ැ', '\u0C8D', '෨', 'వ', 'ම', 'ദ', 'ി', 'බ', '෫', '\uE673', '\uE671', '\uE664', '\uE771', '\uE6E3', '竒', '竘', '竊', '竜', '穃', '稨', '筽', '稟', '篑', '穆', '竌', '竛', '穮', '릧', '릥', '릾', '렜', '륪', '梤', '梡', '梾', '椌', '桺', '榷', '栢', '梏', '럎', '럌', '럕', '띚', '럜', 'ꡢ', 'ꡪ', '\uA87E', '꧂', 'ꢽ', 'ꥻ', 'ꣶ', 'ꡐ', 'ꡫ', '꣡', 'ꢘ', '戈', '戊', '戕', '抝', '戊', '멧', '멢', '멹', '뫲', '멩', '멩', '뫾', '몼', '\uF64D', '\uF64F', '\uF652', '\uF6D6', '\uF6B5', '쬛', '쬝', '쬻', '쬓', '쮀', '쯩', '쪠', '쯖', '쨦', 'ꆕ', 'ꆗ', 'ꆴ', 'ꀠ', 'ꅍ', '씶', '씳', '씔', '쒅', '엻', '쐴', '얫', '씈', '㱨', '㱪', '㱋', '㳵', '㱶', '몦', '몣', '몂', '먶', '몥', '몫', '먷', '멡', '荸', '荺', '荝', '菺', '莆', '蔋', '蔌', '蔭', '蔈', '蔃', '薏', '藹', '蒸', '藆', '萰', '\uE77F', '\uE77D', '\uE758', '\uE781', '\uE6D5', '\uEDF0', '\uEDF5', '\uEDD8', '\uED11', '\uEC54', '\uED31', '\uECEE', '\uED47', '쯛', '쯙', '쯲', '쫄', '쭔', '윖', '윑', '으', '욶', '쟖', '영', '잂', '윒', '윟', '잵', 'ꝯ', 'ꝭ', 'Ꝅ', '\uA7EA', 'ꝣ', '绣', '绤', '经', '縡', '翴', '繶', '绺', '绪', '繡', '縶', 'ᝁ', 'ᝃ', 'ᝬ', 'ᝄ', '\u1758', '\uE81C', '\uE81A', '\uE832', '\uE881', '\uE814', '\uE809', '\uE89E', '\uE8E0', '\uE984', '⇃', '⇁', '⇬', '⅟', '℻', '\uD9B4', '\uD9BF', '\uD984', '\uD816', '\uD971', '\uD8A6', '\uD926', '\uD9BF', '\uD9B8', '\uD92A', '\uD942', '\uD810', '\uD96A', '\uD885', '恈', '恊', '恹', '惆', '恀', '鈳', '鈵', '鈁', '錫', '銠', '鈭', '鈶', '銱', '鋢', '칇', '칅', '카', '칈', '컔', '澦', '澮', '澒', '溾', '漻', '澯', '澯', '漥', '潇', '済', '潉', '妆', '妄', '妳', '妉', '夁', 'ღ', 'უ', 'ა', 'რ', 'ၹ', 'မ', 'ᅈ', 'ဝ', '硬', '确', '硛', '租', '碳', '얛', '얉', '얣', '앎', '얒', '얒', '씇', '앤', '쐳', '악', '쒔', '씤', '엙', '엛', '씅', '앩', '쐳', '압', '쒟', '씂', '얢', '闦', '闡', '闟', '锯', '铣', '长', '闢', '闯', '镾', '锶', '鰃', '鰓', '鰹', '鳚', '鳳', '鶫', '鳃', '鴙', '鲖', '鰛', '鰚', '鲰', '鲸', '鷢', '鳄', '鴐', '鲝', '鰓', '鰶', '\uE6A1', '\uE6E0', '\uE69A', '\uE7FE', '\uE633', '\uE6AA', '\uE6A8', '\uE63D', '\uE65D', '\uE707', '\uE663', '\uE7B8', '\uE610', '\uE6EB', '\uE6AD', '\uE630', '\uE65C', '\uE70F', '\uE664', '\uE7A3', '\uE634', '\uE6AF', '\uE6A0', '\uE623', '\uE666', '\uE748', '\uE62D', '\uE7B9', '\uE63C', '\uE6A2', '\uE6AD', '\uE63E', '\uE655', '\uE70E', '\uE662', '\uE79A', '곰', '겡', '곌', '걷', '갌', '굟', '걼', '귵', '걩', '곪', '곩', '건', '걃', '굁', '갽', '귫', '갬', '골', '공', '걨', '갗', '굞', '걼', '귿', '걢', '곻', '결', '걥', '강', '교', '갴', '궦', '걸', '경', '곾', '걯', '갇', '광', '갹', '귱', '갬', '겡', '공', '걳', '갂', '굒', '걼', '귴', '걣', '골', '곢', '걥', '蹭', '蹩', '蹐', '躪', '迿', '躎', '轋', '蔊', '蔜', '蔴', '藄', '藼', '蒻', '藉', '萐', '薓', '蔖', '蔄', '薿', '薣', '蒸', '薉', '葀', '藈', '蔙', '蔎', '薕', '藛', '蓱', '藕', '葓', '藊', '\uEED5', '\uEED4', '\uEEEA', '\uEF8D', 'ᴪ', 'ᴫ', 'ᵪ', 'ᶑ', 'ꏚ', 'ꎉ', 'ꎛ', 'ꈲ', 'ꍍ', 'ꊝ', 'ꌈ', 'ꎅ', 'ꎚ', 'ꍾ', 'ꌇ', 'ꈻ', 'ꌅ', 'ꋛ', 'ꍉ', 'ꏔ', 'ꏔ', 'ꍃ', 'ꌞ', 'ꈻ', 'ꍍ', 'ꊜ', 'ꌈ', 'ꎇ', 'ꎚ', 'ꍯ', 'ꌀ', 'ꉈ', 'ꌻ', 'ꊌ', 'ꌝ', 'ꏕ', 'ꏖ', 'ꍈ', 'ꌠ', 'ꉯ', 'ꌗ', 'ꋜ', 'ꍋ', 'ꏟ', 'ꏙ', 'ꌂ', 'ꍩ', 'ꈫ', 'ꍘ', 'ꊘ', 'ꌉ', 'ꏑ', 'ꏖ', 'ꍆ', 'ꌠ', 'ꉡ', 'ꌙ', 'ꋡ', '穿', '穲', '稽', '篍', '窿', '筬', '竭', '穻', '穾', '竧', '窏', '篑', '窺', '筭', '競', '穴', 'ᤲ', 'ᤴ', 'ᥱ', '᧕', 'ᢛ', '᧹', 'ᠭ', 'ᦫ', 'ᤰ', '춪', '춰', '췮', '체', '촥', '춥', '춇', '촴', '쵖', '찟', '쵣', '첰', '촱', '춮', '춣', '촉', '촗', '찘', '쵴', '첹', '촲', '춯', '춉', '촷', '쵘', '찎', '쵴', '첨', '촅', '禩', '禨', '秬', '祩', '鿦', '鿣', '龠', '齳', '鼒', '鹉', '鼫', '黢', '︶', '︳', 'ﹱ', 'ﺩ', 'ﻌ', 'ﾓ', 'ﻯ', 'Ａ', '尉', '尀', '屁', '嵂', '岌', '少', '專', '岝', '峴', '嶽', '峊', '崝', '\uF523', '\uF526', '\uF56A', '\uF46D', '\uF58F', '\uF51F', '\uF51C', '\uF585', '\uE12D', '\uE13B', '\uE167', '\uE1AF', '\uE03F', '\uE1BF', '\uE132', '\uE122', '\uE1BB', '\uE19E', '\uE098', '\uE1EE', '\uE035', '\uE1F1', '\uE13A', '\uE17D', '\uE1A6', '\uE19E', '\uE098', '\uE1EF', '\uE03E', '\uE1BC', '\uE122', '\uE121', '\uE198', '┏', '┎', '╄', '╔', 'ᶟ', 'ᶆ', 'ᷓ', 'ᵖ', 'ᲅ', 'ᴁ', 'ᶔ', 'ᶫ', 'ᵏ', 'ᵸ', '᰻', 'ᵀ', '\u1C8F', 'ᴅ', 'ᶺ', 'ᶔ', 'ᴁ', 'ᵹ', 'ᰶ', 'ᵰ', '\u1CC9', 'ᵝ', 'ᷕ', 'ᶔ', 'ᴁ', 'ᵹ', 'ᰶ', 'ᵰ', '於', '旾', '旱', '旿', '旭', '敬', '敓', '摝', '攠', '擪', '敽', '旷', '旴', '敬', '敼', '搩', '敄', '撉', '敠', '斸', '斵', '敬', '敁', '搒', '敹', '撹', '攲', '斳', '斪', '敬', '敁', '搊', '敿', '撤', '攫', '斸', '斉', '析', '枈', '柞', '李', '暃', '最', '枞', '枞', '朁', '杋', '晱', '杳', '暵', '朥', '柚', '枃', '朒', '杦', '昵', '杓', '暅', '朁', '枛', '枕', '朒', '杷', '昂', '掑', '排', '揞', '挫', '掴', '掴', '톊', '톆', '퇚', '톒', '톅', '턈', '텫', '퀮', '턆', '킎', '턓', '톆', '톌', '턏', '텻', '䛢', '䛴', '䚳', '䙵', '䛫', '䛧', '䙺', '䘒', '䜃', '䘼', '䟱', '䙺', '䛩', '䛧', '䙺', '䙑', '䝗', '䘭', '䟱', '䙬', '䛺', '䛭', '䙱', '䘟', '䝊', '\uDE19', '\uDE07', '\uDE4B', '\uDF0A', '\uDE80', '\uDE01', '\uDE0D', '\uDEC9', '\uDEE2', '\uDFAC', '\uDED2', '\uDF01', '\uDE80', '\uDE1F', '\uDE56', '\uDE85', '\uDEEB', '\uDFAA', '\uDED0', '\uDF1B', '\uDE8C', '\uDE1F', '\uDE59', '\uDE8C', '\uDEFE', '\uDFBD', '\uDED9', '\uDF1F', '\uDE88', '\uDE1C', '\uDE1A', '\uDE87', '\uDEE3', '䠛', '䡛', '䡈', '䢦', '䦨', '䣒', '䤋', '䢁', '䠄', '䠙', '䣋', '䣥', '䦵', '䣅', '䤋', '䣇', '䠔', '䠖', '䢊', '䣺', '䦼', '䢗', '䤈', '䢓', '䠐', '䠞', '䢙', '䣫', '䧺', '䣃', '䤂', '䢉', '䠟', '䠚', '䢨', '쿓', '쿟', '쾇', '칯', '콏', '컞', '켏', '쾃', '쿖', '콓', '켹', '칦', '켝', '컐', '콼', '\uEC1F', '\uEC14', '\uEC4A', '\uED14', '\uECD3', '\uEC0E', '\uEC5F', '\uECD5', '\uECE2', '\uEDB1', '\uECC0', '\uED08', '\uEC86', '\uEC27', '蚨', '蚴', '蛾', '蘻', '蚰', '蚭', '蘢', '蘛', '蜌', '虦', '蟾', '蘠', '蚭', '蚦', '蘶', '虚', '蜊', '蘤', '螪', '蘺', '蚷', '蚧', '蘛', '蘕', '蜚', '虰', '螻', '蘿', '蚡', '蚩', '蘈', '熕', '熛', '燂', '炞', '煘', '熄', '燿', '焘', '然', '瀯', '焙', '炗', '焌', '熔', '熖', '焄', '煖', '邯', '邺', '郷', '醤', '遣', '邾', '郠', '透', '遯', '鄺', '遑', '釹', '造', '邷', '邪', '逻', '道', '鄍', '遮', '醸', '逶', '邷', '邻', '逌', '䳋', '䳛', '䲒', '䰥', '䴺', '䰜', '䶝', '䰍', '䳄', '䳑', '䱒', '䰋', '䵮', '䰆', '䷒', '䱛', '䳘', '䳊', '䱫', '盋', '盏', '皑', '睓', '瘦', '矱', '癧', 'Ⓚ', 'Ⓞ', '⒛', '\u245A', '▄', '␋', '⓭', '\uE774', '\uE77C', '\uE728', '\uE7AB', '\uE7B4', '\uE6F0', '\uE7F5', '\uE654', '\uE7BC', '\uE74E', '\uE759', '鹨', '鹳', '鸵', '鿔', '黶', '齥', '黩', '鸳', '鹆', '麢', '黊', '鿒', '黤', '齣', '麥', '鹌', '鸲', '麨', '麀', '龉', '黾', '齮', '黹', '鹣', '鹼', '黫', '麞', '鿄', '麭', '齊', '㪏', '㪌', '㫑', '㯉', '㩝', '㫔', '徃', '径', '応', '帶', '彚', '庚', '弚', '径', '徊', '弇', '䛑', '䛛', '䚱', '䙐', '䚉', '䛊', '䙜', '䙳', '䝫', '䙝', '䟚', '䘝', '䛀', '\uD83F', '\uD837', '\uD85E', '\uD99B', '\uD8FE', '\uD928', '\uD8AD', '\uD827', '\uD83A', '\uD8BC', '\uD8D9', '詆', '詇', '訤', '詾', '\uDB07', '\uDB00', '\uDB64', '\uDA15', '\uDB9E', '\uDB19', '\uDB06', '\uDB92', '\uDBE6', '\uDA85', '鳁', '鳈', '鲥', '鱟', '鰷', '鵤', '鰉', '鷞', '鱟', '鳙', '鳎', '鱷', '컫', '컿', '캎', '츟', '콄', '츨', '쿑', '츷', '컮', '커', '칏', '치', '콣', '츕', '쿈', '츺', '컵', '컸', '칾', '츍', '콛', '츢', '쿏', '吗', '吉', '呱', '咂', '哰', '喷', '哏', '唲', '哋', '后', '吞', '咏', '哐', '嗶', '哕', '唨', '哋', '吙', '吞', '咋', '哥', '喀', '咛', '唕', '咄', '吳', '呗', '咃', '哫', '喾', '哏', '唄', '咦', '怋', '恋', '恬', '悓', '怄', '怜', '悔', '惴', '憦', '惦', '慝', '悙', '怎', '怂', '悏', '惹', '憸', '惂', '愍', '悸', '恁', '怎', '悏', '惹', '憭', '惂', '意', '悐', '怆', '怪', '惛', '惡', '憦', '惉', '愲', '쁠', '쁫', '쀈', '쁹', '샱', '삄', '쇄', '삸', '셷', '샛', '쀪', '쁤', '샱', '삱'};
            // The key comes from the assembly's public key token. A different signing key
            // therefore changes every decoded string.
            byte[] token = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
            Key = new char[token.Length];
            for (int i = 0; i < token.Length; i++)
            {
                // Each byte becomes b ^ (b << 1), which always fits in a char. For example, 3
                // becomes 3 ^ 6 = 5, and 255 becomes 255 ^ 510 = 257.
                int value = token[i] & 255;
                Key[i] = (char)(value ^ value << 1);
            }
            // The cache length bounds every slot value taken from Data.
            Cache = new string[105];
        }
    }
}
