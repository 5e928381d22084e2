// Stand-in for the ProtoBufRemote RPC library (not served by NuGet): RpcController, RpcClient.GetProxy<T>,
// RpcServer.RegisterService<T> and NetworkStreamRpcChannel, calling interface methods across a stream.
// Each message is a length-prefixed frame: a call (id, service, method, arguments) or its result.
// Arguments and results may be null, int, long, bool, double, string or byte[].
// Calls on a closed channel are still written to the stream, then return the default value instead of throwing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;

namespace ProtoBufRemote
{
    public class RpcController
    {
        internal readonly Dictionary<string, object> Services = new Dictionary<string, object>();
        internal NetworkStreamRpcChannel Channel;
    }

    public class RpcClient
    {
        private readonly RpcController controller;

        public RpcClient(RpcController controller)
        {
            this.controller = controller;
        }

        public T GetProxy<T>() where T : class
        {
            return (T)new ServiceProxy(typeof(T), controller).GetTransparentProxy();
        }

        private sealed class ServiceProxy : RealProxy
        {
            private readonly RpcController controller;

            public ServiceProxy(Type type, RpcController controller) : base(type)
            {
                this.controller = controller;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                object result = controller.Channel.Call(method.DeclaringType.FullName, method.Name, call.InArgs);
                if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                    result = Activator.CreateInstance(method.ReturnType);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }

    public class RpcServer
    {
        private readonly RpcController controller;

        public RpcServer(RpcController controller)
        {
            this.controller = controller;
        }

        public void RegisterService<T>(T service)
        {
            controller.Services[typeof(T).FullName] = service;
        }
    }

    public class NetworkStreamRpcChannel
    {
        private const byte CallMessage = 0, ResultMessage = 1;
        private readonly RpcController controller;
        private readonly Stream stream;
        private readonly object writeLock = new object();
        private readonly Dictionary<int, PendingCall> pending = new Dictionary<int, PendingCall>();
        private Thread reader;
        private int nextId;
        private volatile bool closed;

        public NetworkStreamRpcChannel(RpcController controller, Stream stream)
        {
            this.controller = controller;
            this.stream = stream;
            controller.Channel = this;
        }

        public void Start()
        {
            reader = new Thread(ReadLoop) { IsBackground = true, Name = "RPC channel reader" };
            reader.Start();
        }

        public void CloseAndJoin(bool closeStream)
        {
            closed = true;
            if (closeStream)
                stream.Close();
            if (reader != null && reader != Thread.CurrentThread)
                reader.Join();
            FailPending();
        }

        internal object Call(string service, string method, object[] args)
        {
            var call = new PendingCall();
            int id;
            lock (pending)
            {
                id = ++nextId;
                pending[id] = call;
            }
            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            w.Write(CallMessage);
            w.Write(id);
            w.Write(service);
            w.Write(method);
            w.Write(args.Length);
            foreach (object arg in args)
                WriteValue(w, arg);
            // Sent even when the channel has closed, so the socket learns that the link is gone.
            if (!Send(body))
                return null;
            if (closed)
                FailPending();
            call.Done.WaitOne();
            if (call.Error != null)
                throw new InvalidOperationException("Remote call " + method + " failed: " + call.Error);
            return call.Result;
        }

        private bool Send(MemoryStream body)
        {
            try
            {
                lock (writeLock)
                {
                    stream.Write(BitConverter.GetBytes((int)body.Length), 0, 4);
                    stream.Write(body.GetBuffer(), 0, (int)body.Length);
                    stream.Flush();
                }
                return true;
            }
            catch (Exception)
            {
                closed = true;
                FailPending();
                return false;
            }
        }

        private void ReadLoop()
        {
            try
            {
                while (!closed)
                {
                    byte[] frame = ReadExactly(BitConverter.ToInt32(ReadExactly(4), 0));
                    var r = new BinaryReader(new MemoryStream(frame));
                    byte kind = r.ReadByte();
                    int id = r.ReadInt32();
                    if (kind == CallMessage)
                        Dispatch(id, r);
                    else
                        Complete(id, r);
                }
            }
            catch (Exception)
            {
                // The stream ended or was closed.
            }
            closed = true;
            FailPending();
        }

        private void Dispatch(int id, BinaryReader r)
        {
            string service = r.ReadString(), method = r.ReadString();
            var args = new object[r.ReadInt32()];
            for (int i = 0; i < args.Length; i++)
                args[i] = ReadValue(r);
            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            w.Write(ResultMessage);
            w.Write(id);
            try
            {
                object target = controller.Services[service];
                object result = target.GetType().GetInterface(service).GetMethod(method).Invoke(target, args);
                w.Write(true);
                WriteValue(w, result);
            }
            catch (Exception e)
            {
                w.Write(false);
                w.Write((e.InnerException ?? e).Message);
            }
            Send(body);
        }

        private void Complete(int id, BinaryReader r)
        {
            PendingCall call;
            lock (pending)
            {
                if (!pending.TryGetValue(id, out call))
                    return;
                pending.Remove(id);
            }
            if (r.ReadBoolean())
                call.Result = ReadValue(r);
            else
                call.Error = r.ReadString();
            call.Done.Set();
        }

        private void FailPending()
        {
            lock (pending)
            {
                foreach (PendingCall call in pending.Values)
                    call.Done.Set();
                pending.Clear();
            }
        }

        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        private static void WriteValue(BinaryWriter w, object value)
        {
            switch (value)
            {
                case null: w.Write((byte)0); break;
                case int i: w.Write((byte)1); w.Write(i); break;
                case long l: w.Write((byte)2); w.Write(l); break;
                case bool b: w.Write((byte)3); w.Write(b); break;
                case double d: w.Write((byte)4); w.Write(d); break;
                case string s: w.Write((byte)5); w.Write(s); break;
                case byte[] a: w.Write((byte)6); w.Write(a.Length); w.Write(a); break;
                default: throw new NotSupportedException("Cannot send a " + value.GetType());
            }
        }

        private static object ReadValue(BinaryReader r)
        {
            switch (r.ReadByte())
            {
                case 1: return r.ReadInt32();
                case 2: return r.ReadInt64();
                case 3: return r.ReadBoolean();
                case 4: return r.ReadDouble();
                case 5: return r.ReadString();
                case 6: return r.ReadBytes(r.ReadInt32());
                default: return null;
            }
        }

        private sealed class PendingCall
        {
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public object Result;
            public string Error;
        }
    }
}
