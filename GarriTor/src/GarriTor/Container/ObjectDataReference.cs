using System;
using System.Net;

namespace GarriTor.Container
{
    public class ObjectDataReference
    {
        public object DataValue;

        public Type DataType;

        public ObjectDataReference(object value)
        {
            this.DataValue = value;
            // A null value throws NullReferenceException, because GetType is called on it.
            this.DataType = value.GetType();
        }

        internal sealed class ConnectionInfo2
        {
            internal DateTime Timestamp;
            internal int Port;
            internal EndPoint LocalEndPoint;
            internal EndPoint RemoteEndPoint;
        }
    }
}
