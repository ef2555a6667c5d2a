/*
 * Newtonsoft.Json maps snake_case JSON keys onto these plain property classes. TokenResponse
 * carries an array of OAuthToken entries with a message and error code, and LicenceData holds a
 * valid_to value and a count.
 */
using Newtonsoft.Json;

namespace midaLio
{
    #region JSON MAPPED OBJECTS
    internal sealed class TokenResponse
    {
        [JsonProperty("data")]
        public OAuthToken[] Data { get; set; }
        
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("error_code")]
        public string ErrorCode { get; set; }
    }
    #endregion

    #region JSON MAPPED OBJECTS
    internal sealed class LicenceData
    {
        [JsonProperty("valid_to")]
        public long? ValidTo { get; set; }

        [JsonProperty("count")]
        public int Count { get; set; }
    }
    #endregion

    #region JSON MAPPED OBJECTS
    internal sealed class OAuthToken
    {
        [JsonProperty("o_auth_id")]
        public string OAuthId { get; set; }

        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// Nullable, so a null or absent expires_at reads as null rather than 0; valid_to in
        /// LicenceData works the same way.
        /// </summary>
        [JsonProperty("expires_at")]
        public long? ExpiresAt { get; set; }

        [JsonProperty("region")]
        public string Region { get; set; }
    }
    #endregion
}
