/*
 * Maps RTSP header names to header classes so a parser can create the right object from a name,
 * and defines the Accept header. HeaderFactory keeps one shared static registry, and all its
 * methods match names in upper case. Accept keeps its value as plain text and writes it back as
 * one CRLF-terminated line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Rtsp
{
    public static class HeaderFactory
    {
        /// <summary>
        /// Registry keyed by upper-case name; lookups take the first match, so order matters only
        /// if a name appears twice.
        /// </summary>
        static List<HeaderTypeDescriptor> Headers = new List<HeaderTypeDescriptor>()
        {
            new HeaderTypeDescriptor<CSeq>("CSEQ"),
            new HeaderTypeDescriptor<Accept>("ACCEPT"),
            new HeaderTypeDescriptor<PublicHeader>("PUBLIC"),
            new HeaderTypeDescriptor<Session>("SESSION"),
            new HeaderTypeDescriptor<Transport>("TRANSPORT"),
            new HeaderTypeDescriptor<Range>("RANGE"),
            new HeaderTypeDescriptor<UserAgent>("USER-AGENT"),
            new HeaderTypeDescriptor<Server>("SERVER"),
            new HeaderTypeDescriptor<ContentLength>("CONTENT-LENGTH"),
            new HeaderTypeDescriptor<ContentType>("CONTENT-TYPE"),
            new HeaderTypeDescriptor<ContentBase>("CONTENT-BASE"),
            new HeaderTypeDescriptor<ContentLocation>("CONTENT-LOCATION"),
            new HeaderTypeDescriptor<Date>("DATE"),
            new HeaderTypeDescriptor<Expires>("EXPIRES"),
            new HeaderTypeDescriptor<Location>("LOCATION"),
            new HeaderTypeDescriptor<LastModified>("LAST-MODIFIED"),
            new HeaderTypeDescriptor<CacheControl>("CACHE-CONTROL"),
            new HeaderTypeDescriptor<Allow>("ALLOW"),
            new HeaderTypeDescriptor<Speed>("SPEED"),            
            new HeaderTypeDescriptor<WwwAuth>("WWW-AUTHENTICATE"),


            new HeaderTypeDescriptor<Authorization>("AUTHORIZATION"),
            new HeaderTypeDescriptor<RtpInfo>("RTP-INFO"),
            new HeaderTypeDescriptor<Scale>("SCALE"),
            new HeaderTypeDescriptor<Require>("REQUIRE"),
            new HeaderTypeDescriptor<Timestamp>("TIMESTAMP"),
            new HeaderTypeDescriptor<IfModifiedSince>("IF-MODIFIED-SINCE"),
            new HeaderTypeDescriptor<EosReason>("X-EOS-REASON"),
            new HeaderTypeDescriptor<EventType>("X-EVENT-TYPE")

        };

        public static BaseHeader GetInstance(string headerName)
        {
            // Case-insensitive because the argument is upper-cased, e.g. "Content-Length" finds
            // the CONTENT-LENGTH entry; an unknown name yields null instead of throwing.
            return Headers.FirstOrDefault(h => h.HeaderName == headerName.ToUpper())?.GetInstance();
        }

        public static void AddHeader<T>(string headerName)
        where T : BaseHeader, new()
        {
            // Appends without checking for an existing entry, so re-registering a built-in name
            // such as CSEQ leaves the older entry first and GetInstance keeps returning it; call
            // DeleteHeader first to replace one.
            Headers.Add(new HeaderTypeDescriptor<T>((headerName.ToUpper())));
        }

        public static bool DeleteHeader(string headerName)
        {

            // Removes every entry with that name and reports whether at least one was removed.
            return Headers.RemoveAll(h => h.HeaderName == headerName.ToUpper()) > 0;
        }

    }


    public class Accept : BaseHeader
    {
        public Accept()
        {
            HeaderType = HeaderType.Accept;
            // Default value, so an Accept written without parsing produces "Accept:
            // application/sdp" followed by CRLF.
            Content = "application/sdp";
        }

        public string Content
        {
            get;set;
        }

        public override string ToString()
        {
            return "Accept: "+ Content + ParserHelper.CarriageReturnLineFeed;
        }

        public override bool Parse(string line)
        {
            int pos=0;
            // Reads from the start of the text up to the carriage-return token; Parse never
            // reports failure.
            Content = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            return true;
        }
    }


}
