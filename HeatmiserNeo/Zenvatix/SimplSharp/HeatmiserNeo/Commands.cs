/*
 * Collects the command names for a Heatmiser Neo hub as string constants, each value being the
 * exact text of one command. They cover clock and time-zone settings, zones and devices, profiles,
 * groups, holds, holidays, locks, frost and summer modes, and heating, cooling and fan settings.
 * Because they are const, their values are compiled into every caller, so changing one requires
 * rebuilding the code that uses it.
 */
namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    public class Commands
    {
        /// <summary>
        /// Unlike every other value here this one is mixed case, Reset rather than upper case.
        /// </summary>
        public const string RESET_COMMAND = "Reset";
        public const string SET_CHANNEL_COMMAND = "SET_CHANNEL";
        public const string SET_TEMP_FORMAT_COMMAND = "SET_TEMP_FORMAT";
        public const string SET_FORMAT_COMMAND = "SET_FORMAT";
        public const string AWAY_ON_COMMAND = "AWAY_ON";
        public const string AWAY_OFF_COMMAND = "AWAY_OFF";
        public const string HOLIDAY_COMMAND = "HOLIDAY";
        public const string GET_HOLIDAY_COMMAND = "GET_HOLIDAY";
        public const string CANCEL_HOLIDAY_COMMAND = "CANCEL_HOLIDAY";
        /// <summary>
        /// These values all begin with GET_ except GET_SERIAL_COMMAND, whose value is DEVICES_SN.
        /// </summary>
        public const string LIVE_DATA_COMMAND = "GET_LIVE_DATA";
        public const string SYSTEM_DATA_COMMAND = "GET_SYSTEM";
        public const string GET_ZONES_COMMAND = "GET_ZONES";
        public const string GET_DEVICES_COMMAND = "GET_DEVICES";
        public const string GET_DEVICE_LIST_COMMAND = "GET_DEVICE_LIST";
        public const string GET_SERIAL_COMMAND = "DEVICES_SN";
        public const string GET_ENGINEERS_COMMAND = "GET_ENGINEERS";
        /// <summary>
        /// Both values end in _0, fixing the number at 0 instead of taking it as an argument, and
        /// SET_COMFORTS_COMMAND below stores to the same suffix with STORE_PROFILE_0.
        /// </summary>
        public const string GET_COMFORT_CHANGE_COMMAND = "GET_PROFILE_0";
        public const string GET_TIMER_CHANGE_COMMAND = "GET_TIMER_0";
        /// <summary>
        /// The 4 and 6 are part of the command text, one constant per level count.
        /// </summary>
        public const string FOUR_COMFORT_LEVEL_COMMAND = "SET_LEVEL_4";
        public const string SIX_COMFORT_LEVEL_COMMAND = "SET_LEVEL_6";
        public const string SET_COMFORTS_COMMAND = "STORE_PROFILE_0";
        public const string SET_TEMPERATURE_DIFFERENTIAL_COMMAND = "SET_DIFF";
        public const string SET_FLOOR_UPPER_LIMIT_COMMAND = "SET_FLOOR";
        /// <summary>
        /// SET_PREHEAT_COMMAND further down holds the same value, so both names send identical
        /// text.
        /// </summary>
        public const string SET_MAX_PREHEAT_TIME_COMMAND = "SET_PREHEAT";
        public const string SET_FROST_PROTECTION_TEMP_COMMAND = "SET_FROST";
        public const string SET_OUPUT_DELAY_COMMAND = "SET_DELAY";
        public const string CONNECT_TIME_SERVER_COMMAND = "NTP_ON";
        public const string DISCONNECT_TIME_SERVER_COMMAND = "NTP_OFF";
        public const string SET_DATE_COMMAND = "SET_DATE";
        public const string SET_TIME_COMMAND = "SET_TIME";
        public const string ADJUST_TIME_ZONE_COMMAND = "TIME_ZONE";
        public const string DST_CHANGE_COMMAND = "MANUAL_DST";
        /// <summary>
        /// PERMIT_JOIN is the value behind the add-to-zone name, and LINK_DEVICE below is a
        /// separate add command.
        /// </summary>
        public const string ADD_DEVICE_TO_ZONE_COMMAND = "PERMIT_JOIN";
        public const string CHANGE_ZONE_TITLE_COMMAND = "ZONE_TITLE";
        public const string REMOVE_ZONE_COMMAND = "REMOVE_ZONE";
        public const string ADD_DEVICE_COMMAND = "LINK_DEVICE";
        public const string REMOVE_DEVICE_COMMAND = "DETACH_DEVICE";
        public const string CLEAR_DEVICE_LIST_COMMAND = "CLEAR_DEVICE_LIST";
        public const string SET_CLOSE_DELAY_COMMAND = "SET_CLOSE_DELAY";
        public const string SET_OPEN_DELAY_COMMAND = "SET_OPEN_DELAY";
        public const string SET_RF_MODE_COMMAND = "SET_RF_MODE";
        public const string CLEAR_PROFILE_COMMAND = "CLEAR_CURRENT_PROFILE";
        /// <summary>
        /// SAVE_PROFILE and SAVE_PROFILE_RETURN differ only by the trailing 2 in their values.
        /// </summary>
        public const string SAVE_PROFILE_COMMAND = "STORE_PROFILE";
        public const string SAVE_PROFILE_RETURN_COMMAND = "STORE_PROFILE2";
        public const string GET_PROFILE_NAMES_COMMAND = "GET_PROFILE_NAMES";
        public const string GET_PROFILE_TIMERS_COMMAND = "GET_PROFILE_TIMERS";
        public const string GET_PROFILE_COMMAND = "GET_PROFILE";
        public const string CHANGE_PROFILE_NAME_COMMAND = "PROFILE_TITLE";
        public const string RUN_PROFILE_COMMAND = "RUN_PROFILE_ID";
        /// <summary>
        /// Profiles are removed either by name with CLEAR_PROFILE or by id with CLEAR_PROFILE_ID,
        /// and CLEAR_CURRENT_PROFILE above is a third, separate value.
        /// </summary>
        public const string DELETE_PROFILE_BY_NAME_COMMAND = "CLEAR_PROFILE";
        public const string DELETE_PROFILE_BY_ID_COMMAND = "CLEAR_PROFILE_ID";
        public const string TURN_BOOST_ON_COMMAND = "BOOST_ON";
        public const string TURN_BOOST_OFF_COMMAND = "BOOST_OFF";
        public const string SET_FAILSAFE_COMMAND = "SET_FAILSAFE";
        /// <summary>
        /// The value is FIRMWARE alone; no reset word appears in the text.
        /// </summary>
        public const string RESET_FIRMWARE_COMMAND = "FIRMWARE";
        public const string CREATE_GROUP_COMMAND = "CREATE_GROUP";
        public const string GET_GROUPS_COMMAND = "GET_GROUPS";
        public const string DELETE_GROUP_COMMAND = "DELETE_GROUP";
        /// <summary>
        /// The value is CANCEL_HGROUP, not CANCEL_GROUP_HOLD as the name reads.
        /// </summary>
        public const string CANCEL_GROUP_HOLD_COMMAND = "CANCEL_HGROUP";
        public const string SET_HOLD_COMMAND = "HOLD";
        public const string CANCEL_ALL_HOLD_COMMAND = "CANCEL_HOLD_ALL";
        public const string GET_HOLD_APP_COMMAND = "GET_HOLD";
        public const string IDENTIFY_HUB_COMMAND = "IDENTIFY";
        public const string IDENTIFY_DEVICE_COMMAND = "IDENTIFY_DEV";
        public const string LOCK_COMMAND = "LOCK";
        public const string UNLOCK_COMMAND = "UNLOCK";
        public const string TURN_FROST_ON_COMMAND = "FROST_ON";
        public const string TURN_FROST_OFF_COMMAND = "FROST_OFF";
        public const string TURN_SUMMER_ON_COMMAND = "SUMMER_ON";
        public const string TURN_SUMMER_OFF_COMMAND = "SUMMER_OFF";
        /// <summary>
        /// GET_HOURSRUN is written without an underscore between HOURS and RUN.
        /// </summary>
        public const string GET_HOURS_RUN_COMMAND = "GET_HOURSRUN";
        public const string GET_TEMPLOG_COMMAND = "GET_TEMPLOG";
        public const string TIMER_HOLD_ON_OVERRIDE_COMMAND = "TIMER_HOLD_ON";
        public const string TIMER_HOLD_OFF_OVERRIDE_COMMAND = "TIMER_HOLD_OFF";
        public const string READ_TIMECLOCK_COMMAND = "READ_TIMECLOCK";
        public const string SET_TIMECLOCK_COMMAND = "SET_TIMECLOCK";
        /// <summary>
        /// Manual mode is the timeclock turned off: disabling the timeclock sends MANUAL_ON, and
        /// enabling it sends MANUAL_OFF.
        /// </summary>
        public const string DISABLE_TIMECLOCK_COMMAND = "MANUAL_ON";
        public const string ENABLE_TIMECLOCK_COMMAND = "MANUAL_OFF";
        public const string TURN_PLUG_TIMER_ON_COMMAND = "TIMER_ON";
        public const string TURN_PLUG_TIMER_OFF_COMMAND = "TIMER_OFF";
        public const string SET_USER_LIMIT_COMMAND = "USER_LIMIT";
        public const string SET_PREHEAT_COMMAND = "SET_PREHEAT";
        public const string VIEW_ROC_COMMAND = "VIEW_ROC";
        /// <summary>
        /// SET_TEMP and SET_COOL_TEMP are separate commands; the cool target has its own value.
        /// </summary>
        public const string SET_TEMPERATURE_COMMAND = "SET_TEMP";
        public const string SET_SYSTEM_TYPE_COMMAND = "GLOBAL_SYSTEM_TYPE";
        /// <summary>
        /// SET_GLOBAL_HC_MODE and SET_HC_MODE differ only by GLOBAL_, so check the full value
        /// before choosing.
        /// </summary>
        public const string SET_GLOBAL_HC_COMMAND = "SET_GLOBAL_HC_MODE";
        public const string SET_HC_MODE_COMMAND = "SET_HC_MODE";
        public const string SET_COOL_TEMP_COMMAND = "SET_COOL_TEMP";
        public const string SET_FAN_SPEED_COMMAND = "SET_FAN_SPEED";
    }
}
