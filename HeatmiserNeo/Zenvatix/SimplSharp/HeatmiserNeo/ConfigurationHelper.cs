using Crestron.SimplSharp;
using midaLio;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    /// <summary>
    /// Lists every zone of every registered hub to a panel, one row per zone.
    /// </summary>
    public class ConfigurationHelper
    {
        private ConfigurationHelperDelegate _zonesDisplay;

        public ConfigurationHelper()
        {
        }

        public ConfigurationHelperDelegate ZonesDisplay { get { return _zonesDisplay; } set { _zonesDisplay = value; } }

        public void QueryZones()
        {
            // Each zone gets a running index across all hubs, starting at 0. With two hubs of
            // three zones each, the indexes run from 0 to 5.
            var location = 0;
            if (HubRegistry.HubCount() == 0)
            {
                Log.LogError("HeatmiserConfigurationHelper", "QueryZones",
                    "No hubs found", new object[0]);
                return;
            }

            foreach (HeatmiserHub collection in HubRegistry.GetHubs())
            {
                // Hubs that have no data yet are skipped and use up no index.
                if (collection.CurrentData != null)
                {
                    foreach (Device zone in collection.CurrentData.Devices)
                    {
                        var data = string.Format("HubId: {0}, ZoneId: {1}", collection.HubId, zone.ZoneName);
                        // The delegate is copied to a local before the null check, so a change
                        // made during the loop cannot cause a null call.
                        var display = ZonesDisplay;
                        if (display != null)
                        {
                            display((SimplSharpString)data, (ushort)location);
                        }
                        // The index goes up even when no display is set, so it always counts the
                        // zones.
                        location++;
                    }
                }
            }

            // Zero means no hub had any zones, including when no hub had data.
            if (location == 0)
            {
                Log.LogError("HeatmiserConfigurationHelper", "QueryZones",
                    "No zones found in any hubs", new object[0]);
            }
        }
    }
}
