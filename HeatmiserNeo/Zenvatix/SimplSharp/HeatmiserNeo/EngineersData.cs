/*
 * Holds the engineer settings for one zone, one entry per key in the hub's zone dictionary.
 * Newtonsoft.Json fills each property from the JSON key named in its JsonProperty attribute. Any
 * key missing from the input leaves its property at the default of 0, false or null.
 */
using Newtonsoft.Json;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    public class EngineersData
    {
        [JsonProperty("COOL_ENABLE")]
        public bool CoolEnable { get; set; }

        [JsonProperty("DEADBAND")]
        public int Deadband { get; set; }

        [JsonProperty("DEVICE_ID")]
        public int DeviceId { get; set; }

        [JsonProperty("DEVICE_TYPE")]
        public int DeviceType { get; set; }

        [JsonProperty("DEW_POINT")]
        public bool DewPoint { get; set; }

        [JsonProperty("FLOOR_LIMIT")]
        public double FloorLimit { get; set; }

        [JsonProperty("FROST_TEMP")]
        public double FrostTemp { get; set; }

        [JsonProperty("MAX_PREHEAT")]
        public int MaxPreheat { get; set; }

        [JsonProperty("OUTPUT_DELAY")]
        public int OutputDelay { get; set; }

        [JsonProperty("PUMP_DELAY")]
        public int PumpDelay { get; set; }

        [JsonProperty("RF_SENSOR_MODE")]
        public string RfSensorMode { get; set; }

        [JsonProperty("SENSOR_MODE")]
        public string SensorMode { get; set; }

        [JsonProperty("STAT_FAILSAFE")]
        public int StatFailSafe { get; set; }

        [JsonProperty("STAT_VERSION")]
        public int StatVersion { get; set; }

        /// <summary>
        /// This key contains a space where the others use an underscore. Matching uses this string
        /// exactly, so changing it would leave the value at 0.
        /// </summary>
        [JsonProperty("SWITCHING DIFFERENTIAL")]
        public int SwitchingDifferential { get; set; }

        [JsonProperty("SWITCH_DELAY")]
        public int SwitchDelay { get; set; }

        [JsonProperty("SYSTEM_TYPE")]
        public int SystemType { get; set; }

        [JsonProperty("TIMESTAMP")]
        public int TimeStamp { get; set; }

        /// <summary>
        /// The property name and the key are spelled differently. Only the attribute string decides
        /// which JSON value lands here.
        /// </summary>
        [JsonProperty("ULTA_VERSION")]
        public int UltraVersion { get; set; }

        [JsonProperty("USER_LIMIT")]
        public int UserLimit { get; set; }

        [JsonProperty("WINDOW_SWITCH_OPEN")]
        public bool WindowSwitchOpen { get; set; }
    }
}
