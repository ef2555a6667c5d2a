/*
 * Carries the licence state to a state-changed handler as four values set one at a time.
 * LicenceManager.OnStatusRefresh fills them from the status it has just stored, and only then
 * calls the handler.
 */
using System;

namespace midaLio
{
    /// <summary>
    /// The licence state handed to a state-changed handler.
    /// </summary>
    internal sealed class LicenceStateEventArgs : EventArgs
    {
        private bool _isValid;
        private bool _isTrialActive;
        /// <summary>
        /// Holds the number LicenceManager.GetLicenceCount returns, which is 0 unless the state is
        /// Valid.
        /// </summary>
        private int _licenceCount;
        private LicenceState _licenceStatus;

        public void SetIsValid(bool value)
        {
            _isValid = value;
        }

        public void SetIsTrialActive(bool value)
        {
            _isTrialActive = value;
        }

        public void SetLicenceCount(int value)
        {
            _licenceCount = value;
        }

        public void SetLicenceStatus(LicenceState value)
        {
            _licenceStatus = value;
        }
    }
}
