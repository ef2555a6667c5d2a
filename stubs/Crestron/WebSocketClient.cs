// Stand-in for the Crestron processor API (Crestron.SimplSharp.CrestronWebSocketClient): a working
// websocket client over System.Net.WebSockets.ClientWebSocket, with the members the project calls.
using System;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

namespace Crestron.SimplSharp.CrestronWebSocketClient
{
    public class WebSocketClient : IDisposable
    {
        public enum WEBSOCKET_RESULT_CODES
        {
            WEBSOCKET_CLIENT_SUCCESS = 0,
            WEBSOCKET_CLIENT_PENDING = 1,
            WEBSOCKET_CLIENT_ERROR = 2,
            WEBSOCKET_CLIENT_SOCKET_CLOSED = 3,
        }

        public enum WEBSOCKET_PACKET_TYPES
        {
            LWS_WS_OPCODE_07__TEXT_FRAME = 1,
            LWS_WS_OPCODE_07__BINARY_FRAME = 2,
        }

        public enum WEBSOCKET_PACKET_SEGMENT_CONTROL
        {
            WEBSOCKET_CLIENT_PACKET_END = 0,
        }

        private ClientWebSocket _socket;
        private volatile bool _closing;

        public string URL { get; set; }
        public int Port { get; set; }
        public bool SSL { get; set; }
        public bool VerifyServerCertificate { get; set; }

        public Func<WEBSOCKET_RESULT_CODES, int> ConnectionCallBack { get; set; }
        public Func<byte[], uint, WEBSOCKET_PACKET_TYPES, WEBSOCKET_RESULT_CODES, int> ReceiveCallBack { get; set; }
        public Func<WEBSOCKET_RESULT_CODES, object, int> DisconnectCallBack { get; set; }

        public bool Connected
        {
            get { return _socket != null && _socket.State == WebSocketState.Open; }
        }

        /// <summary>
        /// Starts connecting to URL on Port and returns at once; ConnectionCallBack gets the result.
        /// </summary>
        public WEBSOCKET_RESULT_CODES ConnectAsync()
        {
            _closing = false;
            _socket = new ClientWebSocket();
            if (!VerifyServerCertificate)
            {
                _socket.Options.RemoteCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            }

            var builder = new UriBuilder(URL) { Port = Port, Scheme = SSL ? "wss" : "ws" };
            var socket = _socket;
            Task.Run(async () =>
            {
                var result = WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_SUCCESS;
                try
                {
                    using (var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10)))
                    {
                        await socket.ConnectAsync(builder.Uri, timeout.Token);
                    }
                }
                catch (Exception)
                {
                    result = WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_ERROR;
                }

                ConnectionCallBack?.Invoke(result);
            });
            return WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_PENDING;
        }

        /// <summary>
        /// Waits for one whole message and hands it to ReceiveCallBack; a closed connection calls
        /// DisconnectCallBack instead.
        /// </summary>
        public WEBSOCKET_RESULT_CODES ReceiveAsync()
        {
            var socket = _socket;
            if (socket == null)
            {
                return WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_SOCKET_CLOSED;
            }

            Task.Run(async () =>
            {
                var message = new MemoryStream();
                var buffer = new byte[8192];
                WebSocketReceiveResult received;
                try
                {
                    do
                    {
                        received = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                        if (received.MessageType == WebSocketMessageType.Close)
                        {
                            throw new WebSocketException("Closed by the server");
                        }

                        message.Write(buffer, 0, received.Count);
                    } while (!received.EndOfMessage);
                }
                catch (Exception)
                {
                    if (!_closing)
                    {
                        DisconnectCallBack?.Invoke(WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_SOCKET_CLOSED, null);
                    }

                    return;
                }

                var type = received.MessageType == WebSocketMessageType.Text
                    ? WEBSOCKET_PACKET_TYPES.LWS_WS_OPCODE_07__TEXT_FRAME
                    : WEBSOCKET_PACKET_TYPES.LWS_WS_OPCODE_07__BINARY_FRAME;
                ReceiveCallBack?.Invoke(message.ToArray(), (uint)message.Length, type, WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_SUCCESS);
            });
            return WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_PENDING;
        }

        public WEBSOCKET_RESULT_CODES Send(byte[] data, uint length, WEBSOCKET_PACKET_TYPES packetType,
            WEBSOCKET_PACKET_SEGMENT_CONTROL segmentControl)
        {
            if (!Connected)
            {
                return WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_SOCKET_CLOSED;
            }

            var type = packetType == WEBSOCKET_PACKET_TYPES.LWS_WS_OPCODE_07__TEXT_FRAME
                ? WebSocketMessageType.Text
                : WebSocketMessageType.Binary;
            _socket.SendAsync(new ArraySegment<byte>(data, 0, (int)length), type,
                segmentControl == WEBSOCKET_PACKET_SEGMENT_CONTROL.WEBSOCKET_CLIENT_PACKET_END, CancellationToken.None)
                .GetAwaiter().GetResult();
            return WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_SUCCESS;
        }

        /// <summary>Closes the connection, then calls DisconnectCallBack with userData.</summary>
        public WEBSOCKET_RESULT_CODES DisconnectAsync(object userData)
        {
            Task.Run(() =>
            {
                Disconnect();
                DisconnectCallBack?.Invoke(WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_SUCCESS, userData);
            });
            return WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_PENDING;
        }

        /// <summary>Closes the connection without calling DisconnectCallBack.</summary>
        public WEBSOCKET_RESULT_CODES Disconnect()
        {
            _closing = true;
            var socket = _socket;
            if (socket != null && socket.State == WebSocketState.Open)
            {
                try
                {
                    using (var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(2)))
                    {
                        socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, timeout.Token)
                            .GetAwaiter().GetResult();
                    }
                }
                catch (Exception)
                {
                    socket.Abort();
                }
            }

            return WEBSOCKET_RESULT_CODES.WEBSOCKET_CLIENT_SUCCESS;
        }

        public void Dispose()
        {
            _closing = true;
            if (_socket != null)
            {
                _socket.Dispose();
            }
        }
    }
}
