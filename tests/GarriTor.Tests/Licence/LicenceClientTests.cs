using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using GALVETIX.SLM.ActivationServiceCaller;
using GALVETIX.SLM.LicenceServer;
using Xunit;

namespace GarriTor.Tests.Licence
{
    // The licence client against the refusing licence server stand-in, hosted on this machine at the
    // addresses the tests' App.config gives the client endpoints. The proxy is a process-wide singleton,
    // so these tests run one after another in one class.
    public class LicenceClientTests
    {
        private static readonly byte[] DeviceInfo = { 0x47, 0x58, 0x01, 0x02 };

        [Fact]
        public async Task TestService_IsTrueWhileTheServerAnswers_AndFalseOnceItIsGone()
        {
            var host = RefusingLicenceServer.Start();
            try
            {
                Assert.True(await ActivationServiceProxy.Proxy.TestService());
            }
            finally
            {
                host.Close();
            }
            Assert.False(await ActivationServiceProxy.Proxy.TestService());
        }

        [Fact]
        public async Task Queries_AreRefused_MarkTheServiceDead_AndRaiseServiceAliveChanged()
        {
            var proxy = ActivationServiceProxy.Proxy;
            var raised = new List<bool>();
            ServiceAliveChangedEventHandler handler = (sender, e) => raised.Add(e.IsServiceAlive);
            var host = RefusingLicenceServer.Start();
            proxy.ServiceAliveChanged += handler;
            try
            {
                await Assert.ThrowsAnyAsync<FaultException>(() => proxy.GetAllDevicesTypesAsync());
                await Assert.ThrowsAnyAsync<FaultException>(() => proxy.GetAllActivationsOnDeviceAsync(DeviceInfo));
                await Assert.ThrowsAnyAsync<FaultException>(() => proxy.GetActivatedLicensesOnDeviceAsync(DeviceInfo));
                await Assert.ThrowsAnyAsync<FaultException>(() => proxy.GetLicenseAsync(Guid.NewGuid()));
            }
            finally
            {
                proxy.ServiceAliveChanged -= handler;
                host.Close();
            }
            Assert.Equal(new[] { false, false, false, false }, raised);
            Assert.False(proxy.ServiceIsAlive);
        }

        [Fact]
        public async Task CheckDeviceSerialNumbers_IsRefused_AndTheCallerSeesIt()
        {
            var host = RefusingLicenceServer.Start();
            try
            {
                await Assert.ThrowsAnyAsync<FaultException>(() =>
                    ActivationServiceProxy.Proxy.CheckDeviceSerialNumbersAsync(new List<byte[]> { DeviceInfo }));
            }
            finally
            {
                host.Close();
            }
            Assert.False(ActivationServiceProxy.Proxy.ServiceIsAlive);
        }

        [Fact]
        public void ActivateProducts_IsRefused_AndNotConfirmed()
        {
            var host = RefusingLicenceServer.Start();
            try
            {
                using (var activation = new ActivationProductFunctions())
                {
                    var refusal = Assert.ThrowsAny<FaultException>(() =>
                        activation.ActivateProducts(new List<int> { 1, 2 }, DeviceInfo, Guid.NewGuid()));
                    Assert.Contains("refused", refusal.Message);
                    Assert.False(activation.ConfirmActivation());
                }
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void ActivateDemo_IsRefused()
        {
            var host = RefusingLicenceServer.Start();
            try
            {
                using (var demo = new ActivationDemoFunctions())
                {
                    Assert.ThrowsAny<FaultException>(() => demo.ActivateDemo(DeviceInfo, Guid.NewGuid()));
                    Assert.ThrowsAny<FaultException>(() => demo.IsDemoActivationSuccess(true));
                }
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void RestoreProducts_IsRefused()
        {
            var host = RefusingLicenceServer.Start();
            try
            {
                using (var restore = new RestoreProductsFunctions())
                {
                    Assert.ThrowsAny<FaultException>(() => restore.RestoreProducts(DeviceInfo, Guid.NewGuid()));
                    Assert.ThrowsAny<FaultException>(() => restore.IsProductsRestoringSuccess(true));
                }
            }
            finally
            {
                host.Close();
            }
        }
    }
}
