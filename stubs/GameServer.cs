// Stand-in for the game's server: a small TCP server on loopback, one line per message,
// "<event> <json>". It answers get_token, validate_token, update_player and update_name from what
// it keeps in memory, and Send puts any message to its clients, which is how the messages that
// only the server starts reach the game. Its port is a setting (0 takes a free one).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading;

namespace Server
{
    public class GameServer
    {
        readonly TcpListener listener;
        readonly List<StreamWriter> clients = new List<StreamWriter>();
        readonly Dictionary<string, string> tokenToCode = new Dictionary<string, string>();
        readonly Dictionary<string, JsonNode> players = new Dictionary<string, JsonNode>();
        int lastCode = 1000;

        public GameServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get; }

        /// <summary>Sends a message to every client.</summary>
        public void Send(string eventName, string json)
        {
            lock (clients)
            {
                clients.ForEach(c => Write(c, eventName, json));
            }
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                clients.ForEach(c => c.BaseStream.Close());
            }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // Stopped.
            }
        }

        void Serve(TcpClient client)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream);
            var writer = new StreamWriter(stream) { AutoFlush = true };
            lock (clients)
            {
                clients.Add(writer);
            }
            string code = null;
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Console.WriteLine("server <- " + line);
                    int space = line.IndexOf(' ');
                    string eventName = space < 0 ? line : line.Substring(0, space);
                    JsonNode data = JsonNode.Parse(space < 0 ? "{}" : line.Substring(space + 1));
                    lock (players)
                    {
                        code = Answer(writer, eventName, data, code);
                    }
                }
            }
            catch (System.Text.Json.JsonException e)
            {
                Console.WriteLine("server: " + e.Message);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // The connection is closed.
            }
            lock (clients)
            {
                clients.Remove(writer);
            }
        }

        /// <summary>Answers one message; returns the code of the player on this connection.</summary>
        string Answer(StreamWriter writer, string eventName, JsonNode data, string code)
        {
            switch (eventName)
            {
                case "get_token":
                    string token = Guid.NewGuid().ToString("N");
                    code = (++lastCode).ToString();
                    tokenToCode[token] = code;
                    Reply(writer, eventName, new JsonObject { ["status"] = 0, ["token"] = token, ["code"] = code });
                    break;
                case "validate_token":
                    bool known = tokenToCode.TryGetValue((string)data["token"] ?? string.Empty, out var tokenCode);
                    code = known ? tokenCode : code;
                    Reply(writer, eventName, new JsonObject { ["status"] = known ? 0 : 2 });
                    break;
                case "update_player":
                    var player = data["player"] ?? new JsonObject();
                    code = (string)player["code"] ?? code ?? string.Empty;
                    players[code] = player.DeepClone();
                    Reply(writer, eventName, new JsonObject { ["status"] = 0, ["player"] = Identity(players[code]) });
                    break;
                case "update_name":
                    if (code != null && players.TryGetValue(code, out var kept))
                    {
                        kept["name"] = (string)data["name"];
                    }
                    Reply(writer, eventName, new JsonObject { ["status"] = 0, ["name"] = (string)data["name"] });
                    break;
                default:
                    Console.WriteLine("server: no answer to " + eventName);
                    break;
            }
            return code;
        }

        static JsonObject Identity(JsonNode player)
        {
            return new JsonObject { ["code"] = (string)player["code"], ["name"] = (string)player["name"], ["country"] = (string)player["country"] };
        }

        void Reply(StreamWriter writer, string eventName, JsonObject message)
        {
            lock (clients)
            {
                Write(writer, eventName, message.ToJsonString());
            }
        }

        static void Write(StreamWriter writer, string eventName, string json)
        {
            Console.WriteLine("server -> " + eventName + " " + json);
            writer.WriteLine(eventName + " " + json);
        }
    }
}
