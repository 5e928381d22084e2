using System;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Represents a Valid Range value.
    /// https://tools.ietf.org/html/rfc2326#section-3.6
    /// </summary>
    public class RangeParameters
    {
        /// <summary>
        /// Gets or sets the from time, the time of the first frame from file or live stream, relative to the requested duration.
        /// </summary>
        /// <value>The from.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        TimeSpan from;
        /// <summary>
        /// Gets or sets the type of the range.
        /// </summary>
        /// <value>The type of the range.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        RangeDefinition rangeType;
        /// <summary>
        /// Gets or sets the to time.
        /// </summary>
        /// <value>To.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        TimeSpan to;
        /// <summary>
        /// Gets or sets the clock.
        /// </summary>
        /// <value>The clock, usually the time the client receives the headers.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DateTime clock;

        /// <summary>
        /// Initializes a new instance of the RangeParameters class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RangeParameters()
        {
            // The defaults give a zero interval, written as "npt=0-", with the clock taken at
            // construction.
            FromTime = TimeSpan.Zero;
            ToTime = TimeSpan.Zero;
            Clock = DateTime.UtcNow;
            RangeType = RangeDefinition.Interval;
        }
        /// <summary>
        /// Gets or sets the from time. aka: {0}-
        /// </summary>
        /// <value>The time of the first frame from file or live stream.</value>
        public TimeSpan FromTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return from; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { from = value; }
        }
        /// <summary>
        /// Gets or sets the type of the Range.
        /// </summary>
        /// <value>The type of the Range.</value>
        public RangeDefinition RangeType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rangeType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rangeType = value; }
        }
        /// <summary>
        /// Gets or sets to time.  aka {0}-{1} where {1} is to time.
        /// </summary>
        /// <value>The time. Live Stream be greater than 0.</value>
        public TimeSpan ToTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return to; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { to = value; }
        }
        /// <summary>
        /// Gets or sets the recived header clock. aka: {0}-{1}, clock={3}
        /// </summary>
        /// <value>The clock.</value>
        public DateTime Clock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return clock; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { clock = value; }
        }
        /// <summary>
        /// Returns a new instnce of a RangeParam set to 0.
        /// </summary>
        /// <value>The default zero interval.</value>
        public static RangeParameters DefaultZeroInterval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new RangeParameters(); }
        }
        /// <summary>
        /// Returns a new instnce of a RangeParam set to the current UTC clock.
        /// </summary>
        /// <value>The default UTC now.</value>
        public static RangeParameters DefaultUtcNow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new RangeParameters() { RangeType = RangeDefinition.UtcClock }; }
        }
        /// <summary>
        /// Creates a new instance of a RangeParameter interval set to zero with the timespan set to the specified arguments.
        /// </summary>
        /// <returns>Another instance of the class.</returns>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RangeParameters CreateInterval(TimeSpan from, TimeSpan to)
        {
            return new RangeParameters() { FromTime = from, ToTime = to, RangeType = RangeDefinition.Interval };
        }
        /// <summary>
        /// Creates the open interval.
        /// </summary>
        /// <returns>The open interval.</returns>
        /// <param name="from">From.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RangeParameters CreateOpenInterval(TimeSpan from)
        {
            // A zero end is the marker for an open interval: ToString leaves the end blank when
            // ToTime is zero. For example, from 10 s this gives "npt=10-".
            return CreateInterval(from, TimeSpan.Zero);
        }
    }
    /// <summary>
    /// Range Type
    /// https://tools.ietf.org/html/rfc2326#section-3.6
    /// </summary>
    public class Range : BaseHeader
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly RangeParameters param;
        /// <summary>
        /// Create a new instance of a Range Element
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Range()
        {
            // The parameters object is created once and is readonly, so every Range owns its own
            // instance and callers can only change its fields.
            param = new RangeParameters();
           this.HeaderType = HeaderType.Range;
        }
        /// <summary>
        /// Create a new instance with the specified range definition
        /// </summary>
        /// <param name="rangeDefinition">Range definition.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Range(RangeDefinition rangeDefinition) : this()
        {
            // The zero from and to values repeat what the default constructor already set.
            this.RangeParameters.RangeType = rangeDefinition;
            this.RangeParameters.FromTime = TimeSpan.Zero;
            this.RangeParameters.ToTime = TimeSpan.Zero;           
        }
        /// <summary>
        /// The Range Parameters of the Range Type
        /// </summary>
        /// <value>The range parameters.</value>
        public RangeParameters RangeParameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return param; }
        }
        /// <summary>
        /// Backwards compatiable. Use RangeParameters instead.
        /// </summary>
        public TimeSpan FromTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.RangeParameters.FromTime; }
        }
        /// <summary>
        /// Backwards compatiable. Use RangeParameters instead.
        /// </summary>
        public RangeDefinition RangeType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.RangeParameters.RangeType; }
        }
        /// <summary>
        /// Backwards compatiable. Use RangeParameters instead.
        /// </summary>
        public TimeSpan ToTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.RangeParameters.ToTime; }
        }
        /// <summary>
        /// Backwards compatiable. Use RangeParameters instead.
        /// </summary>
        public DateTime Clock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.RangeParameters.Clock; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse(string line)
        {
            // An empty line is rejected before any parsing, and none of the fields are touched.
            if (String.IsNullOrEmpty(line)) return false;
            string content_ = ParserHelper.StripStringFromTerminationCharacters(line);

            String range = ParserHelper.FindKeyValue(content_, "npt");
            if (false == String.IsNullOrEmpty(range))
            {
                // Any "now" in the npt value wins, even inside a longer value such as "now-", and
                // the from and to times are left unchanged.
                if (range.IndexOf("now", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    this.RangeParameters.RangeType = RangeDefinition.Now;
                    return true;
                }
                // Splitting on '-' gives two parts for "10-20" and for "10-" (the second part
                // empty). A negative number or an exponent such as "1e-3" would split in the wrong
                // place.
                String[] parts = range.Split('-');

                if (parts.Length >= 1)
                {
                    this.RangeParameters.RangeType = RangeDefinition.Interval;
                    double from = double.NaN;
                    // A start that does not parse leaves FromTime as it was, yet the type is still
                    // set to Interval and the result is true.
                    if (double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out from))
                        this.RangeParameters.FromTime = TimeSpan.FromSeconds(from);
                }
                double to = double.NaN;
                // The end is read only when there are exactly two parts. For example, "10.5-20"
                // gives FromTime 10.5 s and ToTime 20 s.
                if (parts.Length == 2 && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out to))
                {
                    this.RangeParameters.ToTime = TimeSpan.FromSeconds(to);
                }
                return true;
            }
            else
            {
                string clock = ParserHelper.FindKeyValue(content_, "clock");
                if (!String.IsNullOrEmpty(clock))
                {
                    // Dashes and colons are removed so that extended ISO 8601 text takes the
                    // compact form, for example "2000-01-01T00:00:00Z" becomes "20000101T000000Z".
                    // Only the start time is kept, because the whole clock value is passed on.
                    clock = clock.Replace("-", "");
                    clock = clock.Replace(":", "");
                    try {
                        this.RangeParameters.Clock = GarriTor.Helpers.DateTimeIso8601.Parse(clock, MidpointRounding.ToEven, false);
                        this.RangeParameters.RangeType = RangeDefinition.UtcClock;
                    }
                    catch (FormatException){
                        return false;
                    }                
                    return true;
                }
                else
                {
                    // SMPTE ranges are not supported; whatever this lookup returns is discarded
                    // and false is returned.
                    ParserHelper.FindKeyValue(content_, "smpte");
                    return false;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // For NoRange the prefix is cleared below, so the result is just a CRLF.
            String out_ = "Range: "; ;

            switch (this.RangeParameters.RangeType)
            {
                case RangeDefinition.Now:
                    out_ += "npt=now";
                    break;
                case RangeDefinition.Interval:
                    String to = "";
                    // The end is left out when it is zero or equal to the start. For example, 5 to
                    // 5 gives "npt=5-" and 5 to 30 gives "npt=5-30".
                    if (this.RangeParameters.ToTime != TimeSpan.Zero && this.RangeParameters.FromTime != this.RangeParameters.ToTime)
                    {
                        // Invariant culture keeps the decimal point as '.', so 1.5 s is written as
                        // "1.5" under any locale.
                        to = this.RangeParameters.ToTime.TotalSeconds.ToString(CultureInfo.InvariantCulture);
                    }
                    out_ += "npt=" + this.RangeParameters.FromTime.TotalSeconds.ToString(CultureInfo.InvariantCulture) + "-" + to;                    
                    break;
                case RangeDefinition.NoRange:
                    out_ = "";
                    break;
                case RangeDefinition.UtcClock:
                    // Only the start of the clock range is written, as compact UTC with a trailing
                    // '-'. ToUniversalTime assumes that an Unspecified kind holds local time.
                    out_ += "clock=" + this.RangeParameters.Clock.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture) + "-";
                    break;
                default:
                    // An undefined enum value throws rather than writing a partial header.
                    throw new ArgumentOutOfRangeException();
            }

            out_ += ParserHelper.CarriageReturnLineFeed;

            return out_;
        }
        /// <summary>
        /// RFC for Invalid Range Value: 3.7
        /// The server MUST ignore a Range header field which specifies a range
        ///   that cannot be satisfied and reply with the actual range of the
        ///   media.
        /// https://tools.ietf.org/html/rfc2326#section-3.7
        /// </summary>
        /// <returns>The create.</returns>
        /// <param name="rangeParameters">Range parameters.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Range Create(RangeParameters rangeParameters)
        {
            if (rangeParameters == null) return null;
            // The object initializer copies values into the new Range's own parameters, so later
            // changes to the argument do not affect the result.
            return new Range(rangeParameters.RangeType)
            {
                RangeParameters =
                {
                    FromTime = rangeParameters.FromTime,
                    ToTime = rangeParameters.ToTime,
                    Clock = rangeParameters.Clock
                }
            };
        }
    }
}
