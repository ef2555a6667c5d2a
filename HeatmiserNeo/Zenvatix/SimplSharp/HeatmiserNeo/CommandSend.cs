/*
 * Json.NET model for an outgoing hub message, written with message_type and message keys.
 */
using Newtonsoft.Json;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    public class CommandSend
    {
        [JsonProperty("message_type")]
        public string MessageType { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
