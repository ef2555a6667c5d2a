using Crestron.Logos.SplusObjects;
using UserModule_HEATMISERNEO_HUB_V5_01;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HeatmiserNeo.Tests
{
    public class HubTests
    {
        [Fact]
        public void StartWithAKeyThatDoesNotMatchRunsTheTrial()
        {
            var hub = new UserModuleClass_HEATMISERNEO_HUB_V5_01("hub", "1", CrestronStringEncoding.eEncodingASCII);
            hub.LogosSplusInitialize();
            hub.SetParameter("IPADDRESS", "127.0.0.2");
            hub.SetParameter("OPTIONALOFFLINEKEY", "ABCD-EFGH");
            hub.SetParameter("APIKEY", "token");
            hub.SetParameter("HUBID", "start");
            hub.SetParameter("POLLFREQUENCY", "100");
            hub.Start();

            Assert.Equal("1", hub.Output("ISINTRIAL_FB"));
            Assert.Equal("1", hub.Output("ISLICENCED_FB"));
            Assert.Equal("0", hub.Output("ISINITIALISED_FB"));
            Assert.Equal("0", hub.Output("APICONNECTION_FB"));
        }
    }
}
