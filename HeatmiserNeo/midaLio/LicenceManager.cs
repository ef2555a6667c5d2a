using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;

using Newtonsoft.Json;

namespace midaLio
{
    #region Core Classes | Symbols

    /// <summary>
    /// The licensing core that LicenceManager2 wraps. There is one instance per program: it keeps
    /// the status the licence server last reported, the trial and the shared limit counter.
    /// </summary>
    internal sealed class LicenceManager
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// How long a trial runs once it has started.
        /// </summary>
        private static readonly TimeSpan TrialPeriod = TimeSpan.FromHours(2);

        private static readonly object InstanceLock = new object();
        private static LicenceManager _instance;
        private static string _instanceLabel;
        private static string _productId;
        private static string _signingSecret;
        private static bool _limitEnforced;

        private readonly LicenceStatus _status = new LicenceStatus();
        private EventHandler<LicenceStateEventArgs> _stateChanged;
        private EventHandler _limitCountReset;
        private int _limitCounter;
        private bool _trialStarted;
        private DateTime _trialEnd;

        #endregion

        #region STATIC SETTINGS

        /// <summary>
        /// Whether a trial may start when an offline key does not match.
        /// </summary>
        public static bool TrialEnabled { get; set; }

        public static string GetInstanceLabel()
        {
            return _instanceLabel;
        }

        public static void SetInstanceLabel(string value)
        {
            _instanceLabel = value;
        }

        public static string GetProductId()
        {
            return _productId;
        }

        public static void SetProductId(string value)
        {
            _productId = value;
        }

        public static string GetSigningSecret()
        {
            return _signingSecret;
        }

        public static void SetSigningSecret(string value)
        {
            _signingSecret = value;
        }

        public static bool IsLimitEnforced()
        {
            return _limitEnforced;
        }

        public static void SetLimitEnforced(bool value)
        {
            _limitEnforced = value;
        }

        /// <summary>
        /// The key as typed, upper-cased, with spaces and dashes removed.
        /// </summary>
        public static string NormaliseKey(string key)
        {
            return key.ToUpperInvariant().Replace(" ", string.Empty).Replace("-", string.Empty);
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Returns the program's instance, creating it on first use with one status check, so the
        /// status never starts as the default Valid.
        /// </summary>
        public static LicenceManager GetInstance()
        {
            lock (InstanceLock)
            {
                if (_instance == null)
                {
                    var instance = new LicenceManager();
                    instance.OnStatusRefresh(null);
                    _instance = instance;
                }

                return _instance;
            }
        }

        public EventHandler<LicenceStateEventArgs> GetStateChangedHandler()
        {
            return _stateChanged;
        }

        public void SetStateChangedHandler(EventHandler<LicenceStateEventArgs> value)
        {
            _stateChanged = value;
        }

        public EventHandler GetLimitCountReset()
        {
            return _limitCountReset;
        }

        public void SetLimitCountReset(EventHandler value)
        {
            _limitCountReset = value;
        }

        public LicenceState GetStatus()
        {
            return _status.GetState();
        }

        /// <summary>
        /// The number of licences the server granted; 0 while the licence is refused.
        /// </summary>
        public int GetLicenceCount()
        {
            return _status.GetState() == LicenceState.Valid ? _status.GetDaysRemaining() : 0;
        }

        /// <summary>
        /// Asks the licence server about this product on this processor and keeps its answer: an
        /// error code means LicenceInvalid, data valid to a time past means LicenceExpired, and
        /// anything else Valid with the count from the data.
        /// </summary>
        public void OnStatusRefresh(object userSpecific)
        {
            var state = LicenceState.Valid;
            var count = 0;
            try
            {
                var response = JsonConvert.DeserializeObject<LicenceResponse>(
                    LicenceServer.Check(GetProductId(), GetProcessorId()));

                if (!string.IsNullOrEmpty(response.ErrorCode))
                {
                    state = LicenceState.LicenceInvalid;
                    Log.LogInfo(GetProductId(), "OnStatusRefresh", "Licence refused: {0}", response.Message);
                }
                else if (response.Data != null && response.Data.ValidTo.HasValue &&
                         DateTimeOffset.FromUnixTimeSeconds(response.Data.ValidTo.Value) < DateTimeOffset.UtcNow)
                {
                    state = LicenceState.LicenceExpired;
                }
                else if (response.Data != null)
                {
                    count = response.Data.Count;
                }
            }
            catch (Exception ex)
            {
                state = LicenceState.NoContact;
                Log.LogError(GetProductId(), "OnStatusRefresh", "Licence check failed: {0}", ex.Message);
            }

            var changed = _status.GetState() != state;
            _status.SetState(state);
            _status.SetDaysRemaining(count);
            _status.SetLastChecked(DateTime.Now);

            var handler = _stateChanged;
            if (changed && handler != null)
            {
                var args = new LicenceStateEventArgs();
                args.SetIsValid(state == LicenceState.Valid);
                args.SetIsTrialActive(IsTrialActive());
                args.SetLicenceCount(GetLicenceCount());
                args.SetLicenceStatus(state);
                handler(this, args);
            }
        }

        /// <summary>
        /// The processor's MAC address, to which the offline key is bound.
        /// </summary>
        public string GetProcessorId()
        {
            var address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(nic => nic.GetPhysicalAddress().GetAddressBytes())
                .FirstOrDefault(bytes => bytes.Length == 6) ?? new byte[6];

            return string.Join(":", address.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Starts the trial, once per program run, where trials are enabled.
        /// </summary>
        public void StartTrialIfNeeded()
        {
            if (!TrialEnabled || _trialStarted)
            {
                return;
            }

            _trialStarted = true;
            _trialEnd = DateTime.Now + TrialPeriod;
            _status.SetTrial(true);
            Log.LogInfo(GetProductId(), "TrialState", "Trial started, ends at {0}", _trialEnd);
        }

        public bool IsTrialActive()
        {
            return _status.IsTrial() && DateTime.Now < _trialEnd;
        }

        public void StopTrial()
        {
            _status.SetTrial(false);
        }

        public void RecordOfflineKeyEntry(string key)
        {
            _status.SetOfflineKey(key);
        }

        public int IncrementLimitCounter()
        {
            return Interlocked.Increment(ref _limitCounter);
        }

        /// <summary>
        /// Sets the counter back to 0 and tells every subscriber, which then count again.
        /// </summary>
        public void ResetLimitCounter()
        {
            Interlocked.Exchange(ref _limitCounter, 0);

            var handler = _limitCountReset;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }

    #endregion
}
