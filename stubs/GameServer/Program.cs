// Stand-in for the game server: not the real server. It listens on 127.0.0.1, prints each request
// the client sends and answers from a script file: for a request type name, the messages to send
// back. Usage: GameServer <port> <script.json>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using Destiny.Framework;

public class GameServer
{
    static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };

    readonly Dictionary<string, List<JsonElement>> script;
    readonly TcpListener listener;

    /// <summary>The requests seen, as "Name var var...", in arrival order.</summary>
    public readonly List<string> Seen = new List<string>();

    public GameServer(int port, string scriptJson)
    {
        script = JsonSerializer.Deserialize<Dictionary<string, List<JsonElement>>>(scriptJson);
        listener = new TcpListener(IPAddress.Loopback, port);
    }

    public int Port
    {
        get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    public static void Main(string[] args)
    {
        GameServer server = new GameServer(int.Parse(args[0]), File.ReadAllText(args[1]));
        server.Start();
        Console.WriteLine("game server stand-in on 127.0.0.1:" + server.Port);
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Stop();
    }

    void Serve(TcpClient client)
    {
        using (client)
        {
            NetworkStream stream = client.GetStream();
            byte[] header = new byte[8];
            try
            {
                while (true)
                {
                    stream.ReadExactly(header, 0, 8);
                    int length = EncryptHelper.GetBigEndianInt(header, 0);
                    int ticket = EncryptHelper.GetBigEndianInt(header, 4);
                    byte[] body = new byte[length - 8];
                    stream.ReadExactly(body, 0, body.Length);
                    Answer(stream, SerializationHelper.Deserialize<RequestData>(body), ticket);
                }
            }
            catch (Exception e) when (e is EndOfStreamException || e is IOException)
            {
                Console.WriteLine("client left");
            }
        }
    }

    void Answer(Stream stream, RequestData request, int ticket)
    {
        string name = Enum.IsDefined(typeof(GameRequestType), request.Type) ? ((GameRequestType)request.Type).ToString() : request.Type.ToString();
        string line = string.Join(" ", new[] { name }.Concat(request.VarTable));
        lock (Seen)
        {
            Seen.Add(line);
        }
        Console.WriteLine("request " + line + (request.ObjectTable.Count > 0 ? " (+" + request.ObjectTable.Count + " objects)" : ""));
        List<JsonElement> replies;
        if (!script.TryGetValue(name, out replies))
        {
            return;
        }
        foreach (JsonElement reply in replies)
        {
            Message msg = ToMessage(reply, ticket);
            byte[] data = SerializationHelper.Serialize(msg);
            byte[] frame = EncryptHelper.GetBigEndianBytes(data.Length + 4).Concat(new byte[4]).Concat(data).ToArray();
            stream.Write(frame, 0, frame.Length);
            Console.WriteLine("  reply " + (GameLogType)msg.Type);
        }
    }

    /// <summary>
    /// {"Type": GameLogType name, "Int": [...], "Str": [...], "Dbl": [...], "Bool": [...],
    /// "Dat": [...], "Obj": [{"Type": game type name or List&lt;name&gt;, "Json": value}]}
    /// </summary>
    static Message ToMessage(JsonElement reply, int ticket)
    {
        Message msg = new Message((GameLogType)Enum.Parse(typeof(GameLogType), reply.GetProperty("Type").GetString()), ticket);
        JsonElement e;
        if (reply.TryGetProperty("Int", out e))
            msg.Int = e.Deserialize<List<int>>();
        if (reply.TryGetProperty("Str", out e))
            msg.Str = e.Deserialize<List<string>>();
        if (reply.TryGetProperty("Dbl", out e))
            msg.Dbl = e.Deserialize<List<double>>();
        if (reply.TryGetProperty("Bool", out e))
            msg.Bool = e.Deserialize<List<bool>>();
        if (reply.TryGetProperty("Dat", out e))
            msg.Dat = e.Deserialize<List<DateTime>>();
        if (reply.TryGetProperty("Obj", out e))
        {
            foreach (JsonElement obj in e.EnumerateArray())
            {
                Type type = GameType(obj.GetProperty("Type").GetString());
                msg.Obj.Add(SerializationHelper.Serialize(obj.GetProperty("Json").Deserialize(type, jsonOptions)));
            }
        }
        return msg;
    }

    static Type GameType(string name)
    {
        if (name.StartsWith("List<"))
            return typeof(List<>).MakeGenericType(GameType(name.Substring(5, name.Length - 6)));
        Type known = Type.GetType("System." + name);
        return known ?? typeof(Message).Assembly.GetTypes().First(t => t.Name == name || t.FullName == name);
    }
}
