/*
 * Pairs an upper-cased header name with a factory for one BaseHeader subtype, so descriptors for
 * different header types can be held through one non-generic base.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Rtsp
{
    internal class HeaderTypeDescriptor<T> : HeaderTypeDescriptor where T : BaseHeader, new()
    {
        public HeaderTypeDescriptor(string headerName)
            : base(headerName)
        {
        }

        public override BaseHeader GetInstance()
        {
            // Each call returns a new T, so no header instance is shared between callers.
            return new T();
        }
    }

    internal abstract class HeaderTypeDescriptor
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly string mHeaderStringValue;

        protected HeaderTypeDescriptor(string headerName)
        {
            // ToUpper uses the current culture, and a null headerName throws here.
            mHeaderStringValue = headerName.ToUpper();
        }

        public string HeaderName { get { return mHeaderStringValue; } }

        public abstract BaseHeader GetInstance();
    }
}
