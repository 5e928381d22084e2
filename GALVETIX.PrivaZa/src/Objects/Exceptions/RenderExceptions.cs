using System;

namespace GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions
{
    /// <summary>A script object could not be compiled to the EL image.</summary>
    public class RenderException : Exception
    {
        public RenderException(object source, string message) : base(message)
        {
            SourceObject = source;
        }
        public object SourceObject { get; private set; }
    }

    public class InvalidPropertyRenderException : RenderException
    {
        public InvalidPropertyRenderException(object source, string propertyName, string message)
            : base(source, propertyName + ": " + message)
        {
            PropertyName = propertyName;
        }
        public string PropertyName { get; private set; }
    }

    public class WrongReferenceRenderException : RenderException
    {
        public WrongReferenceRenderException(object source, string message) : base(source, message) { }
    }

    public class IndexOutOfRangeRenderException : RenderException
    {
        public IndexOutOfRangeRenderException(object source, string propertyName, int value)
            : base(source, string.Format("{0} = {1} is out of range", propertyName, value))
        {
            PropertyName = propertyName;
        }
        public string PropertyName { get; private set; }
    }
}

namespace GALVETIX.PrivaZa.Objects.Exceptions
{
}

namespace GALVETIX.PrivaZa.Objects.Exceptions.ValidationExceptions
{
}
