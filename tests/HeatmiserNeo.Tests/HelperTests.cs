/*
 * Checks that the helper module's zone query lists the zones of connected hubs. Two hubs in this
 * process must each appear in its ZONENAME outputs. With no hub at all, the query runs in a
 * separate example process, whose output must show the logged error and no zone names.
 */
using System.Linq;
using Crestron.Logos.SplusObjects;
using UserModule_HEATMISERNEO_HELPER_ZENVATIX__V5_01;
using Xunit;

namespace HeatmiserNeo.Tests
{
    public class HelperTests
    {
        [Fact]
        public void QueryListsTheZonesOfEveryHubNumberedAcrossHubs()
        {
            var first = TestHub.Shared;
            var second = new TestHub().Connected();
            var helper = TestHub.Start<UserModuleClass_HEATMISERNEO_HELPER_ZENVATIX__V5_01>("helper");
            helper.Push("QUERY");

            // Zone names are read from outputs 1 to 50. Each hub's Lounge entry must be followed
            // directly by its Lamp entry, so one hub's zones stay together and in order.
            var zones = Enumerable.Range(1, 50).Select(i => helper.Output("ZONENAME[" + i + "]")).ToList();
            foreach (var hub in new[] { first, second })
            {
                var lounge = zones.IndexOf("HubId: " + hub.HubId + ", ZoneId: Lounge ");
                Assert.True(lounge >= 0);
                Assert.Equal("HubId: " + hub.HubId + ", ZoneId: Lamp", zones[lounge + 1]);
            }
        }

        /// <summary>Hubs are process-wide: with no hub is seen through the example, in a process of its own.</summary>
        [Fact]
        public void QueryWithNoHubWritesNothingAndLogsTheError()
        {
            using (var example = new ExampleProcess())
            {
                example.Send("start\nhelper QUERY\n");
                var lines = example.Finish();

                Assert.Contains("Error: Zenvatix:HeatmiserConfigurationHelper - QueryZones: No hubs found", lines);
                Assert.DoesNotContain("helper ZONENAME", lines);
            }
        }
    }
}
