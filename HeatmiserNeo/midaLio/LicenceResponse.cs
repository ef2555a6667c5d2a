/*
 * Newtonsoft.Json shape for a response holding message, error_code and a data object mapped to
 * LicenceData.
 */
using Newtonsoft.Json;


namespace midaLio
{
    #region JSON SERIALIZATION

    /// <summary>
    /// Model of a licence response
    /// </summary>
    internal sealed class LicenceResponse
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("error_code")]
        public string ErrorCode { get; set; }
        
        [JsonProperty("data")]
        public LicenceData Data { get; set; }
    }

        #endregion
}
