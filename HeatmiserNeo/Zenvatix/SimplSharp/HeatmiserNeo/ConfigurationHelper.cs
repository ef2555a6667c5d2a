/*
 * Lists every zone known to the registered hubs through the ZonesDisplay callback. QueryZones
 * walks each hub in HubRegistry order, skips hubs whose CurrentData is null, and sends one line
 * per device with a running index shared across hubs, so two hubs with 2 and 3 devices give
 * indexes 0 to 4.
 */
using Crestron.SimplSharp;
using midaLio;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    public class ConfigurationHelper
    {
        private ConfigurationHelperDelegate _zonesDisplay;

        public ConfigurationHelper()
        {
        }

        public ConfigurationHelperDelegate ZonesDisplay { get { return _zonesDisplay; } set { _zonesDisplay = value; } }

        public void QueryZones()
        {
            var index = 0;
            if (HubRegistry.HubCount() == 0)
            {
                Log.LogError("HeatmiserConfigurationHelper", "QueryZones",
                    "No hubs found");
                return;
            }

            foreach (HeatmiserHub hub in HubRegistry.GetHubs())
            {
                if (hub.CurrentData != null)
                {
                    foreach (Device zone in hub.CurrentData.Devices)
                    {
                        var data = string.Format("HubId: {0}, ZoneId: {1}", hub.HubId, zone.ZoneName);
                        // Copied to a local so a reassignment between the null check and the call
                        // cannot invoke null.
                        var display = ZonesDisplay;
                        if (display != null)
                        {
                            display((SimplSharpString)data, (ushort)index);
                        }
                        index++;
                    }
                }
            }

            // Zero both when no hub has data and when every device list is empty.
            if (index == 0)
            {
                Log.LogError("HeatmiserConfigurationHelper", "QueryZones",
                    "No zones found in any hubs");
            }
        }
    }
}
