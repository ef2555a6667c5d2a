/*
 * Pairs a message type with a message string under snake_case JSON keys.
 */
using Newtonsoft.Json;

namespace midaLio
{
    internal sealed class MessageEnvelope
    {
        [JsonProperty("message_type")]
        public string MessageType { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
