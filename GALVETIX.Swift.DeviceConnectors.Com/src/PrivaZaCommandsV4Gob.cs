/*
 * Extends the V4 command set so that writing or clearing event logic is followed by a system reset
 * through the base class's client; everything else is inherited unchanged.
 */
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Commands.El
{
    public class PrivaZaCommandsV4Gob : PrivaZaCommandsV4
    {
        public PrivaZaCommandsV4Gob([NotNull] SwiftClient swiftClient, [NotNull] SwiftUserDataBase userDataClient, [NotNull] PrivaZaMemberInfo elInfo) : base(swiftClient, userDataClient, elInfo)
        {
        }

        public override void WriteEventLogic(byte[] elConfiguration, byte[] data, SwiftProgress progress)
        {
            base.WriteEventLogic(elConfiguration, data, progress);
            // The reset runs only after the base write returns, so a write that throws skips it.
            m_swiftClient.SystemReset();
        }

        public override void ClearEl()
        {
            base.ClearEl();
            m_swiftClient.SystemReset();
        }
    }
}
