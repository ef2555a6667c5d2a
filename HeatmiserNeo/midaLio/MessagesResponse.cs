/*
 * Deserialisation target for a JSON object whose messages array holds MessageEnvelope entries.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace midaLio
{
    #region CLASS SERIALIZATION

    /// <summary>
    /// Model of a list of messages
    /// </summary>
    internal sealed class MessagesResponse
    {
        [JsonProperty("messages")]
        public List<MessageEnvelope> Messages { get; set; }
        
        /// <summary>
        /// Starts with an empty list, so Messages is non-null when the key is absent; an explicit
        /// JSON null still replaces it.
        /// </summary>
        public MessagesResponse()
        {
            Messages = new List<MessageEnvelope>();
        }
    }

    #endregion
}
