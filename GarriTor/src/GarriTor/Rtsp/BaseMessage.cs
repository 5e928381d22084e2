/*
 * Holds one RTSP message's headers in three lists: raw header lines in StringHeaders, recognised
 * headers as typed BaseHeader objects in Headers, and unrecognised ones as GenericHeader objects
 * in GenericHeaders. ParseHeaderStringList splits the text into lines until the blank line and
 * keeps what follows as the body. ParseHeader turns one line into a typed header through
 * HeaderFactory. It returns that header without adding it to Headers, but it files unknown names
 * into GenericHeaders itself. Subclasses implement Parse to drive these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Base class for generic RTSP messages
    /// </summary>
    public abstract class BaseMessage
    {
        /// <summary>
        /// Only the two Delete methods take this lock; the Find methods, GetCSeq and the add in
        /// ParseHeader do not.
        /// </summary>
        protected readonly object messageLock;

        #region Types

        /// <summary>
        /// Filled by ParseHeader whenever HeaderFactory has no type for a header name.
        /// </summary>
        public readonly List<GenericHeader> GenericHeaders;

        /// <summary>
        /// Searched by FindHeader, DeleteHeader and GetCSeq; nothing in this class adds to it.
        /// </summary>
        public readonly List<BaseHeader> Headers;
        /// <summary>
        /// A list containing all the headers specified  
        /// in the request in String format
        /// </summary>
        public readonly List<string> StringHeaders;

        #endregion

        #region Properties

        public MessageType MessageType { get; set; }

        bool contentInMessage;
        /// <summary>
        /// Set to true by ParseHeaderStringList when a body follows the header block.
        /// </summary>
        public virtual bool HasMessageContent
        {
            get { return this.contentInMessage; }
            set { this.contentInMessage = value; }
        }

        string content;
        protected string Content
        {
            get { return this.content; }
            set { this.content = value; }
        }

        #endregion

        public override string ToString()
        {
            return "";
        }

        public abstract bool Parse(string stringToparse);

        /// <summary>
        /// If a blank line is followed by two or fewer characters, the condition fails, so the
        /// blank line is stored in StringHeaders as a header and no body is taken.
        /// </summary>
        protected virtual void ParseHeaderStringList(string stringToParse)
        {
            int i = 0;

            while (i < stringToParse.Length)
            {
                string dp = ParserHelper.NextStringByToken(stringToParse, ref i, ParserHelper.LineFeed);

                // An empty line, or one starting with a carriage return, is the blank line ending
                // the header block. Everything after it becomes the body, but only if more than two
                // characters remain past i.
                if ((dp.Length == 0 || dp[0] == ParserHelper.CarriageReturnChar) && (i + 2 < stringToParse.Length))
                {
                    this.contentInMessage = true;
                    this.Content = stringToParse.Substring(i);

                    break;
                }

                this.StringHeaders.Add(dp);
            }
        }

        /// <summary>
        /// Returns null in four cases: the line strips to null or empty, the name before ": " is
        /// empty, the name is unknown (then it is stored as a GenericHeader), or the typed header
        /// rejects its value. The name is upper-cased before lookup, so "Session" and "SESSION"
        /// find the same type.
        /// </summary>
        public virtual BaseHeader ParseHeader(string stringToParse)
        {
            string strippedString = ParserHelper.StripStringFromTerminationCharacters(stringToParse);

            if (strippedString == null)
            {
                return null;
            }

            if (strippedString.Length == 0)
            {
                return null;
            }

            int ix = 0;

            string headerType = ParserHelper.NextStringByToken(strippedString, ref ix, ": ");

            if (headerType.Length == 0)
            {
                return null;
            }

            BaseHeader bh = HeaderFactory.GetInstance(headerType.ToUpper());

            if (bh == null)
            {
                GenericHeader gh = new GenericHeader();
                // Passes the original line, not the stripped one; GenericHeader.Parse strips it
                // again itself.
                gh.Parse(stringToParse);
                GenericHeaders.Add(gh);
                return null;
            }

            // Skips any extra spaces after ": ", so "CSeq:   5" yields the value "5".
            while (ix < strippedString.Length && strippedString[ix] == ' ')
            {
                ix++;
            }

            string valueToParse = strippedString.Substring(ix);

            if (!bh.Parse(valueToParse.Trim()))
            {
                return null;
            }

            return bh;
        }

        public virtual BaseHeader FindHeader(HeaderType hType)
        {
            // Returns the first match, or null if none exists.
            return (from b in this.Headers where b.HeaderType == hType select b).FirstOrDefault();
        }

        public virtual T FindHeader<T>(HeaderType hType) where T : BaseHeader
        {
            BaseHeader c = FindHeader(hType);

            // Gives null both when no header matches and when the match is not a T.
            return c as T;
        }

        public virtual bool DeleteHeader(HeaderType htype)
        {
            lock (this.messageLock)
            {
                // Removes only the first match. It returns at once, so the enumeration never
                // continues over the changed list, which would throw.
                foreach (BaseHeader bh in (from b in this.Headers where b.HeaderType == htype select b))
                {
                    this.Headers.Remove(bh);
                    return true;
                }
                return false;
            }
        }

        public virtual bool DeleteGenericHeader(GenericHeader gh)
        {
            lock (this.messageLock)
            {
                // GenericHeader does not override ==, so this matches the same instance, not an
                // equal name and value.
                if (this.GenericHeaders.Any(gen => gen == gh))
                {
                    this.GenericHeaders.Remove(gh);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public virtual CSeq GetCSeq()
        {
            // Returns null when no Cseq header exists.
            return (from h in this.Headers where h.HeaderType == HeaderType.Cseq select h).Cast<CSeq>().FirstOrDefault();
        }

        protected BaseMessage()
        {
            this.GenericHeaders = new List<GenericHeader>();
            this.Headers = new List<BaseHeader>();
            this.messageLock = new object();
            this.StringHeaders = new List<string>();
        }
    }
}
