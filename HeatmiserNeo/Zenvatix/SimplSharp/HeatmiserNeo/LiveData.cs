/*
 * Holds the hub's live status, filled from the JSON text that DeserialiseData sends to its last
 * branch. Each property is bound to an upper-case JSON key through JsonProperty, so renaming a
 * property does not change the key it reads. Keys missing from a reply leave the default value of
 * zero, false or null, and the timestamp fields are plain integers kept as they arrive.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    public class LiveData
    {
        [JsonProperty("CLOSE_DELAY")]
        public int CloseDelay
        {
            get;
            set;
        }

        [JsonProperty("COOL_INPUT")]
        public bool CoolInput
        {
            get;
            set;
        }

        [JsonProperty("HOLIDAY_END")]
        public string HolidayEnd
        {
            get;
            set;
        }

        [JsonProperty("HUB_AWAY")]
        public bool HubAway
        {
            get;
            set;
        }

        [JsonProperty("HUB_HOLIDAY")]
        public bool HubHoliday
        {
            get;
            set;
        }

        [JsonProperty("HUB_TIME")]
        public int HubTime
        {
            get;
            set;
        }

        [JsonProperty("OPEN_DELAY")]
        public int OpenDelay
        {
            get;
            set;
        }

        [JsonProperty("TIMESTAMP_DEVICE_LISTS")]
        public int TimestampDeviceLists
        {
            get;
            set;
        }

        [JsonProperty("TIMESTAMP_ENGINEERS")]
        public int TimestampEngineers
        {
            get;
            set;
        }

        [JsonProperty("TIMESTAMP_PROFILE_0")]
        public int TimestampProfile0
        {
            get;
            set;
        }

        [JsonProperty("TIMESTAMP_PROFILE_COMFORT_LEVELS")]
        public int TimestampProfileComfortLevels
        {
            get;
            set;
        }

        [JsonProperty("TIMESTAMP_PROFILE_TIMERS")]
        public int TimestampProfileTimers
        {
            get;
            set;
        }

        [JsonProperty("TIMESTAMP_PROFILE_TIMERS_0")]
        public int TimestampProfileTimers0
        {
            get;
            set;
        }

        [JsonProperty("TIMESTAMP_RECIPES")]
        public int TimestampRecipes
        {
            get;
            set;
        }

        [JsonProperty("TIMESTAMP_SYSTEM")]
        public int TimestampSystem
        {
            get;
            set;
        }
        /// <summary>
        /// The only lower-case key here; the list stays null when a reply has no devices key.
        /// </summary>
        [JsonProperty("devices")]
        public List<Device> Devices { get; set; }
    }
}
