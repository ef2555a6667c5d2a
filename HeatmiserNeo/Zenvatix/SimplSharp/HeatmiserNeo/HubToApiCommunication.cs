/*
 * Keeps one secure WebSocket link to a hub, sends it JSON commands and turns its replies into
 * cached state. ConnectToWebSocket builds the client and starts an async connect, and
 * OnWebSocketConnect then starts the receive loop and lets the parent hub poll. SendWebCommand
 * records the calling device, reconnects if the link is down, wraps the command in a queue
 * envelope and sends it as one text frame. Each reply arrives in OnWebSocketReceive, where
 * DeserialiseData sorts it by keyword into a command result, system data, engineer data or live
 * data, and the resulting status text goes to the last sending device. A critical section keeps
 * sends from overlapping updates to the cached data.
 */
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronWebSocketClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using midaLio;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    public class HubToApiCommunication : IDisposable
    {
        #region Variables
        /// <summary>
        /// Set at construction; the token is written into every outgoing command, and a null or
        /// empty address stops ConnectToWebSocket before any client is made.
        /// </summary>
        string _ipAddress, _apiKey;
        /// <summary>
        /// Latest live status; it stays null until a reply reaches the final branch of
        /// DeserialiseData, and each such reply replaces it whole.
        /// </summary>
        LiveData liveData;
        WebSocketClient client;
        /// <summary>
        /// Keyed by the property names of the received JSON object; a new dictionary is built and
        /// swapped in only after every entry parses.
        /// </summary>
        Dictionary<string, EngineersData> engineerData;
        HubSystemData systemData;
        /// <summary>
        /// Holds the immediate result of ConnectAsync, then whatever code the connect or disconnect
        /// callback last reported.
        /// </summary>
        WebSocketClient.WEBSOCKET_RESULT_CODES _connectionStatus;
        /// <summary>
        /// Last device passed to SendWebCommand; every later reply is shown on it, whichever
        /// command the reply answers.
        /// </summary>
        AHeatmiserBaseDevice latestSender;
        HeatmiserHub parentHub;
        /// <summary>
        /// Serialises sending with the replacement of the three cached data fields in
        /// DeserialiseData.
        /// </summary>
        CCriticalSection locker = new CCriticalSection();
        #endregion

        /// <summary>
        /// Creates a new hub
        /// </summary>
        /// <param name="ipAddress">IP Address of the hub</param>
        /// <param name="apiKey">API token of the hub</param>
        /// <param name="parentHub">The hub that created the hub to api communication</param>
        public HubToApiCommunication(string ipAddress, string apiKey, HeatmiserHub parentHub)
        {
            _ipAddress = ipAddress;
            _apiKey = apiKey;
            this.parentHub = parentHub;
        }

        #region Properties
        /// <summary>
        /// The current status of the hub
        /// </summary>
        public LiveData LiveData
        {
            get { return liveData; }
        }
        /// <summary>
        /// Engineer data for the hub
        /// </summary>
        public Dictionary<string, EngineersData> LiveEngineerData
        {
            get { return engineerData; }
        }
        /// <summary>
        /// Data defining the hub itself
        /// </summary>
        public HubSystemData HubSystemData
        {
            get { return systemData; }
        }
        /// <summary>
        /// Result code representing the current connection status
        /// </summary>
        public WebSocketClient.WEBSOCKET_RESULT_CODES ConnectionStatus
        {
            get { return _connectionStatus; }
        }
        /// <summary>
        /// Return true if the web sock client is currently connected to the hub
        /// </summary>
        public bool BoolConnectionStatus
        {
            get
            {
                // No client exists until ConnectToWebSocket has run, and Dispose sets it back to
                // null.
                if (client == null)
                {
                    return false;
                }
                return client.Connected;
            }
        }

        #endregion
        /// <summary>
        /// Create a web socket connection to the hub
        /// </summary>
        public void ConnectToWebSocket()
        {
            if (string.IsNullOrEmpty(_ipAddress))
            {
                Log.LogError("HubToApiCommunication", "ConnectToWebSocket", "Please enter an IP address");
                return;
            }
            Log.LogInfo("HubToApiCommunication", "ConnectToWebSocket", "{0} - Attempting to connect to Hub API", parentHub.HubId);

            // A fresh client is created on each call, replacing the previous instance, and the
            // three callbacks set below drive everything that happens after the connect starts.
            client = new WebSocketClient();
            client.URL = "wss://" + _ipAddress;
            client.Port = 4243;
            client.VerifyServerCertificate = false;
            client.SSL = true;
            client.ReceiveCallBack = OnWebSocketReceive;
            client.ConnectionCallBack = OnWebSocketConnect;
            client.DisconnectCallBack = OnWebSocketDisconnect;
            // ConnectAsync returns at once; the final outcome arrives later through
            // OnWebSocketConnect, which overwrites this value.
            _connectionStatus = client.ConnectAsync();
        }

        /// <summary>
        /// Runs when a connect attempt finishes. On success it issues the first ReceiveAsync,
        /// without which no reply reaches OnWebSocketReceive, then reports success and asks the
        /// parent hub to poll through this instance. On failure it only asks the parent hub to
        /// refresh and returns the error code.
        /// </summary>
        int OnWebSocketConnect(WebSocketClient.WEBSOCKET_RESULT_CODES errorCode)
        {
            _connectionStatus = errorCode;
            Log.LogInfo("HubToApiCommunication", "ConnectToWebSocket", "{0} - Connection Results: {1}", parentHub.HubId, errorCode);
            if (client.Connected)
            {
                client.ReceiveAsync();
                parentHub.OnInitialiseSuccess();
                parentHub.OnPollTimer(this);
                return 0;
            }
            parentHub.OnUpdatedData();
            return (int)errorCode;
        }

        /// <summary>
        /// Handles one received frame. Null data or a zero length is treated as a failed read: the
        /// link is closed and no further receive is requested.
        /// </summary>
        int OnWebSocketReceive(byte[] data, uint length, WebSocketClient.WEBSOCKET_PACKET_TYPES pType, WebSocketClient.WEBSOCKET_RESULT_CODES errorCode)
        {
            if (data == null)
            {
                Log.LogError("HubToApiCommunication", "OnWebSocketReceive", "Null data received");
                this.client.DisconnectAsync(this);
                return (int)errorCode;
            }
            if (length == 0)
            {
                Log.LogError("HubToApiCommunication", "OnWebSocketReceive", "Web socket error code: {0}", errorCode);
                this.client.DisconnectAsync(this);
                Log.LogError("HubToApiCommunication", "OnWebSocketReceive", "Web client disconnected");
                return (int)errorCode;
            }
            // Only the first length bytes are decoded, since the buffer may be longer than the
            // message.
            var receivedData = Encoding.UTF8.GetString(data, 0, (int)length);
            var response = DeserialiseData(receivedData);
            // Only a system data update makes the parent hub refresh; other outcomes are just
            // displayed.
            if (response == "Hub data updated")
            {
                parentHub.OnUpdatedData();
            }

            // The text is dropped if nothing has been sent yet.
            if (latestSender != null)
            {
                latestSender.LatestMessageDisplay.Invoke(response);
            }
            // Each receive handles one frame, so the next read must be requested here to keep
            // listening.
            this.client.ReceiveAsync();
            return 0;
        }

        /// <summary>
        /// Records the reason code and lets the parent hub refresh its view; no reconnect is
        /// attempted here.
        /// </summary>
        int OnWebSocketDisconnect(WebSocketClient.WEBSOCKET_RESULT_CODES errorCode, object userData)
        {
            Log.LogError("HubToApiCommunication", "OnWebSocketDisconnect", "{0} - WebSocket Disconnected", parentHub.HubId);
            _connectionStatus = errorCode;
            parentHub.OnUpdatedData();
            return (int)errorCode;
        }
        /// <summary>
        /// Create the json request for the send web command
        /// </summary>
        /// <param name="command">Name of the command</param>
        /// <param name="args">Value of the command, including the devices it applies to</param>
        string createMessageContent(string command, string args)
        {
            // Braces are doubled to escape them in string.Format. For command X and args [1] the
            // result is {"token":"<token>","COMMANDS":[{"COMMAND":"{'X':[1]}","COMMANDID":1}]};
            // args is inserted verbatim, so it must already be valid text for that spot.
            string messageContent = string.Format("{{\"token\":\"{0}\",\"COMMANDS\":[{{\"COMMAND\":\"{{'{1}':{2}}}\",\"COMMANDID\":1}}]}}", _apiKey, command, args);

            // The whole command JSON becomes the envelope's Message string, so serialising the
            // envelope escapes that JSON as a string value.
            CommandSend request = new CommandSend
            {
                MessageType = "hm_get_command_queue",
                Message = messageContent
            };

            return JsonConvert.SerializeObject(request);
        }
        /// <summary>
        /// Send a web command to a device on the hub
        /// </summary>
        /// <param name="command">Name of the command</param>
        /// <param name="args">Value of the command, including the devices it applies to</param>
        /// <param name="latestSender">The latest device sending a web command</param>
        public string SendWebCommand(string command, string args, AHeatmiserBaseDevice latestSender)
        {
            // The sender is recorded before the licence and connection checks, so even a refused
            // command changes where later replies are shown.
            this.latestSender = latestSender;
            if (!HubRegistry.IsLicensed())
            {
                Log.LogError("HubToApiCommunication", "SendWebCommand", "{0} - Cannot execute command - Licence has expired", parentHub.HubId);
                return "Cannot execute command - Licence has expired";
            }
            // After a reconnect attempt the command goes ahead only if _connectionStatus then
            // reads success.
            if (!client.Connected)
            {
                ConnectToWebSocket();
                if (_connectionStatus != WebSocketClient.WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_SUCCESS)
                {
                    Log.LogError("HubToApiCommunication", "SendWebCommand", "{0} - Cannot execute command - Cannot connect to Hub API", parentHub.HubId);
                    return "Cannot execute command - No connection to the hub";
                }
            }
            var messageToSend = createMessageContent(command, args);

            try
            {
                // The lock keeps this send from overlapping another send or a cached data swap,
                // and finally releases it on both the success and the exception path.
                locker.Enter();
                const WebSocketClient.WEBSOCKET_PACKET_TYPES type = WebSocketClient.WEBSOCKET_PACKET_TYPES.LWS_WS_OPCODE_07__TEXT_FRAME;
                var byteMessage = Encoding.UTF8.GetBytes(messageToSend);
                uint length = (uint)byteMessage.Length;
                client.Send(byteMessage, length, type, WebSocketClient.WEBSOCKET_PACKET_SEGMENT_CONTROL.WEBSOCKET_CLIENT_PACKET_END);
            }
            catch (Exception ex)
            {
                Log.LogError("HubToApiCommunication", "SendWebCommand", "{0} - Exception when sending: " + ex, parentHub.HubId);
                return "Failed to send command";
            }
            finally
            {
                locker.Leave();
            }
            // This only confirms the frame was handed to the client; the hub's answer arrives
            // later through OnWebSocketReceive.
            return "Command sent to API";
        }

        /// <summary>
        /// Take the received data via web sockets and convert it into internal readable code
        /// </summary>
        /// <param name="receivedJson">Data to be deserialised</param>
        string DeserialiseData(string receivedJson)
        {
            CommandResponse data;
            try
            {
                // The reply is first read as an envelope whose Response is itself JSON text; that
                // text is then searched for keywords, not parsed, to choose a branch.
                data = JsonConvert.DeserializeObject<CommandResponse>(receivedJson);
            }
            catch (Exception ex)
            {
                Log.LogError("HubToApiCommunication", "DeserialiseData", "{0} - Error deserialising json response: {1}", parentHub.HubId, ex.Message);
                return "Failed to process response";
            }


            if (data.Response == null)
            {
                Log.LogError("HubToApiCommunication", "DeserialiseData", "Null data deserialised");
                return "Null data during deserialisation";
            }

            // Branch order matters: a Response containing result or error anywhere is treated as a
            // command outcome before the other keywords are checked.
            if (data.Response.Contains("result") || data.Response.Contains("error"))
            {

                try
                {
                        var commandResult = JsonConvert.DeserializeObject<CommandResponseResult>(data.Response);
                        // A non-null Result is returned as is; otherwise the Error text is
                        // returned, with any error mentioning valid device turned into a
                        // device-offline message.
                        if (commandResult.Result != null)
                        {
                            return commandResult.Result;
                        }
                        else
                        {
                            if (commandResult.Error.Contains("valid device"))
                            {
                                return "Device offline - Command failed";
                            }
                            else
                            {
                                return commandResult.Error;
                            }
                        }
                }
                catch (Exception ex)
                {
                    Log.LogError("HubToApiCommunication", "DeserialiseData", "{0} - Error deserialising Command Response: {1}", parentHub.HubId, ex.Message);
                    return "Error deserialising";
                }
                
            }
            else if (data.Response.Contains("HUB_VERSION"))
            {
                try
                {
                    locker.Enter();
                    // The old object is replaced only if deserialising succeeds, and finally
                    // releases the lock on every path.
                    systemData = JsonConvert.DeserializeObject<HubSystemData>(data.Response);
                }
                catch (Exception ex)
                {
                    Log.LogError("HubToApiCommunication", "DeserialiseData", "{0} - Error deserialising Hub Data: {1}", parentHub.HubId, ex.Message);
                    return "Error deserialising";
                }
                finally
                {
                    locker.Leave();
                }

                return "Hub data updated";
            }
            else if (data.Response.Contains("FROST_TEMP"))
            {
                JObject root;
                try
                {
                    locker.Enter();
                    root = JObject.Parse(data.Response);
                    Dictionary<string, EngineersData> retrievedEngineerData = new Dictionary<string, EngineersData>();
                    // Each top-level property is one device keyed by its name; one bad entry
                    // throws, skips the swap below and leaves the previous dictionary in place.
                    foreach (var device in root)
                    {
                        var dev = JsonConvert.DeserializeObject<EngineersData>(device.Value.ToString());
                        retrievedEngineerData.Add(device.Key, dev);
                    }
                    engineerData = retrievedEngineerData;
                    return "Updated Engineers Data";
                }
                catch (Exception ex)
                {
                    Log.LogError("HubToApiCommunication", "DeserialiseData", "{0} - Error deserialising engineer data: {1}", parentHub.HubId, ex.Message);
                    return "Error";
                }
                finally
                {
                    locker.Leave();
                }
            }
            else
            {
                try
                {
                    locker.Enter();
                    // A Response matching none of the earlier keywords is read as live status.
                    liveData = JsonConvert.DeserializeObject<LiveData>(data.Response);
                }
                catch (Exception ex)
                {
                    Log.LogError("HubToApiCommunication", "DeserialseData", "{0} - Error deserialising Livedata: {1}", parentHub.HubId, ex.Message);
                    return "Error deserialising";
                }
                finally
                {
                    locker.Leave();
                }

                return "Data updated";
            } 
        }

        /// <summary>
        /// Dispose of web socket connection
        /// </summary>
        public void Dispose()
        {
            // The client is disconnected and disposed before being cleared, so
            // BoolConnectionStatus reports false afterwards; the lock is disposed and cleared as
            // well.
            if (client != null)
            {
                client.Disconnect();
                client.Dispose();
                client = null;
            }
            if (locker != null)
            {
                locker.Dispose();
                locker = null;
            }
            
        }
    }
}
