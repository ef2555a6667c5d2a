/*
 * Holds the hub's system settings as read from JSON by Newtonsoft.Json. Each JsonProperty
 * attribute names the upper-case key a property is filled from, and by default keys with no
 * matching property are ignored. The class has no behaviour of its own: values arrive as strings,
 * numbers, booleans or an int array, according to each declared type.
 */
using System;
using Newtonsoft.Json;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    public class HubSystemData
    {
        /// <summary>
        /// The public parameterless constructor lets the serializer create an empty instance and
        /// then set each property.
        /// </summary>
        public HubSystemData() { }

        [JsonProperty("ALT_TIMER_FORMAT")]
        public string AltTimerFormat { get; set; }

        [JsonProperty("COOLBOX")]
        public string Coolbox { get; set; }

        [JsonProperty("COOLBOX_OVERRIDE")]
        public string CoolboxOverride { get; set; }

        [JsonProperty("COOLBOX_PRESENT")]
        public int CoolboxPresent { get; set; }

        [JsonProperty("CORF")]
        public string CorF { get; set; }

        [JsonProperty("DEVICE_ID")]
        public string DeviceId { get; set; }

        [JsonProperty("DST_AUTO")]
        public bool DstAuto { get; set; }

        [JsonProperty("DST_ON")]
        public bool DstOn { get; set; }

        [JsonProperty("EXTENDED_HISTORY")]
        public string ExtendedHistory { get; set; }

        [JsonProperty("FORMAT")]
        public int Format { get; set; }

        /// <summary>
        /// A JSON array of integers; it stays null when the key is absent.
        /// </summary>
        [JsonProperty("GDEVLIST")]
        public int[] GDevList { get; set; }

        [JsonProperty("GLOBAL_HC_MODE")]
        public string GlobalHcMode { get; set; }

        [JsonProperty("GLOBAL_SYSTEM_TYPE")]
        public string GlobalSystemType { get; set; }

        [JsonProperty("HEATING_LEVELS")]
        public int HeatingLevels { get; set; }

        [JsonProperty("HUB_TYPE")]
        public int HubType { get; set; }

        [JsonProperty("HUB_VERSION")]
        public int HubVersion { get; set; }

        [JsonProperty("LEGACY_LOCAL_PORT")]
        public bool LegacyLocalPort { get; set; }

        [JsonProperty("NO_RF_BROADCAST")]
        public bool NoRfBroadcast { get; set; }

        [JsonProperty("NTP_ON")]
        public string NtpOn { get; set; }

        [JsonProperty("PARTITION")]
        public string Partition { get; set; }

        [JsonProperty("TIMESTAMP")]
        public int Timestamp { get; set; }

        [JsonProperty("TIMEZONESTR")]
        public string TimezoneStr { get; set; }

        /// <summary>
        /// Declared as double, so a fractional TIME_ZONE offset can be read.
        /// </summary>
        [JsonProperty("TIME_ZONE")]
        public double TimeZone { get; set; }

        [JsonProperty("UTC")]
        public int Utc { get; set; }

        [JsonProperty("ZIGBEE_CHANNEL")]
        public string ZigbeeChannel { get; set; }
    }
}
