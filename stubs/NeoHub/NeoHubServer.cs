// Stand-in for the neoHub device: a websocket server with TLS on <address>:4243 (the port the
// driver fixes) that answers the hub API's command queue from a JSON data file. It does not apply
// commands to its data: GET_LIVE_DATA, GET_ENGINEERS and GET_SYSTEM answer with that part of the
// file, any other command with a result naming it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace NeoHub
{
    public class NeoHubServer : IDisposable
    {
        public const int Port = 4243;
        private const string DeviceId = "neohub-stand-in";

        private readonly string _token;
        private readonly JsonObject _data;
        private readonly TcpListener _listener;
        private readonly X509Certificate2 _certificate;
        private readonly List<string> _received = new List<string>();

        public NeoHubServer(string address, string token, string dataFile)
        {
            _token = token;
            _data = JsonNode.Parse(File.ReadAllText(dataFile)).AsObject();
            _certificate = CreateCertificate(address);
            _listener = new TcpListener(IPAddress.Parse(address), Port);
            _listener.Start();
            Task.Run(AcceptAsync);
        }

        /// <summary>Every command received so far, as "NAME ARGS".</summary>
        public List<string> Received
        {
            get { lock (_received) { return new List<string>(_received); } }
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private static X509Certificate2 CreateCertificate(string address)
        {
            using (var key = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=" + address, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using (var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1)))
                {
                    return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
                }
            }
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }

                _ = Task.Run(() => ServeAsync(client));
            }
        }

        private async Task ServeAsync(TcpClient client)
        {
            using (client)
            using (var tls = new SslStream(client.GetStream()))
            {
                try
                {
                    await tls.AuthenticateAsServerAsync(_certificate);
                    if (!await AcceptUpgradeAsync(tls))
                    {
                        return;
                    }

                    using (var socket = WebSocket.CreateFromStream(tls, new WebSocketCreationOptions { IsServer = true }))
                    {
                        while (true)
                        {
                            var message = await ReceiveAsync(socket);
                            if (message == null)
                            {
                                return;
                            }

                            foreach (var reply in Answer(message))
                            {
                                await socket.SendAsync(Encoding.UTF8.GetBytes(reply), WebSocketMessageType.Text, true, CancellationToken.None);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("neoHub: connection ended: " + ex.Message);
                }
            }
        }

        /// <summary>Reads the HTTP upgrade request and answers it with 101 Switching Protocols.</summary>
        private static async Task<bool> AcceptUpgradeAsync(Stream stream)
        {
            var request = new StringBuilder();
            var buffer = new byte[1];
            while (!request.ToString().EndsWith("\r\n\r\n"))
            {
                if (await stream.ReadAsync(buffer, 0, 1) == 0)
                {
                    return false;
                }

                request.Append((char)buffer[0]);
            }

            string key = null;
            foreach (var line in request.ToString().Split("\r\n"))
            {
                if (line.StartsWith("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase))
                {
                    key = line.Substring("Sec-WebSocket-Key:".Length).Trim();
                }
            }

            if (key == null)
            {
                return false;
            }

            var accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            var response = "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
                           "Sec-WebSocket-Accept: " + accept + "\r\n\r\n";
            var bytes = Encoding.ASCII.GetBytes(response);
            await stream.WriteAsync(bytes, 0, bytes.Length);
            return true;
        }

        private static async Task<string> ReceiveAsync(WebSocket socket)
        {
            var message = new MemoryStream();
            var buffer = new byte[8192];
            WebSocketReceiveResult result;
            do
            {
                result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    return null;
                }

                message.Write(buffer, 0, result.Count);
            } while (!result.EndOfMessage);

            return Encoding.UTF8.GetString(message.ToArray());
        }

        /// <summary>
        /// One reply for each command of the envelope {"message_type":..,"message":"{\"token\":..,
        /// \"COMMANDS\":[{\"COMMAND\":\"{'NAME':ARGS}\",\"COMMANDID\":n}]}"}.
        /// </summary>
        private IEnumerable<string> Answer(string envelope)
        {
            var message = JsonNode.Parse(JsonNode.Parse(envelope)["message"].GetValue<string>());
            var tokenAccepted = message["token"]?.GetValue<string>() == _token;
            foreach (var entry in message["COMMANDS"].AsArray())
            {
                var command = entry["COMMAND"].GetValue<string>().Trim();
                var inner = command.Substring(1, command.Length - 2);
                var colon = inner.IndexOf(':');
                var name = inner.Substring(0, colon).Trim().Trim('\'');
                var args = inner.Substring(colon + 1);

                Console.WriteLine("neoHub: {0} {1}", name, args);
                lock (_received)
                {
                    _received.Add(name + " " + args);
                }

                string response;
                if (!tokenAccepted)
                {
                    response = new JsonObject { ["error"] = "Invalid token" }.ToJsonString();
                }
                else if (name == "GET_LIVE_DATA" || name == "GET_ENGINEERS" || name == "GET_SYSTEM")
                {
                    response = _data[name].ToJsonString();
                }
                else
                {
                    response = new JsonObject { ["result"] = name + " received" }.ToJsonString();
                }

                yield return new JsonObject
                {
                    ["command_id"] = entry["COMMANDID"].GetValue<int>(),
                    ["device_id"] = DeviceId,
                    ["message_type"] = "hm_set_command_response",
                    ["response"] = response
                }.ToJsonString();
            }
        }
    }
}
