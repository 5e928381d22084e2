// Stand-in for the Swift option board and its connector library (GALVETIX.Swift.*), which are not in
// this tree: the client keeps in memory what the commands write to the board and counts the resets;
// it opens no port and talks to no device.
using System;
using System.Collections.Generic;

namespace GALVETIX.Swift.Configurations.Annotations
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class NotNullAttribute : Attribute { }
}

namespace GALVETIX.Swift.DeviceConnectors.Objects
{
    /// <summary>What the board reports about its event-logic memory.</summary>
    public class PrivaZaMemberInfo
    {
        public int MaxElSize { get; set; } = 0x10000;
    }

    /// <summary>Progress of a long board operation, 0..100.</summary>
    public class SwiftProgress
    {
        public int Percent { get; private set; }
        public event Action<int> Changed;

        public void Report(int percent)
        {
            Percent = percent;
            Changed?.Invoke(percent);
        }
    }
}

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>The link to one board. This one records the blocks written and the resets.</summary>
    public class SwiftClient
    {
        public List<KeyValuePair<string, byte[]>> Written { get; } = new List<KeyValuePair<string, byte[]>>();
        public int ResetCount { get; private set; }

        public virtual void Write(string area, byte[] data)
        {
            Written.Add(new KeyValuePair<string, byte[]>(area, (byte[])data.Clone()));
        }

        public virtual void SystemReset()
        {
            ResetCount++;
        }
    }
}

namespace GALVETIX.Swift.DeviceConnectors.Commands.UserData
{
    /// <summary>Access to the board's user data.</summary>
    public class SwiftUserDataBase
    {
    }
}

namespace GALVETIX.Swift.DeviceConnectors.Commands.El
{
    using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
    using GALVETIX.Swift.DeviceConnectors.Objects;
    using GALVETIX.Swift.DeviceConnectors.SwiftClients;

    /// <summary>Event-logic commands of the board (protocol version 4).</summary>
    public class PrivaZaCommandsV4
    {
        protected SwiftClient m_swiftClient;
        protected SwiftUserDataBase m_userDataClient;
        protected PrivaZaMemberInfo m_elInfo;

        public PrivaZaCommandsV4(SwiftClient swiftClient, SwiftUserDataBase userDataClient, PrivaZaMemberInfo elInfo)
        {
            m_swiftClient = swiftClient ?? throw new ArgumentNullException(nameof(swiftClient));
            m_userDataClient = userDataClient ?? throw new ArgumentNullException(nameof(userDataClient));
            m_elInfo = elInfo ?? throw new ArgumentNullException(nameof(elInfo));
        }

        /// <summary>Writes the EL image and its user data; refuses an image larger than the board's memory.</summary>
        public virtual void WriteEventLogic(byte[] elConfiguration, byte[] data, SwiftProgress progress)
        {
            if (elConfiguration == null) throw new ArgumentNullException(nameof(elConfiguration));
            if (elConfiguration.Length > m_elInfo.MaxElSize)
                throw new InvalidOperationException("The event logic does not fit in the board's memory");
            progress?.Report(0);
            m_swiftClient.Write("EL", elConfiguration);
            progress?.Report(50);
            m_swiftClient.Write("ELData", data ?? new byte[0]);
            progress?.Report(100);
        }

        /// <summary>Erases the event logic.</summary>
        public virtual void ClearEl()
        {
            m_swiftClient.Write("EL", new byte[0]);
        }
    }
}
