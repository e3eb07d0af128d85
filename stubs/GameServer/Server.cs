// Stand-in for the game server and the sign-in server. TCP: each frame is a 4-byte big-endian
// length N, then a 4-byte big-endian id ((package << 16) | sub) and N - 4 bytes of protobuf body;
// a request gets the replies given in Replies or in <repliesDir>/<package>-<sub>.json (read at each
// request), else its own id with an empty body. In a reply file a value "$N" stands for the
// request's field number N, and an entry with "when": {"N": [values]} is sent only when the
// request's field N (N.M: field M of the message in field N) holds one of them (a number, or a
// string for a text field), so a reply answers what was asked; an entry with no "type" has an
// empty body (a message the game reads nothing of). Push(file) sends the entries of
// <repliesDir>/push/<file> to every client, as the server does of its own accord.
// HTTP: any method on /path answers <repliesDir>/http/<path>.json (or Http[path]) with 200, else 404.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public class Server : IDisposable
    {
        public int GamePort { get; private set; }
        public int HttpPort { get; private set; }
        public string RepliesDir { get; }
        // Given in code, these win over files. Key: the request's (package, sub); each entry is
        // the id to send under and a protobuf-net message (null: empty body). Empty list: no reply.
        public readonly ConcurrentDictionary<(int Package, int Sub), List<(int Id, object Message)>> Replies = new();
        // Key: the path without the leading slash, as in replies/http/<path>.json.
        public readonly ConcurrentDictionary<string, string> Http = new();
        // Every request frame received, in order of arrival.
        public readonly ConcurrentQueue<(int Id, byte[] Body)> Received = new();

        TcpListener tcp;
        HttpListener http;
        readonly List<TcpClient> clients = new();

        public Server(int gamePort = 0, int httpPort = 0, string repliesDir = null)
        {
            GamePort = gamePort;
            HttpPort = httpPort;
            RepliesDir = Path.GetFullPath(repliesDir ?? DefaultReplies());
        }

        public static int Id(int package, int sub) { return (package << 16) | sub; }

        public void Start()
        {
            tcp = new TcpListener(IPAddress.Loopback, GamePort);
            tcp.Start();
            GamePort = ((IPEndPoint)tcp.LocalEndpoint).Port;
            // The server list names this server's own game port.
            var list = Path.Combine(RepliesDir, "http", "obsidian", "GetPartitionListByToken.json");
            if (File.Exists(list))
            {
                Http["obsidian/GetPartitionListByToken"] = File.ReadAllText(list).Replace("127.0.0.1:18090", "127.0.0.1:" + GamePort);
            }
            if (HttpPort == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                HttpPort = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + HttpPort + "/");
            http.Start();
            var listener = tcp;
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            new Thread(() => Answer(http)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            tcp?.Stop();
            http?.Close();
            lock (clients) { foreach (var c in clients) c.Close(); clients.Clear(); }
        }

        public void Dispose() { Stop(); }

        void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (clients) clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                var stream = client.GetStream();
                var head = new byte[4];
                while (true)
                {
                    stream.ReadExactly(head);
                    var frame = new byte[ReadInt(head, 0)];
                    stream.ReadExactly(frame);
                    int id = ReadInt(frame, 0);
                    Received.Enqueue((id, frame[4..]));
                    int package = id >> 16, sub = id & 0xFFFF;
                    Console.WriteLine("request " + package + "-" + sub);
                    foreach (var (replyId, body) in RepliesFor(package, sub, frame[4..])) Send(stream, replyId, body);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally
            {
                lock (clients) clients.Remove(client);
                client.Close();
            }
        }

        // A message the server sends of its own accord (a payment's result), to every client.
        public void Push(int id, object message)
        {
            lock (clients) foreach (var c in clients) Send(c.GetStream(), id, Serialize(message));
        }

        static void Send(NetworkStream stream, int id, byte[] body)
        {
            var output = new byte[8 + body.Length];
            WriteInt(output, 0, 4 + body.Length);
            WriteInt(output, 4, id);
            body.CopyTo(output, 8);
            lock (stream) stream.Write(output);
        }

        // The messages of <repliesDir>/push/<file> (in the replies' format), sent to every client;
        // how many were sent.
        public int Push(string file)
        {
            var messages = FromFile(Path.Combine(RepliesDir, "push", file), new Dictionary<int, object>());
            lock (clients) foreach (var c in clients) foreach (var (id, body) in messages) Send(c.GetStream(), id, body);
            return messages.Count;
        }

        List<(int, byte[])> RepliesFor(int package, int sub, byte[] request)
        {
            var list = new List<(int, byte[])>();
            var file = Path.Combine(RepliesDir, package + "-" + sub + ".json");
            if (Replies.TryGetValue((package, sub), out var given))
            {
                foreach (var (id, message) in given) list.Add((id, Serialize(message)));
            }
            else if (File.Exists(file)) list.AddRange(FromFile(file, Fields(request)));
            else list.Add((Id(package, sub), new byte[0]));
            return list;
        }

        static List<(int, byte[])> FromFile(string file, Dictionary<int, object> request)
        {
            var list = new List<(int, byte[])>();
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            foreach (var entry in doc.RootElement.EnumerateArray())
            {
                if (entry.TryGetProperty("when", out var when) && !when.EnumerateObject().All(f =>
                    f.Value.EnumerateArray().Any(v => Asked(request, f.Name) switch
                    {
                        byte[] text => v.ValueKind == JsonValueKind.String && Encoding.UTF8.GetString(text) == v.GetString(),
                        var asked => v.ValueKind == JsonValueKind.Number && (asked as long? ?? 0L) == v.GetInt64(),
                    })))
                    continue;
                var ids = entry.GetProperty("id");
                var type = entry.TryGetProperty("type", out var name) ? FindType(name.GetString()) : null;
                var message = type == null ? null : entry.TryGetProperty("body", out var body) ? Fill(type, body, request) : Activator.CreateInstance(type);
                list.Add((Id(ids[0].GetInt32(), ids[1].GetInt32()), Serialize(message)));
            }
            return list;
        }

        // The request's fields by number, as the wire holds them: varints as long, length-delimited
        // fields as bytes (the first of a repeated field).
        static Dictionary<int, object> Fields(byte[] body)
        {
            var fields = new Dictionary<int, object>();
            for (int at = 0; at < body.Length;)
            {
                long key = Varint(body, ref at);
                object value;
                switch (key & 7)
                {
                    case 0: value = Varint(body, ref at); break;
                    case 1: value = BitConverter.ToInt64(body, at); at += 8; break;
                    case 5: value = (long)BitConverter.ToInt32(body, at); at += 4; break;
                    default:
                        int length = (int)Varint(body, ref at);
                        value = body[at..(at + length)];
                        at += length;
                        break;
                }
                fields.TryAdd((int)(key >> 3), value);
            }
            return fields;
        }

        // The request's field at path "N" or "N.M" (field M of the message in field N), null when left off.
        static object Asked(Dictionary<int, object> request, string path)
        {
            object value = null;
            foreach (string number in path.Split('.'))
            {
                if (value != null) request = Fields((byte[])value);
                if (!request.TryGetValue(int.Parse(number), out value)) return null;
            }
            return value;
        }

        static long Varint(byte[] b, ref int at)
        {
            long value = 0;
            for (int shift = 0; ; shift += 7)
            {
                byte next = b[at++];
                value |= (long)(next & 0x7F) << shift;
                if (next < 0x80) return value;
            }
        }

        static byte[] Serialize(object message)
        {
            if (message == null) return new byte[0];
            var stream = new MemoryStream();
            ProtoBuf.Serializer.NonGeneric.Serialize(stream, message);
            return stream.ToArray();
        }

        static Type FindType(string name)
        {
            return typeof(pve.GetSamsaraResponse).Assembly.GetType(name)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException("no message type " + name);
        }

        // Makes a value of the type from JSON: messages by property name, lists, enums by name or
        // number, numbers, bool, string, byte[] from base64; "$N" is the request's field N (its
        // default when the request left it off).
        static object Fill(Type type, JsonElement json, Dictionary<int, object> request)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (json.ValueKind == JsonValueKind.Null) return null;
            if (json.ValueKind == JsonValueKind.String && json.GetString() is string s && s.Length > 1 && s[0] == '$' && s[1..].All(char.IsDigit))
            {
                request.TryGetValue(int.Parse(s[1..]), out var asked);
                if (asked is byte[] bytes) return type == typeof(string) ? Encoding.UTF8.GetString(bytes) : bytes;
                long number = asked is long n ? n : 0;
                return type == typeof(string) ? number.ToString() : type.IsEnum ? Enum.ToObject(type, number) : Convert.ChangeType(number, type);
            }
            if (type == typeof(string)) return json.GetString();
            if (type == typeof(byte[])) return json.GetBytesFromBase64();
            if (type == typeof(bool)) return json.GetBoolean();
            if (type.IsEnum)
                return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : Enum.ToObject(type, json.GetInt64());
            if (type.IsPrimitive) return Convert.ChangeType(json.GetDecimal(), type);
            if (typeof(IList).IsAssignableFrom(type))
            {
                var list = (IList)Activator.CreateInstance(type);
                FillList(list, json, request);
                return list;
            }
            var message = Activator.CreateInstance(type);
            foreach (var field in json.EnumerateObject())
            {
                var property = type.GetProperty(field.Name) ?? throw new InvalidOperationException(type.FullName + " has no " + field.Name);
                if (!property.CanWrite && property.GetValue(message) is IList list) FillList(list, field.Value, request);
                else property.SetValue(message, Fill(property.PropertyType, field.Value, request));
            }
            return message;
        }

        static void FillList(IList list, JsonElement json, Dictionary<int, object> request)
        {
            var item = list.GetType().GetGenericArguments()[0];
            foreach (var element in json.EnumerateArray()) list.Add(Fill(item, element, request));
        }

        void Answer(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    context.Request.InputStream.CopyTo(Stream.Null);
                    var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
                    var file = Path.Combine(RepliesDir, "http", path + ".json");
                    var text = Http.TryGetValue(path, out var given) ? given : File.Exists(file) ? File.ReadAllText(file) : null;
                    Console.WriteLine("http " + context.Request.HttpMethod + " /" + path + (text == null ? " 404" : ""));
                    var bytes = Encoding.UTF8.GetBytes(text ?? "");
                    var response = context.Response;
                    response.StatusCode = text == null ? 404 : 200;
                    response.ContentType = "application/json";
                    response.ContentLength64 = bytes.Length;
                    response.OutputStream.Write(bytes);
                    response.Close();
                }
                catch (Exception e) { Console.Error.WriteLine(e); }
            }
        }

        static int ReadInt(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }

        static void WriteInt(byte[] b, int at, int value)
        {
            b[at] = (byte)(value >> 24); b[at + 1] = (byte)(value >> 16); b[at + 2] = (byte)(value >> 8); b[at + 3] = (byte)value;
        }

        // stubs/GameServer/replies, found from the current directory or the program's folder upward.
        static string DefaultReplies()
        {
            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                    foreach (var candidate in new[] { Path.Combine(dir.FullName, "stubs", "GameServer", "replies"), Path.Combine(dir.FullName, "replies") })
                        if (Directory.Exists(candidate) && File.Exists(Path.Combine(candidate, "..", "GameServer.csproj")))
                            return candidate;
            return "replies";
        }
    }
}
