/*
 * Drives one thermostat through a hub and mirrors its reported state into display callbacks that
 * the caller supplies. Command methods check their inputs where they take any, logging and
 * returning early on bad values. Each then builds a bracketed argument string naming the device,
 * passes it with a command word to SendCommandToHub, and hands the result to SendLatestMessage.
 * OnDeviceUpdate works in the other direction: it reads DeviceData, DeviceEngineerData and
 * GlobalHubData, converts each value and pushes it to the matching callback, then calls
 * SendRegisteredState. Temperatures are scaled by ten both ways, so 215 goes out as 21.5 and an
 * incoming "21.5" comes back as 215.
 */
using System;
using midaLio;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    // ReSharper disable once InconsistentNaming
    public class HeatmiserStat : AHeatmiserBaseDevice
    {
        /// <summary>
        /// Only Lock reads this, copying its four characters one by one into the LOCK arguments.
        /// </summary>
        private string _pin;
        /// <summary>
        /// Callbacks assigned by the caller through the properties below; only OnDeviceUpdate and
        /// the Update helpers it calls invoke them, through the inherited Invoke helpers.
        /// </summary>
        private IntDisplayDelegate _holdTempDisplay;
        private IntDisplayDelegate _frostProtectTempDisplay;
        private IntDisplayDelegate _switchDifferentialDisplay;
        private IntDisplayDelegate _tempDisplay;
        private IntDisplayDelegate _holdHourDisplay;
        private IntDisplayDelegate _holdMinuteDisplay;
        private IntDisplayDelegate _setTempDisplay;
        private IntDisplayDelegate _setCoolDisplay;
        private IntDisplayDelegate _floorTempDisplay;
        private IntDisplayDelegate _averageTempDisplay;
        private IntDisplayDelegate _lockDisplay;
        private IntDisplayDelegate _offlineDisplay;
        private IntDisplayDelegate _heatingDisplay;
        private IntDisplayDelegate _coolingDisplay;
        private IntDisplayDelegate _holidayDisplay;
        private IntDisplayDelegate _thermostatDisplay;
        private IntDisplayDelegate _timeclockDisplay;
        private IntDisplayDelegate _awayDisplay;
        private IntDisplayDelegate _frostProtectModeDisplay;
        private IntDisplayDelegate _isTimeClockOnDisplay;
        private IntDisplayDelegate _coolModeDisplay;
        private IntDisplayDelegate _fanSpeedDisplay;
        private IntDisplayDelegate _hcModeDisplay;
        private IntDisplayDelegate _preheatDisplay;
        /// <summary>
        /// String callbacks: FormatDisplay receives the GetFormat text and DeviceTypeDisplay
        /// receives the name looked up in HubRegistry.
        /// </summary>
        private StringDisplayDelegate _formatDisplay;
        private StringDisplayDelegate _deviceTypeDisplay;

        public HeatmiserStat() { }

        public IntDisplayDelegate HoldTempDisplay
        {
            get { return _holdTempDisplay; }

            set { _holdTempDisplay = value; }
        }

        public IntDisplayDelegate FrostProtectTempDisplay
        {
            get { return _frostProtectTempDisplay; }

            set { _frostProtectTempDisplay = value; }
        }

        public IntDisplayDelegate SwitchDifferentialDisplay
        {
            get { return _switchDifferentialDisplay; }

            set { _switchDifferentialDisplay = value; }
        }

        public IntDisplayDelegate TempDisplay
        {
            get { return _tempDisplay; }

            set { _tempDisplay = value; }
        }

        public IntDisplayDelegate HoldHourDisplay
        {
            get { return _holdHourDisplay; }

            set { _holdHourDisplay = value; }
        }

        public IntDisplayDelegate HoldMinuteDisplay
        {
            get { return _holdMinuteDisplay; }

            set { _holdMinuteDisplay = value; }
        }

        public IntDisplayDelegate SetTempDisplay
        {
            get { return _setTempDisplay; }

            set { _setTempDisplay = value; }
        }

        public IntDisplayDelegate SetCoolDisplay
        {
            get { return _setCoolDisplay; }

            set { _setCoolDisplay = value; }
        }

        public IntDisplayDelegate FloorTempDisplay
        {
            get { return _floorTempDisplay; }

            set { _floorTempDisplay = value; }
        }

        public IntDisplayDelegate AverageTempDisplay
        {
            get { return _averageTempDisplay; }

            set { _averageTempDisplay = value; }
        }

        public IntDisplayDelegate LockDisplay
        {
            get { return _lockDisplay; }

            set { _lockDisplay = value; }
        }

        public IntDisplayDelegate OfflineDisplay
        {
            get { return _offlineDisplay; }

            set { _offlineDisplay = value; }
        }

        public IntDisplayDelegate HeatingDisplay
        {
            get { return _heatingDisplay; }

            set { _heatingDisplay = value; }
        }

        public IntDisplayDelegate CoolingDisplay
        {
            get { return _coolingDisplay; }

            set { _coolingDisplay = value; }
        }

        public IntDisplayDelegate HolidayDisplay
        {
            get { return _holidayDisplay; }

            set { _holidayDisplay = value; }
        }

        public IntDisplayDelegate ThermostatDisplay
        {
            get { return _thermostatDisplay; }

            set { _thermostatDisplay = value; }
        }

        public IntDisplayDelegate TimeclockDisplay
        {
            get { return _timeclockDisplay; }

            set { _timeclockDisplay = value; }
        }

        public IntDisplayDelegate AwayDisplay
        {
            get { return _awayDisplay; }

            set { _awayDisplay = value; }
        }

        public IntDisplayDelegate FrostProtectModeDisplay
        {
            get { return _frostProtectModeDisplay; }

            set { _frostProtectModeDisplay = value; }
        }

        public IntDisplayDelegate IsTimeClockOnDisplay
        {
            get { return _isTimeClockOnDisplay; }

            set { _isTimeClockOnDisplay = value; }
        }

        public IntDisplayDelegate CoolModeDisplay
        {
            get { return _coolModeDisplay; }

            set { _coolModeDisplay = value; }
        }

        public IntDisplayDelegate FanSpeedDisplay
        {
            get { return _fanSpeedDisplay; }

            set { _fanSpeedDisplay = value; }
        }

        public IntDisplayDelegate HcModeDisplay
        {
            get { return _hcModeDisplay; }

            set { _hcModeDisplay = value; }
        }

        public IntDisplayDelegate PreheatDisplay
        {
            get { return _preheatDisplay; }

            set { _preheatDisplay = value; }
        }

        public StringDisplayDelegate FormatDisplay
        {
            get { return _formatDisplay; }

            set { _formatDisplay = value; }
        }

        public StringDisplayDelegate DeviceTypeDisplay
        {
            get { return _deviceTypeDisplay; }

            set { _deviceTypeDisplay = value; }
        }

        /// <summary>
        /// Call this before any command, because Lock reads _pin.Length and every command puts
        /// DeviceName into its arguments.
        /// </summary>
        public void Initialise(string deviceName, string pin, string hubId)
        {
            DeviceName = deviceName;

            _pin = pin;

            HubId = hubId;
        }

        public void Lock()
        {
            // Length is checked before parsing, so a number of the wrong width such as "123" is
            // rejected with its own message.
            if (_pin.Length != 4)
            {
                Log.LogError("HeatmiserStat", "Lock", "Pin must be 4 digits");
                return;
            }

            try
            {
                // The parsed value is discarded; the parse only shows the characters form an
                // integer, and a failure lands in the catch.
                int.Parse(_pin);
            }
            catch
            {
                Log.LogError("HeatmiserStat", "Lock", "Pin must only contain numbers");
                return;

            }

            // Braces in string.Format are placeholders, so this literal uses only square brackets,
            // and each PIN character becomes its own list item.
            const string argFormat = "[[{0},{1},{2},{3}], '{4}']";

            // PIN "1234" and DeviceName "Lounge" give [[1,2,3,4], 'Lounge'], because _pin[i] is a
            // char and formats as the digit itself.
            var argString = string.Format(argFormat, _pin[0], _pin[1], _pin[2], _pin[3], DeviceName);

            var messageToSend = SendCommandToHub("LOCK", argString);

            SendLatestMessage(messageToSend);
        }


        public void Unlock()
        {
            // CommonRoomNameParameter is an inherited ready-made argument, used by the commands
            // that take nothing but the device.
            var messageToSend = SendCommandToHub("UNLOCK", CommonRoomNameParameter);

            SendLatestMessage(messageToSend);
        }

        public void AwayOn()
        {
            var messageToSend = SendCommandToHub("AWAY_ON", CommonRoomNameParameter);

            SendLatestMessage(messageToSend);
        }

        public void AwayOff()
        {
            var messageToSend = SendCommandToHub("AWAY_OFF", CommonRoomNameParameter);

            SendLatestMessage(messageToSend);
        }

        public void CancelHold()
        {
            // Cancels by sending a HOLD of zero hours and zero minutes with id CancelHold; the
            // temp and cool values are carried in the same object.
            var argString = @"[{'temp':16, 'cool': 24, 'hours': 0, 'minutes':00, 'id':'CancelHold'}," + CommonRoomNameParameter + "]";

            var messageToSend = SendCommandToHub("HOLD", argString);

            SendLatestMessage(messageToSend);
        }

        public void CancelBoost()
        {
            // With DeviceName "Lounge" this yields [{'hours':0,'minutes':0},['Lounge']]; the name
            // sits in its own list, unlike SET_TEMP or SET_FROST.
            var argString = @"[{'hours':0,'minutes':0}," + string.Format(@"['{0}']]", DeviceName);

            var messageToSend = SendCommandToHub("BOOST_OFF", argString);

            SendLatestMessage(messageToSend);
        }

        public void FrostOn()
        {
            var messageToSend = SendCommandToHub("FROST_ON", CommonRoomNameParameter);

            SendLatestMessage(messageToSend);
        }

        public void FrostOff()
        {
            var messageToSend = SendCommandToHub("FROST_OFF", CommonRoomNameParameter);

            SendLatestMessage(messageToSend);
        }

        public void SetFan(string fanSpeedInput)
        {
            // fanSpeedInput is inserted between quotes without checking, e.g. "high" and "Lounge"
            // give ['high', ['Lounge']].
            var argString = string.Format(@"['{0}', ['{1}']]", fanSpeedInput, DeviceName);

            var messageToSend = SendCommandToHub("SET_FAN_SPEED", argString);

            SendLatestMessage(messageToSend);
        }

        public void BoostOn(int boostHour, int boostMinute)
        {
            // Hours only need to be non-negative; minutes must pass InvalidMinute, which accepts 0
            // to 60 inclusive.
            if (boostHour < 0 || InvalidMinute(boostMinute))
            {
                Log.LogError("HeatmiserStat", "HoldOn", "Invalid inputs for timings");
                return;
            }

            var subArgString = string.Format(@"'hours':{0},'minutes':{1}", boostHour, boostMinute);
            var deviceName = string.Format(@"'{0}'", DeviceName);

            // The braces are kept as separate constants and joined with Concat, because single
            // braces inside a format string would be read as placeholders.
            const string boostStart = "[{";
            const string boostEnd = "},[";
            const string boostEnd2 = "]]";

            // BoostOn(1, 30) for "Lounge" produces [{'hours':1,'minutes':30},['Lounge']].
            var argString = string.Concat(boostStart, subArgString, boostEnd, deviceName, boostEnd2);

            var messageToSend = SendCommandToHub("BOOST_ON", argString);

            SendLatestMessage(messageToSend);
        }

        public void SetHcMode(string mode)
        {
            var argString = string.Format(@"['{0}', ['{1}']]", mode, DeviceName);

            var messageToSend = SendCommandToHub("SET_HC_MODE", argString);

            SendLatestMessage(messageToSend);
        }

        public void HoldOn(int holdTemp, int holdHour, int holdMinute)
        {
            // Input is in tenths, so 215 becomes 21.5. A result of 0 means the input was 0 or
            // negative (ConvertToDouble logs only the negative case), and then nothing is sent.
            var holdTempDouble = ConvertToDouble(holdTemp);

            if (holdTempDouble == 0)
            {
                return;
            }

            if (holdHour < 0 || InvalidMinute(holdMinute))
            {
                Log.LogError("HeatmiserStat", "HoldOn", "Invalid inputs for timings");
                return;
            }

            // Literal braces cannot sit unescaped in a format string, so the closing brace is fed
            // in as argument {3} and the opening "[{" is prepended afterwards.
            const string holdFirstHalf = @"'temp':{0}, 'hours':{1},'minutes':{2},'id':'hold'";
            const string holdSecondHalf = @"}";
            const string startSecondHalf = @"{3},['{4}']]";
            const string holdStart = "[{";

            // HoldOn(215, 2, 0) for "Lounge" builds 'temp':21.5,
            // 'hours':2,'minutes':0,'id':'hold'},['Lounge']] here, and the Concat below makes it
            // [{'temp':21.5, 'hours':2,'minutes':0,'id':'hold'},['Lounge']].
            var argString = string.Format(holdFirstHalf + startSecondHalf, holdTempDouble, holdHour, holdMinute, holdSecondHalf,
                DeviceName);

            argString = string.Concat(holdStart, argString);

            var messageToSend = SendCommandToHub("HOLD", argString);

            SendLatestMessage(messageToSend);
        }

        public void SetDifferential(int differentialInput)
        {
            // Only 1, 2 or 3 are sent; any other value is logged and ignored.
            if (differentialInput < 1 || differentialInput > 3)
            {
                Log.LogError("HeatmiserStat", "SetDifferential", "Differential must be 1, 2 or 3");
                return;
            }

            var argString = string.Format(@"[{0}, ['{1}']]", differentialInput, DeviceName);

            var messageToSend = SendCommandToHub("SET_DIFF", argString);

            SendLatestMessage(messageToSend);
        }

        public void SetFrostTemperature(int frostTemperatureInput)
        {
            // Same tenths scaling and zero guard as HoldOn: 75 goes out as [7.5, 'Lounge'].
            var frostDouble = ConvertToDouble(frostTemperatureInput);

            if (frostDouble == 0)
            {
                return;
            }

            var argString = string.Format(@"[{0}, '{1}']", frostDouble, DeviceName);

            var messageToSend = SendCommandToHub("SET_FROST", argString);

            SendLatestMessage(messageToSend);
        }

        public void SetTemperature(int setTemperatureInput)
        {
            var setTempDouble = ConvertToDouble(setTemperatureInput);

            if (setTempDouble == 0)
            {
                return;
            }

            // Input 215 gives [21.5,'Lounge']; here the device name is a bare quoted string, not a
            // list.
            var argString = string.Format(@"[{0},'{1}']", setTempDouble, DeviceName);

            var messageToSend = SendCommandToHub("SET_TEMP", argString);

            SendLatestMessage(messageToSend);
        }

        public void SetMaxPreHeatTime(ushort maxPreheatTimeInput)
        {
            // The parameter is unsigned, so this single check bounds it to 0 through 5.
            if (maxPreheatTimeInput > 5)
            {
                Log.LogError("HeatmiserStat", "SetMaxPreHeatTime", "Invalid inputs for timings");
                return;
            }

            var argString = string.Format(@"[{0},['{1}']]", maxPreheatTimeInput, DeviceName);

            var messageToSend = SendCommandToHub("SET_PREHEAT", argString);

            SendLatestMessage(messageToSend);
        }

        public void SetTimerHoldOn(int timerHoldMinutesInput)
        {
            // Zero is allowed and sent; only negatives are rejected. Minutes go out unscaled, e.g.
            // 30 gives [30,'Lounge'].
            if (timerHoldMinutesInput < 0)
            {
                Log.LogError("HeatmiserStat", "SetTimerHoldOff", "Invalid inputs for timings");
                return;
            }

            var argString = string.Format(@"[{0},'{1}']", timerHoldMinutesInput, DeviceName);

            var messageToSend = SendCommandToHub("TIMER_HOLD_ON", argString);

            SendLatestMessage(messageToSend);
        }

        public void SetTimerHoldOff(int timerOffMinutesInput)
        {
            if (timerOffMinutesInput < 0)
            {
                Log.LogError("HeatmiserStat", "SetTimerHoldOff", "Invalid inputs for timings");
                return;
            }

            // Same argument shape as SetTimerHoldOn, sent under TIMER_HOLD_OFF.
            var argString = string.Format(@"[{0},'{1}']", timerOffMinutesInput, DeviceName);

            var messageToSend = SendCommandToHub("TIMER_HOLD_OFF", argString);

            SendLatestMessage(messageToSend);
        }

        public void SetCoolTemperature(int coolTemperatureInput)
        {
            // The cool setpoint uses the same tenths scaling and zero guard as SetTemperature.
            var setCoolDouble = ConvertToDouble(coolTemperatureInput);

            if (setCoolDouble == 0)
            {
                return;
            }

            var argString = string.Format(@"[{0},'{1}']", setCoolDouble, DeviceName);

            var messageToSend = SendCommandToHub("SET_COOL_TEMP", argString);

            SendLatestMessage(messageToSend);
        }

        private void UpdateFloorTemp()
        {
            // ConvertToInt turns reported degrees into tenths, e.g. "21.5" to 215, and returns -1
            // when the text cannot be parsed, in which case the callback is not invoked.
            var floorTempInt = ConvertToInt(DeviceData.CurrentFloorTemperature);

            if (floorTempInt == -1)
            {
                return;
            }

            InvokeIntDisplay(FloorTempDisplay, floorTempInt);
        }

        private void UpdateHoldTime()
        {
            // HoldTime is expected as hours and minutes joined by a colon, e.g. "02:30" pushes 2
            // and 30; a value with no colon has no split[1] and throws.
            var holdTimes = DeviceData.HoldTime;
            var split = holdTimes.Split(':');

            InvokeIntDisplay(HoldHourDisplay, Convert.ToInt32(split[0]));
            InvokeIntDisplay(HoldMinuteDisplay, Convert.ToInt32(split[1]));
        }

        private void UpdateActualTemp()
        {
            var actualTempInt = ConvertToInt(DeviceData.ActualTemp);

            if (actualTempInt == -1)
            {
                return;
            }

            InvokeIntDisplay(TempDisplay, actualTempInt);
        }

        private void UpdateHoldTemp()
        {
            var holdTempInt = ConvertToInt(DeviceData.HoldTemp);

            if (holdTempInt == -1)
            {
                return;
            }

            InvokeIntDisplay(HoldTempDisplay, holdTempInt);
        }

        private void UpdateAverageTemp()
        {
            // Empty or all-null RecentTemps yields "No Data", which ConvertToInt cannot parse, so
            // the -1 check below skips the update.
            var averageStringTemp = AverageTemperatures(DeviceData.RecentTemps.ToArray());
            var averageIntTemp = ConvertToInt(averageStringTemp);

            if (averageIntTemp == -1)
            {
                return;
            }

            InvokeIntDisplay(AverageTempDisplay, averageIntTemp);
        }

        private void UpdateFrostTemp()
        {
            // The frost temperature comes from engineer data, not live device data, and is scaled
            // to tenths like the others.
            var frostTempInt = ConvertToInt(DeviceEngineerData.FrostTemp);

            if (frostTempInt == -1)
            {
                return;
            }

            InvokeIntDisplay(FrostProtectTempDisplay, frostTempInt);
        }

        private void UpdateSetTemp()
        {
            var setTempInt = ConvertToInt(DeviceData.SetTemp);

            if (setTempInt == -1)
            {
                return;
            }

            InvokeIntDisplay(SetTempDisplay, setTempInt);
        }

        private void UpdateCoolTemp()
        {
            var coolTempInt = ConvertToInt(DeviceData.CoolTemp);

            if (coolTempInt == -1)
            {
                return;
            }

            InvokeIntDisplay(SetCoolDisplay, coolTempInt);
        }

        private void UpdateHcMode()
        {
            var hcMode = DeviceData.HcMode;
            // Starts as Default, so an unrecognised mode is logged and still sends a value.
            var setHcMode = HcMode.Default;

            // Matching is case-insensitive through ToLower, so "AUTO" and "auto" both map to
            // HcMode.Auto.
            switch (hcMode.ToLower())
            {
                case "auto":
                    setHcMode = HcMode.Auto;
                    break;
                case "vent":
                    setHcMode = HcMode.Vent;
                    break;
                case "heating":
                    setHcMode = HcMode.Heating;
                    break;
                case "cooling":
                    setHcMode = HcMode.Cooling;
                    break;
                default:
                    Log.LogError("HeatmiserStat", "HcModeUpdate", "Unknown HcMode received: ", DeviceData.HcMode);
                    break;
            }

            // The callback receives the enum member's number, not its text.
            InvokeIntDisplayValue(HcModeDisplay, (ushort)setHcMode);
        }

        private void UpdateFanSpeed()
        {
            var newFanSpeed = DeviceData.FanSpeed;
            // Default covers any text outside auto, off, low, med and high; "MED" also matches
            // because of ToLower.
            var setFanSpeed = FanSpeeds.Default;

            switch (newFanSpeed.ToLower())
            {
                case "auto":
                    setFanSpeed = FanSpeeds.Auto;
                    break;
                case "off":
                    setFanSpeed = FanSpeeds.Off;
                    break;
                case "low":
                    setFanSpeed = FanSpeeds.Low;
                    break;
                case "med":
                    setFanSpeed = FanSpeeds.Med;
                    break;
                case "high":
                    setFanSpeed = FanSpeeds.High;
                    break;
                default:
                    Log.LogError("HeatmiserStat", "FanSpeedUpdate", "Unknown Fan Speed Received: ", DeviceData.FanSpeed);
                    break;
            }

            InvokeIntDisplayValue(FanSpeedDisplay, (ushort)setFanSpeed);
        }

        public override void OnDeviceUpdate()
        {
            // Flags go through InvokeIntDisplayFlag, while temperatures go through Update helpers
            // that scale them and skip unparseable ones. SwitchingDifferential and MaxPreheat are
            // passed as received, without scaling.
            InvokeIntDisplayFlag(AwayDisplay, DeviceData.Away);
            InvokeIntDisplayFlag(CoolModeDisplay, DeviceData.CoolMode);
            UpdateFloorTemp();
            InvokeIntDisplayFlag(OfflineDisplay, DeviceData.Offline);
            InvokeIntDisplayFlag(HeatingDisplay, DeviceData.HeatOn);
            InvokeIntDisplayFlag(CoolingDisplay, DeviceData.CoolOn);
            InvokeIntDisplayFlag(HolidayDisplay, DeviceData.Holiday);
            InvokeIntDisplayFlag(ThermostatDisplay, DeviceData.Thermostat);
            InvokeIntDisplayFlag(TimeclockDisplay, DeviceData.TimeClock);
            UpdateHoldTime();
            UpdateActualTemp();
            UpdateHoldTemp();
            UpdateAverageTemp();
            UpdateFrostTemp();
            InvokeIntDisplayFlag(LockDisplay, DeviceData.Lock);
            InvokeIntDisplayFlag(FrostProtectModeDisplay, DeviceData.Standby);
            InvokeIntDisplay(SwitchDifferentialDisplay, DeviceEngineerData.SwitchingDifferential);
            UpdateSetTemp();
            UpdateCoolTemp();
            InvokeIntDisplayFlag(IsTimeClockOnDisplay, DeviceData.TimerOn);
            UpdateHcMode();

            InvokeStringDisplay(DeviceTypeDisplay, HubRegistry.GetDeviceTypeName(DeviceEngineerData.DeviceType));
            UpdateFanSpeed();
            InvokeStringDisplay(FormatDisplay, GetFormat());
            InvokeIntDisplay(PreheatDisplay, DeviceEngineerData.MaxPreheat);

            // Runs only after every callback above has been invoked for this update.
            SendRegisteredState();
        }

        private string AverageTemperatures(string[] temps)
        {
            // Null entries are skipped and not counted, so ["21.0","22.0",null] averages two
            // values and returns "21.5".
            double total = 0;
            int added = 0;

            foreach (var temp in temps)
            {
                if (temp != null)
                {
                    total += Convert.ToDouble(temp);
                    added++;
                }
            }

            if (added == 0)
            {
                // This marker is not a number; callers notice it only because it fails to parse.
                return "No Data";
            }

            total = total / added;

            // Rounded to one decimal place, matching the tenths that ConvertToInt keeps.
            total = Math.Round(total, 1);

            return total.ToString();
        }

        private string GetFormat()
        {
            // Known codes are 0, 1, 2 and 4; 3 or any other value falls through to "Unknown
            // Format".
            switch (GlobalHubData.Format)
            {
                case 0:
                    return "NONPROGRAMMABLE";
                case 1:
                    return "24HOURSFIXED";
                case 2:
                    return "5DAY/2DAY";
                case 4:
                    return "7DAY";
            }
            return "Unknown Format";
        }

        private double ConvertToDouble(int input)
        {
            // Inputs are tenths of a degree, so 215 becomes 21.5.
            var doubleTemp = Convert.ToDouble(input) / 10;

            if (doubleTemp < 0)
            {
                Log.LogError("HeatmiserStat", "ConvertToDouble", "Temperature input must be greater than 0");
                // Returning 0 is the failure signal, so callers also treat an input of exactly 0
                // as invalid, though with no log entry.
                return 0;
            }

            return doubleTemp;
        }

        private int ConvertToInt(string input)
        {
            try
            {
                return ConvertToInt(Convert.ToDouble(input));
            }
            catch
            {
                return -1;
            }
        }

        private int ConvertToInt(double input)
        {
            // The cast truncates toward zero: 21.57 becomes 215 and -0.05 becomes 0.
            return (int)(input * 10);
        }

        private bool InvalidMinute(int input)
        {
            // 60 itself is accepted; only values above 60 or below 0 are invalid.
            return input > 60 || input < 0;
        }
    }
}
