namespace midaLio
{
    internal sealed class CodeLookup
    {
        /// <summary>
        /// Static and never initialised here, so it is null until something assigns it.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<string, int> codeMap;
    }

    /// <summary>
    /// Results of a licence check.
    /// </summary>
    internal enum LicenceState
    {
        /// <summary>
        /// The result is valid - That is that it is online and is licensed.
        /// </summary>
        Valid = 0,

        /// <summary>
        /// The licence is invalid - This usually means they haven't entered a valid offline key.
        /// </summary>
        LicenceInvalid = 1,

        /// <summary>
        /// There is a problem with the api key - request a replacement or try again.
        /// </summary>
        BadApiKey = 2,

        /// <summary>
        /// The license key is not valid for this product - request support.
        /// </summary>
        InvalidProduct = 3,

        /// <summary>
        /// Whilst the offline key is valid, the online test has determined that the licence
        /// has expired and must be renewed to work.
        /// </summary>
        LicenceExpired = 4,

        /// <summary>
        /// The license key has been revoked - request a new key.
        /// </summary>
        LicenceRevoked = 5,

        /// <summary>
        /// There was a network error that was not recovered and the offline key is no longer considered valid.
        /// </summary>
        NoContact = 6,
    }
}
