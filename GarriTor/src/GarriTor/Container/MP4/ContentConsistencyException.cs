/*
 * A plain exception, with or without a message, raised where box content fails a consistency
 * check.
 */
using System;

namespace GarriTor.Container.MP4
{
    public class ContentConsistencyException : Exception
    {
        public ContentConsistencyException()
        {
        }

        public ContentConsistencyException(string message) : base(message)
        {
        }
    }
}
