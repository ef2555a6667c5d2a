/*
 * Json.NET models for a hub reply: CommandResponse maps command_id, device_id, message_type and
 * response, and CommandResponseResult maps result and error. Missing keys leave zero or null.
 */
using Newtonsoft.Json;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    public class CommandResponse
    {
        [JsonProperty("command_id")]
        public int CommandId { get; set; }

        [JsonProperty("device_id")]
        public string DeviceId { get; set; }

        [JsonProperty("message_type")]
        public string MessageType { get; set; }

        [JsonProperty("response")]
        public string Response { get; set; }
    }

    public class CommandResponseResult
    {
        [JsonProperty("result")]
        public string Result { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }
    }
}
