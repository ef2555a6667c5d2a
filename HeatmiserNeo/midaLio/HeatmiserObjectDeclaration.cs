/*
 * LicenceConfig collects five settings that LicenceManager2's constructor reads once and forwards
 * into the static LicenceManager. The constructor then hooks the shared instance's state-changed
 * and limit-count-reset handlers and caches a limit counter. IsValid combines live status, trial
 * state, the locally held _licensed flag and, when limits are enforced, that cached counter.
 * ApplyOfflineKey is the only path that sets _licensed, comparing a key against one derived from a
 * hash, and any flip raises StateChanged. Dispose removes the handlers from the shared instance
 * and resets its counter.
 */
using System;
using System.Collections.Generic;

namespace midaLio
{
    #region Core Classes | Symbols

    /// <summary>
    /// Class used to configure the licencing objects
    /// </summary>
    internal sealed class LicenceConfig
    {
        /// <summary>
        /// Read only by the LicenceManager2 constructor, so changing these after a manager is built
        /// has no effect on it.
        /// </summary>
        private string _productName;
        private string _productCode;
        private string _apiSecret;
        private bool _testMode;
        private bool _persist;

        public LicenceConfig()
        {
        }

        public string GetProductName()
        {
            return _productName;
        }

        public void SetProductName(string value)
        {
            _productName = value;
        }

        public string GetProductCode()
        {
            return _productCode;
        }

        public void SetProductCode(string value)
        {
            _productCode = value;
        }

        public string GetApiSecret()
        {
            return _apiSecret;
        }

        public void SetApiSecret(string value)
        {
            _apiSecret = value;
        }

        public bool IsTestMode()
        {
            return _testMode;
        }

        public void SetTestMode(bool value)
        {
            _testMode = value;
        }

        public bool IsPersist()
        {
            return _persist;
        }

        public void SetPersist(bool value)
        {
            _persist = value;
        }
    }

    #endregion

    #region Core Classes | Symbols

    /// <summary>
    /// Holds the state of a licence check
    /// </summary>
    internal sealed class LicenceStatus
    {
        /// <summary>
        /// Plain holder for one check's outcome; each setter stores its value as given, with no
        /// checks or events.
        /// </summary>
        private LicenceState _state;
        private int _daysRemaining;
        private bool _trial;
        private DateTime _lastChecked;
        private DateTime _nextCheck;
        /// <summary>
        /// Stored by reference, so changes a caller makes to the list after SetTokens show up
        /// through GetTokens.
        /// </summary>
        private List<OAuthToken> _tokens;
        private string _offlineKey;

        public LicenceStatus()
        {
        }

        public LicenceState GetState()
        {
            return _state;
        }

        public void SetState(LicenceState value)
        {
            _state = value;
        }

        public int GetDaysRemaining()
        {
            return _daysRemaining;
        }

        public void SetDaysRemaining(int value)
        {
            _daysRemaining = value;
        }

        public bool IsTrial()
        {
            return _trial;
        }

        public void SetTrial(bool value)
        {
            _trial = value;
        }

        public DateTime GetLastChecked()
        {
            return _lastChecked;
        }

        public void SetLastChecked(DateTime value)
        {
            _lastChecked = value;
        }

        public DateTime GetNextCheck()
        {
            return _nextCheck;
        }

        public void SetNextCheck(DateTime value)
        {
            _nextCheck = value;
        }

        public List<OAuthToken> GetTokens()
        {
            return _tokens;
        }

        public void SetTokens(List<OAuthToken> value)
        {
            _tokens = value;
        }

        public string GetOfflineKey()
        {
            return _offlineKey;
        }

        public void SetOfflineKey(string value)
        {
            _offlineKey = value;
        }
    }

    #endregion

    #region Core Classes | Symbols

    /// <summary>
    /// Handles the licencing offline enforcement for a library
    /// </summary>
    internal sealed class LicenceManager2 : IDisposable
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Changed only through SetLicensed, which raises StateChanged only when the value actually
        /// flips.
        /// </summary>
        private bool _licensed;
        /// <summary>
        /// Assigned whole by SetStateChanged rather than added to; while it is null,
        /// RaiseStateChanged returns without doing anything.
        /// </summary>
        private EventHandler<LicenceStateEventArgs> _stateChanged;
        #endregion
        #region PUBLIC METHODS

        public LicenceManager2(LicenceConfig cfg) : this(
            cfg.GetProductName(),
            cfg.GetProductCode(),
            cfg.GetApiSecret(),
            cfg.IsTestMode(),
            cfg.IsPersist())
        { }

        /// <summary>
        /// Initializes your licence enforcement object and sets the internal rules
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="productCode"></param>
        /// <param name="apiSecret"></param>
        /// <param name="limitEnforced"></param>
        /// <param name="trial"></param>
        public LicenceManager2(string productName, string productCode, string apiSecret, bool limitEnforced, bool trial)
        {
            //Configure the licence manager
            LicenceManager.SetInstanceLabel(productName);
            // These are static, process-wide settings, so a second LicenceManager2 overwrites the
            // values set by the first.
            LicenceManager.SetProductId(productCode);
            LicenceManager.SetSigningSecret(apiSecret);
            LicenceManager.SetLimitEnforced(limitEnforced);

            LicenceManager.TrialEnabled = trial;

            //Setup our licence object
            var licence = LicenceManager.GetInstance();

            //Internal events to update the status
            licence.SetStateChangedHandler(licence.GetStateChangedHandler() + new EventHandler<LicenceStateEventArgs>(OnLicenceStateChanged));
            // Handlers are combined into the instance's delegates with +; Dispose removes them
            // with - and new delegates on the same methods, which match because delegate equality
            // compares target and method.
            licence.SetLimitCountReset(licence.GetLimitCountReset() + new EventHandler(OnLimitCountReset));

            // The cached counter is later checked against the licence count in IsValid when limits
            // are enforced.
            SetCachedDays(LicenceManager.GetInstance().IncrementLimitCounter());
        }

        public EventHandler<LicenceStateEventArgs> GetStateChanged()
        {
            return _stateChanged;
        }

        public void SetStateChanged(EventHandler<LicenceStateEventArgs> value)
        {
            _stateChanged = value;
        }

        public bool IsLicensed()
        {
            return _licensed;
        }

        private void SetLicensed(bool value)
        {
            if (_licensed != value)
            {
                _licensed = value;
                RaiseStateChanged();
            }
        }

        /// <summary>
        /// Returns whether the library is allowed to run under the current licence state
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // True when status is Valid, or a trial is active, or a key matched here and status is
            // neither revoked nor expired; e.g. NoContact with _licensed true gives true, while
            // LicenceExpired with _licensed true and no trial gives false.
            var isValid = LicenceManager.GetInstance().GetStatus() == LicenceState.Valid || IsTrial() ||
                          (IsLicensed() && !(LicenceManager.GetInstance().GetStatus() == LicenceState.LicenceRevoked) &&
                          !(LicenceManager.GetInstance().GetStatus() == LicenceState.LicenceExpired));

            if (LicenceManager.IsLimitEnforced())
            {
                // The cached counter caps validity: counter 3 against licence count 2 gives false
                // even when isValid is true.
                return isValid && (GetCachedDays() <= LicenceManager.GetInstance().GetLicenceCount());
            }

            return isValid; 
        }

        /// <summary>
        /// Tells the library the status of the licencing including the validity, trial state, count and result.
        /// </summary>
        public void RaiseStateChanged()
        {
            // Read once into a local, so the handler can't become null between the check and the
            // call.
            var handler = GetStateChanged();
            if (handler == null)
            {
                return;
            }

            // Built fresh from live shared state on each call; LicenceCount is filled from
            // GetRemainingDays, which returns the licence count.
            var args = new LicenceStateEventArgs();
            args.SetIsValid(IsValid());
            args.SetIsTrialActive(LicenceManager.GetInstance().IsTrialActive());
            args.SetLicenceCount(GetRemainingDays());
            args.SetLicenceStatus(GetLicenceState());

            handler(this, args);
        }

        /// <summary>
        /// Turns the shared instance's own state change into this object's StateChanged, with
        /// validity recomputed.
        /// </summary>
        private void OnLicenceStateChanged(object sender, LicenceStateEventArgs e)
        {
            RaiseStateChanged();
        }

        /// <summary>
        /// Returns true if the licence is currently in periodic trial (Demo), false otherwise
        /// </summary>
        /// <returns></returns>
        public bool IsTrial()
        {
            // Trial state, licence state and remaining days are read straight from the shared
            // instance on each call; none of them is cached here.
            return LicenceManager.GetInstance().IsTrialActive();
        }

        public LicenceState GetLicenceState()
        {
            return LicenceManager.GetInstance().GetStatus();
        }

        public int GetRemainingDays()
        {
            return LicenceManager.GetInstance().GetLicenceCount();
        }

        /// <summary>
        /// Null or empty keys are ignored. Otherwise status is refreshed first: a Valid status
        /// skips the key check entirely, and a revoked one stops it with an error.
        /// </summary>
        public void ApplyOfflineKey(string newKey)
        {
            if (string.IsNullOrEmpty(newKey))
            {
                return;
            }

            LicenceManager.GetInstance().OnStatusRefresh(null);

            if (LicenceManager.GetInstance().GetStatus() == LicenceState.Valid)
            {
                return;
            }

            if (LicenceManager.GetInstance().GetStatus() == LicenceState.LicenceRevoked)
            {
                Log.LogError(LicenceManager.GetProductId(),
                    "ApplyOfflineKey",
                    "Offline key verification failed - Licence is revoked");
                return;
            }

            // Normalised before the comparison below, so the key is matched in its normalised
            // form.
            newKey = LicenceManager.NormaliseKey(newKey);

            // The expected key is the MD5 of the label, the processor id and the signing secret
            // joined in that order. The label and secret are lowercased and trimmed, while the
            // processor id is only lowercased.
            var md5Hasher = Crestron.SimplSharp.Cryptography.MD5.Create();
            var str = string.Format ("{0}{1}{2}",
                LicenceManager.GetInstanceLabel().ToLower().Trim(),
                LicenceManager.GetInstance().GetProcessorId().ToLower(),
                LicenceManager.GetSigningSecret().ToLower().Trim());

            var bytes = System.Text.Encoding.ASCII.GetBytes(str);
            var hash = md5Hasher.ComputeHash(bytes);
            var charArray = new[]
                {'A', 'C', 'E', 'G', 'J', 'L', 'N', 'P', 'R', 'T', 'V', 'X', 'B', 'D', 'F', 'H'};

            var md5 = string.Empty;

            // Each of the 16 hash bytes yields two characters, high nibble first and then low,
            // with each nibble indexing the 16-entry table, giving 32 characters; e.g. byte 0x2F
            // gives table[2] then table[15].
            for (var i = 0; i < 32; i++)
            {
                if (i%2 == 0)
                {
                    md5 += charArray[hash[i/2] >> 4];
                }
                else
                {
                    md5 += charArray[hash[i/2] & 0x0f];
                }
            }

            // Exact string comparison; any differing character after normalising counts as an
            // invalid key.
            if (md5 == newKey)
            {
                Log.LogInfo(LicenceManager.GetProductId(),
                    "ApplyOfflineKey",
                    "Offline key applied successfully!");

                // Any running trial is stopped before SetLicensed raises StateChanged, so the
                // raised args are read after StopTrial.
                if (LicenceManager.GetInstance().IsTrialActive())
                {
                    Log.LogInfo(LicenceManager.GetProductId(), "TrialState",
                        "Elevating from trial state to valid offline key.");
                    LicenceManager.GetInstance().StopTrial();
                }

                SetLicensed(true);
                LicenceManager.GetInstance().RecordOfflineKeyEntry(newKey);
            }
            else
            {
                Log.LogInfo(LicenceManager.GetProductId(),
                    "ApplyOfflineKey",
                    "Invalid offline key entered [{0}] for MAC Address : {1}",
                    newKey,
                    LicenceManager.GetInstance().GetProcessorId());
                // On mismatch a trial may be started and the flag cleared; StateChanged fires from
                // SetLicensed only if a key had matched earlier.
                LicenceManager.GetInstance().StartTrialIfNeeded();
                SetLicensed(false);
            }
        }

        /// <summary>
        /// Set from IncrementLimitCounter at construction and again on each limit-count reset.
        /// </summary>
        private int _limitCount;
        public int GetCachedDays()
        {
            return _limitCount;
        }

        private void SetCachedDays(int value)
        {
            _limitCount = value;
        }

        #endregion

        #region PRIVATE EVENTS
        /// <summary>
        /// Takes a fresh counter value each time the shared instance raises its limit-count reset.
        /// </summary>
        void OnLimitCountReset(object sender, EventArgs e)
        {
            //Refresh our locking status.
            SetCachedDays(LicenceManager.GetInstance().IncrementLimitCounter());
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose any objects not handled by the GC
        /// </summary>
        public void Dispose()
        {
            //Internal events to update the status
            LicenceManager.GetInstance().SetStateChangedHandler(LicenceManager.GetInstance().GetStateChangedHandler() - new EventHandler<LicenceStateEventArgs>(OnLicenceStateChanged));
            // Unsubscribes both handlers so the shared instance stops calling into this disposed
            // object.
            LicenceManager.GetInstance().SetLimitCountReset(LicenceManager.GetInstance().GetLimitCountReset() - new EventHandler(OnLimitCountReset));

            // The shared limit counter is reset only after both handlers are removed.
            LicenceManager.GetInstance().ResetLimitCounter();
    }
        #endregion
    }

    #endregion
}
