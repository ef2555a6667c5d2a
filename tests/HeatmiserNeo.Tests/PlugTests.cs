using Crestron.Logos.SplusObjects;
using UserModule_HEATMISERNEO_PLUG_ZENVATIX__V5_01;
using Xunit;

namespace HeatmiserNeo.Tests
{
    public class PlugTests
    {
        [Fact]
        public void ConnectToHubThenTimerOnAndOff()
        {
            var hub = TestHub.Shared;
            // The plug registers with the shared hub, so its feedback comes from that hub's data.
            var plug = TestHub.Start<UserModuleClass_HEATMISERNEO_PLUG_ZENVATIX__V5_01>("plug", "DEVICENAME", "Lamp", "HUBID", hub.HubId);
            plug.Push("CONNECTTOHUB");

            Assert.Equal("1", plug.Output("ISREGISTERED_FB"));
            Assert.Equal("Neoplug", plug.Output("DEVICETYPE_FB__DOLLAR__"));
            Assert.Equal("1", plug.Output("TIMER_FB"));
            // Each reply is awaited on LATESTMESSAGE$ before the next input is raised.
            hub.AssertCommand(plug, () => plug.Push("TIMERON"), "TIMER_ON 'Lamp'", "TIMER_ON received");
            hub.AssertCommand(plug, () => plug.Push("TIMEROFF"), "TIMER_OFF 'Lamp'", "TIMER_OFF received");
        }
    }
}
