using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using Xunit;

namespace GarriTor.Tests.PrivaZa
{
    public class SwiftUploadTests
    {
        [Fact]
        public void UploadAndClearResetTheBoard()
        {
            var client = new SwiftClient();
            var commands = new PrivaZaCommandsV4Gob(client, new SwiftUserDataBase(), new PrivaZaMemberInfo());
            var image = ScriptModelTests.Sample().Render();

            commands.WriteEventLogic(image, new byte[] { 1, 2 }, new SwiftProgress());
            Assert.Equal(image, client.Written[0].Value);
            Assert.Equal(1, client.ResetCount);

            commands.ClearEl();
            Assert.Empty(client.Written[2].Value);
            Assert.Equal(2, client.ResetCount);

            // A failed write resets nothing.
            var small = new PrivaZaCommandsV4Gob(client, new SwiftUserDataBase(), new PrivaZaMemberInfo { MaxElSize = 4 });
            Assert.Throws<System.InvalidOperationException>(() => small.WriteEventLogic(image, null, null));
            Assert.Equal(2, client.ResetCount);
        }
    }
}
