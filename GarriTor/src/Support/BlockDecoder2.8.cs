/*
 * Copies a session's settings into a decoder's state and resets its running counters, and builds a
 * symmetric window table. Process rebuilds the shared map when the session sequence changes, sets
 * the mode fields, converts table indices, scales lengths by 1000, sizes the channel and frame
 * dimensions and reallocates buffers when their 16-aligned size changes. PrepareSession runs after
 * the mode and index fields are set and before ZetaHistory is filled.
 */
namespace Support {
internal static partial class BlockDecoder2 {
public static void Process(ref DecoderState context, SessionState session)
{
    DecoderState current = context;
    if (current == null)
    {
        return;
    }
    // The cast runs before the session null check, so a Context that is not a DecoderState3 throws
    // even when session is null.
    DecoderState3 state = (DecoderState3)current.Context;
    if (session == null)
    {
        return;
    }
    // BlockMath.Rebuild runs only when the stored MapCount differs from the session sequence, so
    // repeated calls with the same sequence skip it.
    if (state.MapCount != session.Sequence)
    {
        state.MapCount = session.Sequence;
        BlockMath.Rebuild(state);
    }
    current.Session = session;
    // Mode values outside 0 to 5 leave ModeClass and ModeLevel as they were. RetryCount is clamped
    // to ±16 in mode 0 and to ±5 in modes 1 and 4.
    switch (current.Session.Mode)
    {
        case 0:
            current.ModeClass = 0;
            current.ModeLevel = 2;
            if (current.Session.RetryCount < -16)
            {
                current.Session.RetryCount = -16;
            }
            else if (current.Session.RetryCount > 16)
            {
                current.Session.RetryCount = 16;
            }
            break;
        case 1:
            current.ModeClass = 0;
            current.ModeLevel = 1;
            if (current.Session.RetryCount < -5)
            {
                current.Session.RetryCount = -5;
            }
            else if (current.Session.RetryCount > 5)
            {
                current.Session.RetryCount = 5;
            }
            break;
        case 2:
            current.ModeClass = 0;
            current.ModeLevel = 0;
            break;
        case 3:
            current.ModeClass = 1;
            current.ModeLevel = 1;
            break;
        case 4:
            current.ModeClass = 2;
            current.ModeLevel = 1;
            if (current.Session.RetryCount < -5)
            {
                current.Session.RetryCount = -5;
            }
            else if (current.Session.RetryCount > 5)
            {
                current.Session.RetryCount = 5;
            }
            break;
        case 5:
            current.ModeClass = 2;
            current.ModeLevel = 0;
            break;
    }
    // ModeFlag is only ever set here, never cleared.
    if (current.ModeClass == 0)
    {
        current.ModeFlag = 1;
    }
    // Bias and Slack are indexed with no range check, so they must already be valid IndexTable
    // indices.
    current.Session.Bias = IndexTable[session.Bias];
    current.Session.Slack = IndexTable[session.Slack];
    if (session.Margin >= 0)
    {
        // session is current.Session, so Bias already holds its table value from above; Margin
        // takes that value rather than mapping it a second time.
        current.Session.Margin = session.Bias >= 0 ? session.Bias : IndexTable[0];
    }
    // A negative Alpha, Beta or Gamma maps to IndexTable[0].
    current.Session.Alpha = session.Alpha >= 0 ? IndexTable[session.Alpha] : IndexTable[0];
    current.Session.Beta = session.Beta >= 0 ? IndexTable[session.Beta] : IndexTable[0];
    current.Session.Gamma = session.Gamma >= 0 ? IndexTable[session.Gamma] : IndexTable[0];
    current.ScoreLimit = current.Session.Score != 0 ? current.Session.Score : BitLayout.DefaultScore;
    current.HistoryDepth = 7;
    state.Smoothing = 0;
    state.Coupling = 1;
    state.Order = 1;
    // An Epsilon outside 0 to 3 leaves the existing Tag in place.
    if (current.Session.Epsilon >= 0 && current.Session.Epsilon <= 3)
    {
        state.Tag = (FourChoices)current.Session.Epsilon;
    }
    PrepareSession(current);
    for (int index = 0; index < BitLayout.HistoryLength; index++)
    {
        current.ZetaHistory[index] = current.Session.Zeta;
    }
    if (current.Session.Margin > BitLayout.MaxMargin)
    {
        current.Session.Margin = BitLayout.MaxMargin;
    }
    // These fixed values are in the same units as the session inputs, so they are scaled by
    // ScaleByRate below like any other value.
    if (current.Session.Timeout == 1)
    {
        current.Session.Weight = 60000;
        current.Session.Capacity = 60000;
        current.Session.Threshold = 240000;
    }
    // Length is scaled first because ScaleByRate and the zero defaults both read the scaled value.
    // For example, Length 64 becomes 64000, so a zero Capacity becomes 8000.
    current.Session.Length *= 1000;
    current.Session.Weight = ScaleByRate(current.Session.Weight, current.Session.Length, 1000);
    if (current.Session.Capacity == 0)
    {
        current.Session.Capacity = current.Session.Length / 8;
    }
    else
    {
        current.Session.Capacity = ScaleByRate(current.Session.Capacity, current.Session.Length, 1000);
    }
    if (current.Session.Threshold == 0)
    {
        current.Session.Threshold = current.Session.Length / 8;
    }
    else
    {
        current.Session.Threshold = ScaleByRate(current.Session.Threshold, current.Session.Length, 1000);
    }
    current.WeightCurrent = current.Session.Weight;
    current.WeightInitial = current.Session.Weight;
    ApplyRatio(ref current, current.Session.Ratio);
    current.BiasValue = current.Session.Bias;
    current.BiasLower = current.Session.Bias;
    current.BiasUpper = current.Session.Bias;
    current.SlackLower = current.Session.Slack;
    current.SlackUpper = current.Session.Slack;
    current.BufferMode = current.Session.Capacity > 0 ? BitLayout.BufferedMode : BitLayout.UnbufferedMode;
    current.LevelA = current.BaseLevel;
    current.LevelB = current.BaseLevel;
    current.LevelC = current.BaseLevel;
    current.LevelCurrent = current.BaseLevel;
    current.TotalBits = 0L;
    current.FrameCounter = 0;
    // Tagging is active only when the session Tag is nonzero and Capacity selected buffered mode.
    current.TagActive = (current.Session.Tag == 0 || current.BufferMode == 0) ? 0 : 1;
    state.RightFilter = (BitFlagPair)current.FilterMode;
    state.Envelope = state.Release != 0 ? PairMode.Value1 : PairMode.Value0;
    current.LengthLimit = current.Session.Length;
    state.ChannelCount = current.Session.WindowSize;
    state.FrameLength = current.Session.Offset;
    state.SampleRate = current.SampleRate;
    state.Mode = current.ModeValue;
    // The division happens before the multiplication, and it uses the unscaled WindowSize and
    // Offset. For example, 320 and 240 give 2240 / 15 = 149, so the budget is 149000.
    current.Budget = 4 * (state.ChannelCount + state.FrameLength) / 15 * 1000;
    if (current.Session.Port > 7)
    {
        current.Session.Port = 7;
    }
    state.Residual = current.Session.Port;
    // Adding denominator minus 1 makes this a ceiling division. For example, WindowSize 101 with a
    // fraction of 3/4 gives (3 + 303) / 4 = 76.
    if (state.SampleRate != 0 || state.Mode != 0)
    {
        int rateNumerator = 0;
        int rateDenominator = 0;
        int modeNumerator = 0;
        int modeDenominator = 0;
        GetFraction(state.SampleRate, ref rateNumerator, ref rateDenominator);
        GetFraction(state.Mode, ref modeNumerator, ref modeDenominator);
        state.ChannelCount = (rateDenominator - 1 + current.Session.WindowSize * rateNumerator) / rateDenominator;
        state.FrameLength = (modeDenominator - 1 + current.Session.Offset * modeNumerator) / modeDenominator;
    }
    // Each dimension is rounded up to a multiple of 16 (75 becomes 80). Buffers are reallocated,
    // then reset, when either aligned size differs or none was stored yet.
    if ((state.ChannelCount + 15 & 0xFFFFFFF0L) != state.Channels[state.Offset].AlignedWidth
        || (state.FrameLength + 15 & 0xFFFFFFF0L) != state.Channels[state.Offset].AlignedHeight
        || state.Channels[state.Offset].AlignedWidth == 0)
    {
        AllocateBuffers(ref current);
        ResetBuffers(ref current);
    }
    // The budget is capped at a quarter of LengthLimit. For example, 64000 caps it at 16000.
    if (current.Budget > current.LengthLimit >> 2)
    {
        current.Budget = current.LengthLimit >> 2;
    }
    if (current.Session.Margin >= 0)
    {
        current.MarginPair[0] = current.Session.Margin;
        current.MarginPair[1] = current.Session.Margin;
    }
    current.Retries = current.Session.RetryCount;
    // A zero Priority forces Gain to 0, and larger priorities are clamped to ShortValueA09.
    if (current.Session.Priority == 0)
    {
        current.Session.Gain = 0;
    }
    else if (current.Session.Priority > ConstantTable.ShortValueA09)
    {
        current.Session.Priority = ConstantTable.ShortValueA09;
    }
    current.LastIndex = -1;
    current.PendingCount = 0;
    current.PendingBits = 0;
}
/// <summary>
/// Writes each computed value at 1024 plus and minus the offset in both rows, so rows must hold at
/// least 2048 entries. Index 0 is never written, and each value is truncated to int.
/// </summary>
internal static void FillWindow(int[][]window){for(int offset=1;offset<1024;offset++){double value=256*(2*(GarriTor.MP4Toolkit.MP3AudioSampleEntry.Evaluate(2*offset,610,'ɗ')/(float)Scale+.6));window[0][1024+(offset)]=(int)value;window[1][1024+(offset)]=(int)value;window[1][1024-(offset)]=(int)value;window[0][1024-(offset)]=(int)value;}
// The centre entry 1024, which the loop skips, is set directly in both rows.
window[1][1024]=300;window[0][1024]=300;}
}
}
