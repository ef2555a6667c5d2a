using System;
using System.Collections.Generic;
using System.Globalization;
using midaLio;
using Crestron.SimplSharp;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    /// <summary>
    /// One hub connection. It polls the hub for live, engineer and system data, pushes the results
    /// to SIMPL delegates, and sends commands only once initialisation has succeeded.
    /// </summary>
    public class HeatmiserHub : AHeatmiserBaseDevice, IDisposable
    {
        // Location for local reference of the current and engineer data reported by the Hub so that
        // it can be passed into objects that need the information
        public LiveData CurrentData { get { return _liveData; } }

        private Dictionary<string, EngineersData> _zonesEngineerData = new Dictionary<string, EngineersData>();
        public Dictionary<string, EngineersData> ZonesEngineerData { get { return _zonesEngineerData; } }

        private int _pollFrequency;
        private LiveData _liveData = null;
        private string _offlineKey = null;
        private bool _isInitialised = false;
        private CCriticalSection _readerWriterLock = new CCriticalSection();
        private CTimer _pollTimer = null;

        private DeviceRegistry _deviceRegistry;
        internal DeviceRegistry DeviceRegistry => _deviceRegistry;

        #region Delegates

        public HubStatusDelegate HubHolidayDisplay { get; set; }
        public StringDisplayDelegate TemperatureFormatDisplay { get; set; }
        public IntDisplayDelegate HubAwayDisplay { get; set; }
        public IntDisplayDelegate YearEndDisplay { get; set; }
        public IntDisplayDelegate MonthEndDisplay { get; set; }
        public IntDisplayDelegate DayEndDisplay { get; set; }
        public IntDisplayDelegate HourEndDisplay { get; set; }
        public IntDisplayDelegate MinuteEndDisplay { get; set; }
        public IntDisplayDelegate InitialisedDisplay { get; set; }
        public IntDisplayDelegate LicencedDisplay { get; set; }
        public IntDisplayDelegate TrialDisplay { get; set; }
        public IntDisplayDelegate ApiDisplay { get; set; }

        #endregion Delegates

        /// <summary>
        /// Resets the initialised flag, so commands are refused until OnInitialiseSuccess runs
        /// again. The hub is registered under HubId with the offline key before the device registry
        /// is created. OnDeviceUpdate runs straight away so the status flags reach SIMPL before any
        /// data arrives.
        /// </summary>
        public void Initialise(string ipAddress, string offlineKey, string apiKey, string hubId, int pollFrequency)
        {
            HubId = hubId;
            _pollFrequency = pollFrequency;
            _offlineKey = offlineKey;
            _isInitialised = false;
            ApiCommunication = new HubToApiCommunication(ipAddress, apiKey, this);
            HubRegistry.AddHub(HubId, this, _offlineKey);
            _deviceRegistry = new DeviceRegistry();
            _deviceRegistry.SetHub(this);
            OnDeviceUpdate();
        }

        /// <summary>
        /// The timer is torn down before querying and rebuilt afterwards. Polls therefore never
        /// overlap, and the next interval is counted from the end of this query.
        /// </summary>
        internal void OnPollTimer(object state)
        {
            StopTimer();
            QueryData();
            StartTimer();
        }

        private void StopTimer()
        {
            // Stop and dispose previous timer
            if (_pollTimer != null)
            {
                _pollTimer.Stop();
                _pollTimer.Dispose();
                _pollTimer = null;
            }
        }

        private void StartTimer()
        {
            // Create new timer
            if (_pollTimer != null)
            {
                Log.LogError("HeatmiserHub", "StartPollTimer", "Poll timer already running");
                return;
            }

            // The delay passed to CTimer is _pollFrequency * 10 milliseconds. For example, 100
            // gives a 1000 ms poll interval.
            _pollTimer = new CTimer(OnPollTimer, _pollFrequency * 10);
            var outputString = "Poll timer trigger: " + System.DateTime.Now.ToString("dd/MM/yyy HH:mm:ss");
            base.SendLatestMessage(outputString);
        }

        public void QueryData()
        {
            GetAllData();
        }

        public void InitialiseHub()
        {
            if (_isInitialised == true) return;
            ApiCommunication.ConnectToWebSocket();
        }

        public void OnInitialiseSuccess()
        {
            if (_isInitialised == true) return;
            _isInitialised = true;
            Log.LogInfo("HeatmiserHub", "RegisterHub",
                "{0} Successfully initialised", HubId);
        }

        // Method triggered in SIMPL to initiate the Holiday Away State
        public void AwayMode(int awayModeInput)
        {
            // Any value other than 1 turns away mode off.
            string methodInput = awayModeInput == 1 ? "AWAY_ON" : "AWAY_OFF";
            SendCommand(methodInput, "0");
        }

        // Method to set the start and end dates for a holiday
        public void StartHoliday(ushort startDay, ushort startMonth, ushort startYear, ushort startHour, ushort startMinute, 
            ushort endDay, ushort endMonth, ushort endYear, ushort endHour, ushort endMinute)
        {
            DateTime holidayStart;
            DateTime holidayEnd;

            // DateTime throws on out-of-range parts such as a month of 13 or 31 February. The
            // command is then abandoned rather than sent.
            try
            {
                holidayStart = new DateTime(startYear, startMonth, startDay, startHour, startMinute, 0);
                holidayEnd = new DateTime(endYear, endMonth, endDay, endHour, endMinute, 0);
            }
            catch
            {
                Log.LogError("HeatmiserHub", "StartHoliday", "Invalid date entered");
                return;
            }

            // The format is hours, minutes, seconds, day, month, four-digit year. For example,
            // 14:30 on 5 March 2025 becomes "14300005032025".
            string dateFormatStart = holidayStart.ToString("HHmmssddMMyyyy");
            string dateFormatEnd = holidayEnd.ToString("HHmmssddMMyyyy");

            // Produces a payload of the form ['start'|'end'].
            string methodInput = string.Format("['{0}'|'{1}']", dateFormatStart, dateFormatEnd);

            SendCommand("HOLIDAY", methodInput);
        }

        // Method to set the a holiday starting from 5 seconds away, and end date defined by days input
        public void StartHolidayForDays(int holidayDays)
        {
            if (holidayDays < 1)
            {
                Log.LogError("HeatmiserHub", "StartHolidayForDays", "Please input a positive amount of days");
                return;
            }

            DateTime holidayStart = System.DateTime.Now;
            // Starting five seconds ahead keeps the start time from already being in the past when
            // the hub receives it.
            holidayStart = holidayStart.AddSeconds(5);
            // The end time is the start plus whole days. For example, 3 days from 10:00:05 ends at
            // 10:00:05 three days later.
            DateTime holidayEnd = holidayStart.AddDays(System.Convert.ToDouble(holidayDays));

            string dateFormatStart = holidayStart.ToString("HHmmssddMMyyyy");
            string dateFormatEnd = holidayEnd.ToString("HHmmssddMMyyyy");

            string methodInput = string.Format("['{0}'|'{1}']", dateFormatStart, dateFormatEnd);

            SendCommand("HOLIDAY", methodInput);
        }

        // Method to cancel a holiday event
        public void CancelHoliday()
        {
            SendCommand("CANCEL_HOLIDAY", "0");
        }

        // Method to set celcius read for the hub
        public void SetCelcius()
        {
            SendCommand("SET_TEMP_FORMAT", "'C'");
        }

        // Method to set fahrenheit read for the hub
        public void SetFahrenheit()
        {
            SendCommand("SET_TEMP_FORMAT", "'F'");
        }

        private void SendCommand(string comString, string comInput)
        {
            // Every command, including the poll queries, is dropped and logged until the hub has
            // reported a successful initialisation.
            if (_isInitialised == false)
            {
                Log.LogError("HeatmiserHub", "SendCommand", "{0} has not been initialised yet", HubId);
                return;
            }

            string outputData = ApiCommunication.SendWebCommand(comString, comInput, this);
            SendLatestMessage(outputData);
        }

        private void UpdateHolidayOutputs()
        {
            string resultHolidayDate = _liveData.HolidayEnd;
            // Any newline in the hub's date text is stripped so the string displays on a single
            // line.
            if (resultHolidayDate.Contains("\n"))
            {
                resultHolidayDate = resultHolidayDate.Replace("\n", "");
            }

            // Display if the hub is on holiday, and the result date
            HubHolidayDisplay?.Invoke(_liveData.HubHoliday == true ? (ushort)1 : (ushort)0, new SimplSharpString(resultHolidayDate));

            if (_liveData.HubHoliday == false)
            {
                // Set all output values to 0 as the text box output cant be 0, and if end on input is changed, a new date entered -1 can needed to removed first for feeback
                InvokeIntDisplay(YearEndDisplay, 0); 
                InvokeIntDisplay(MonthEndDisplay, 0);
                InvokeIntDisplay(DayEndDisplay, 0);
                InvokeIntDisplay(HourEndDisplay, 0);
                InvokeIntDisplay(MinuteEndDisplay, 0);

                return;
            }

            // A failed parse returns MinValue, and the end-date outputs then keep their previous
            // values.
            System.DateTime holidayEnd = HolidayDissect();

            if (holidayEnd == System.DateTime.MinValue) return;

            InvokeIntDisplay(YearEndDisplay, holidayEnd.Year);
            InvokeIntDisplay(MonthEndDisplay, holidayEnd.Month);
            InvokeIntDisplay(DayEndDisplay, holidayEnd.Day);
            InvokeIntDisplay(HourEndDisplay, holidayEnd.Hour);
            InvokeIntDisplay(MinuteEndDisplay, holidayEnd.Minute);
        }

        public override void OnDeviceUpdate()
        {
            InvokeIntDisplayFlag(InitialisedDisplay, _isInitialised);
            InvokeIntDisplayFlag(LicencedDisplay, HubRegistry.IsLicensed());
            InvokeIntDisplayFlag(TrialDisplay, HubRegistry.IsInTrial());
            InvokeIntDisplayFlag(ApiDisplay, ApiCommunication.BoolConnectionStatus);

            // The holiday, temperature-format and away outputs need all three data sets, so they
            // are skipped until every one has arrived.
            if (HasData() == false) return;

            UpdateHolidayOutputs();

            // Get the Celcius or fahrenheit state
            InvokeStringDisplay(TemperatureFormatDisplay, GlobalHubData.CorF);
            InvokeIntDisplayFlag(HubAwayDisplay, _liveData.HubAway);
        }

        private void GetAllData()
        {
            // Three separate commands are sent. Each is gated by the initialised check and sent in
            // this order.
            SendCommand("GET_LIVE_DATA", "0");
            SendCommand("GET_ENGINEERS", "0");
            SendCommand("GET_SYSTEM", "0");
        }

        // Method which is called through the HubToApiCommunication class once data has been updated
        public void OnUpdatedData()
        {
            // Update the hub information from the API communication using the lock
            UpdateLiveData();

            // Update SIMPL with the current data returned by the hub
            OnDeviceUpdate();

            UpdateControllers();
        }

        private void UpdateControllers()
        {
            if (HasData() == false) return;

            _deviceRegistry.RefreshDeviceData();
        }

        /// <summary>
        /// All three references are swapped while holding the lock. If reading one of them throws,
        /// the remaining fields keep their earlier values.
        /// </summary>
        internal void UpdateLiveData()
        {
            try
            {
                // Acquire lock for updating data
                _readerWriterLock.Enter();

                _liveData = ApiCommunication.LiveData;
                _zonesEngineerData = ApiCommunication.LiveEngineerData;
                GlobalHubData = ApiCommunication.HubSystemData;
            }
            catch (System.Exception e)
            {
                Log.LogError("HeatmiserHub", "UpdateLiveData", e.Message);
            }
            finally
            {
                // Release lock as data is updated
                _readerWriterLock.Leave();
            }
        }

        private bool HasData()
        {
            if (_liveData != null && _zonesEngineerData != null && GlobalHubData != null)
            {
                return true;
            }

            return false;
        }

        public System.DateTime HolidayDissect()
        {
            // Dissect holiday date string into the date seperately
            string holidayData = _liveData.HolidayEnd;

            //Remove the input string up to and including the date format (3 or 4 letter day abbreviation)
            holidayData = holidayData.Substring(4).Trim();

            try
            {
                // Convert remaining string to a datetime object
                return System.DateTime.ParseExact(holidayData, "MMM dd HH:mm:ss yyyy",
                                                  System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (System.Exception e)
            {
                Log.LogError("HeatmiserHub", "HolidayDissect", e.Message);
            }

            // MinValue signals a failed parse to callers.
            return System.DateTime.MinValue;
        }

        #region IDisposable Members

        /// <summary>
        /// The timer and the API connection are released before the lock is disposed. Finally, the
        /// hub is removed from the registry so it can no longer be looked up by HubId.
        /// </summary>
        public void Dispose()
        {
            // Stop timer due to holding reference to this object
            StopTimer();
            if (ApiCommunication != null)
            {
                ApiCommunication.Dispose();
                ApiCommunication = null;
            }

            // Dispose read/write lock as holding a reference of this object
            if (_readerWriterLock != null)
            {
                _readerWriterLock.Dispose();
                _readerWriterLock = null;
            }

            HubRegistry.RemoveHub(HubId);
        }

        #endregion IDisposable Members
    }
}
