/*
 * Json.NET model of one device record from the hub, one property per upper-case key.
 * ConfigurationHelper reads ZoneName from these records and the base device driver receives one
 * through DeviceData. Values absent from the JSON keep C# defaults: false, 0, or null for strings
 * and lists.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    public class Device
    {
        [JsonProperty("ACTIVE_LEVEL")]
        public int ActiveLevel { get; set; }

        [JsonProperty("ACTIVE_PROFILE")]
        public int ActiveProfile { get; set; }

        /// <summary>
        /// ActualTemp and SetTemp are strings while CoolTemp, HoldTemp, PrgTemp and
        /// CurrentFloorTemperature are doubles, so code reading the first two has to parse text.
        /// </summary>
        [JsonProperty("ACTUAL_TEMP")]
        public string ActualTemp { get; set; }

        /// <summary>
        /// AvailableModes and RecentTemps have no initializer, so they stay null when the key is
        /// absent; check for null before iterating.
        /// </summary>
        [JsonProperty("AVAILABLE_MODES")]
        public List<string> AvailableModes { get; set; }

        [JsonProperty("AWAY")]
        public bool Away { get; set; }

        [JsonProperty("COOL_MODE")]
        public bool CoolMode { get; set; }

        [JsonProperty("COOL_ON")]
        public bool CoolOn { get; set; }

        [JsonProperty("COOL_TEMP")]
        public double CoolTemp { get; set; }

        [JsonProperty("CURRENT_FLOOR_TEMPERATURE")]
        public double CurrentFloorTemperature { get; set; }

        [JsonProperty("DATE")]
        public string Date { get; set; }

        [JsonProperty("DEVICE_ID")]
        public int DeviceId { get; set; }

        /// <summary>
        /// FanControl, FanSpeed and HcMode are free strings; nothing here restricts their values.
        /// </summary>
        [JsonProperty("FAN_CONTROL")]
        public string FanControl { get; set; }

        [JsonProperty("FAN_SPEED")]
        public string FanSpeed { get; set; }

        [JsonProperty("FLOOR_LIMIT")]
        public bool FloorLimit { get; set; }

        [JsonProperty("HC_MODE")]
        public string HcMode { get; set; }

        [JsonProperty("HEAT_MODE")]
        public bool HeatMode { get; set; }

        [JsonProperty("HEAT_ON")]
        public bool HeatOn { get; set; }

        [JsonProperty("HOLD_COOL")]
        public double HoldCool { get; set; }

        [JsonProperty("HOLD_OFF")]
        public bool HoldOff { get; set; }

        [JsonProperty("HOLD_ON")]
        public bool HoldOn { get; set; }

        [JsonProperty("HOLD_TEMP")]
        public double HoldTemp { get; set; }

        [JsonProperty("HOLD_TIME")]
        public string HoldTime { get; set; }

        [JsonProperty("HOLIDAY")]
        public bool Holiday { get; set; }

        [JsonProperty("LOCK")]
        public bool Lock { get; set; }

        [JsonProperty("LOW_BATTERY")]
        public bool LowBattery { get; set; }

        [JsonProperty("MANUAL_OFF")]
        public bool ManualOff { get; set; }

        [JsonProperty("MODELOCK")]
        public bool ModeLock { get; set; }

        [JsonProperty("MODULATION_LEVEL")]
        public int ModulationLevel { get; set; }

        [JsonProperty("OFFLINE")]
        public bool Offline { get; set; }

        [JsonProperty("PIN_NUMBER")]
        public string PinNumber { get; set; }

        [JsonProperty("PREHEAT_ACTIVE")]
        public bool PreheatActive { get; set; }

        [JsonProperty("PRG_TEMP")]
        public double PrgTemp { get; set; }

        [JsonProperty("PRG_TIMER")]
        public bool PrgTimer { get; set; }

        [JsonProperty("RECENT_TEMPS")]
        public List<string> RecentTemps { get; set; }

        /// <summary>
        /// The key is spelled with a lowercase l; when reading, Json.NET falls back to
        /// case-insensitive matching, so RELATIVE_HUMIDITY also fills this property, but
        /// serializing writes the key exactly as spelled here.
        /// </summary>
        [JsonProperty("RElATIVE_HUMIDITY")]
        public int RelativeHumidity { get; set; }

        [JsonProperty("SET_TEMP")]
        public string SetTemp { get; set; }

        [JsonProperty("STANDBY")]
        public bool Standby { get; set; }

        [JsonProperty("SWITCH_DELAY_LEFT")]
        public string SwitchDelayLeft { get; set; }

        [JsonProperty("TEMPORARY_SET_FLAG")]
        public bool TemporarySetFlag { get; set; }

        [JsonProperty("THERMOSTAT")]
        public bool Thermostat { get; set; }

        [JsonProperty("TIME")]
        public string Time { get; set; }

        [JsonProperty("TIMECLOCK")]
        public bool TimeClock { get; set; }

        [JsonProperty("TIMER_ON")]
        public bool TimerOn { get; set; }

        [JsonProperty("WINDOW_OPEN")]
        public bool WindowOpen { get; set; }

        [JsonProperty("WRITE_COUNT")]
        public int WriteCount { get; set; }

        /// <summary>
        /// ConfigurationHelper prints this value after the ZoneId label; the room parameter in the
        /// base driver is built from DeviceName instead.
        /// </summary>
        [JsonProperty("ZONE_NAME")]
        public string ZoneName { get; set; }
    }
}
