// Stand-in for the game's server, which can't be had. A console program that listens on
// 127.0.0.1:<port> and answers what the client asks of its server (ref/protocol.md):
//   POST /?act=<method>   the call's Return message (src/), gzip(protobuf), serverTime now and ret 0,
//                         built from data/<method>.json where there is one, header-only otherwise;
//                         a data file {"refuse": "<text>"} answers that plain text, which the client
//                         shows as an error; an act with no Return class answers "<act> unknown".
//   GET /lp/<channel>/... the chat long-poll (ChatClient): held open, a heartbeat {"id":-1,...}
//                         every 30 s, and the chat relay: each line req.chat.send sends goes to
//                         the long-polls holding its channel (type 1 World_<serverId>, 2
//                         Union_<serverId>_<unionId>, 3 User_<toId>) as {"id":n,"text":<base64>},
//                         the text being MsgBody's JSON, its sender the user of req.user.load.
//   GET /static/version.txt   the version (data/static/VERSION), then "<name>.data <bytes>" a line
//                         for each folder data/static/<name>/;
//   GET /static/<name>.data   that folder as a zip archive (an AssetBundle for the engine stand-in);
//                         other files under data/static/ as they are.
// Data files are JSON for the Return class's public fields. Before parsing, "$SELF" becomes
// http://127.0.0.1:<port>, "$HOST" 127.0.0.1, "$PORT" and "$NOW" the port and the epoch seconds
// as numbers ("$NOW+3600", "$NOW-600": that many seconds later or earlier), "$CLOCK+<s>" or
// "$CLOCK-<s>" (inside a string) the moment that many seconds from now as the client reads a time
// of day, "x;0;<minutes after today's 0:00>" (TimeUtil.getDateIntFromString, in the player's
// req.user.load timezone), and "$req.<field>" that field of the request's Send message (the body,
// which the client's EncryptData stand-in leaves as it is). Strings left null are sent as "".
// A keyed data file {"$by": "<field>", "<value>": <reply>, ...} holds a reply for each value of
// that request field (e.g. each opponent one may ask for); a value it lacks gets its "*" reply
// where there is one (e.g. a refusal), the header only otherwise.
// A reply in it may itself be keyed by another field (e.g. a tile's x, then its y).
// A player folder, when given, holds the data files of another player (only those that differ);
// a call's file is looked for there first, then in the folders it sits in (a player folder inside
// another holds only what differs from that one), then in the data folder.
// Usage: GameServer <port> [dataFolder [playerFolder]]   (dataFolder defaults to data/ beside the program)
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

public static class GameServer
{
    static string dataDir;
    static string playerDir;
    static int port;
    static readonly Dictionary<string, byte[]> bundles = new Dictionary<string, byte[]>();
    static string versionText;
    static readonly JsonDocumentOptions lenient = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
    static readonly JsonSerializerOptions json = new JsonSerializerOptions
    {
        IncludeFields = true,
        ReadCommentHandling = JsonCommentHandling.Skip,
        AllowTrailingCommas = true,
        UnmappedMemberHandling = System.Text.Json.Serialization.JsonUnmappedMemberHandling.Disallow,
    };

    public static int Main(string[] args)
    {
        if (args.Length < 1 || !int.TryParse(args[0], out port))
        {
            Console.Error.WriteLine("usage: GameServer <port> [dataFolder [playerFolder]]");
            return 2;
        }
        Start(port, args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "data"), args.Length > 2 ? args[2] : null);
        Console.WriteLine("game server stand-in on http://127.0.0.1:" + port + "/, data " + dataDir + (playerDir == null ? "" : ", player " + playerDir));
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    /// <summary>Starts serving on 127.0.0.1:<paramref name="onPort"/> in the background.</summary>
    public static void Start(int onPort, string dataFolder, string playerFolder = null)
    {
        port = onPort;
        dataDir = Path.GetFullPath(dataFolder);
        playerDir = playerFolder == null ? null : Path.GetFullPath(playerFolder);
        LoadStatic();
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                Task.Run(() => Handle(ctx));
            }
        }) { IsBackground = true }.Start();
    }

    static void LoadStatic()
    {
        string dir = Path.Combine(dataDir, "static");
        var text = new StringBuilder();
        string version = Path.Combine(dir, "VERSION");
        text.Append(File.Exists(version) ? File.ReadAllText(version).Trim() : "0").Append('\n');
        if (!Directory.Exists(dir)) { versionText = text.ToString(); return; }
        foreach (string folder in Directory.GetDirectories(dir).OrderBy(f => f, StringComparer.Ordinal))
        {
            var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                    using (Stream s = zip.CreateEntry(Path.GetRelativePath(folder, file).Replace('\\', '/')).Open())
                        s.Write(File.ReadAllBytes(file));
            string name = Path.GetFileName(folder);
            bundles[name] = ms.ToArray();
            text.Append(name).Append(".data ").Append(bundles[name].Length).Append('\n');
        }
        versionText = text.ToString();
    }

    static void Handle(HttpListenerContext ctx)
    {
        string path = ctx.Request.Url.AbsolutePath;
        string act = ctx.Request.QueryString["act"];
        string kind;
        try
        {
            if (act != null) kind = Rpc(ctx, act);
            else if (path.StartsWith("/lp/")) { Console.WriteLine("GET " + path + " -> long-poll"); _ = LongPoll(ctx); return; }
            else if (path.StartsWith("/static/")) kind = Static(ctx, path.Substring("/static/".Length));
            else kind = Reply(ctx, 404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("not found"), "not found");
        }
        catch (Exception e)
        {
            kind = "failed: " + e.GetType().Name + ": " + e.Message;
            try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch (Exception) { }
        }
        Console.WriteLine(ctx.Request.HttpMethod + " " + (act ?? path) + " -> " + kind);
    }

    static string Reply(HttpListenerContext ctx, int status, string type, byte[] body, string kind)
    {
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = type;
        ctx.Response.ContentLength64 = body.Length;
        ctx.Response.OutputStream.Write(body, 0, body.Length);
        ctx.Response.Close();
        return kind;
    }

    static string Text(HttpListenerContext ctx, string text, string kind)
    {
        return Reply(ctx, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text), kind);
    }

    /// <summary>req.shop.buy -> ShopbuyReturnBase, Index.getServerList -> GetserverlistReturnBase; null for other shapes.</summary>
    static string MessageName(string act, string suffix)
    {
        string[] p = act.Split('.');
        string name = p.Length == 3 && p[0] == "req" && p[1].Length > 0 ? char.ToUpperInvariant(p[1][0]) + p[1].Substring(1).ToLowerInvariant() + p[2].ToLowerInvariant()
            : p.Length == 2 && p[0] == "Index" && p[1].Length > 0 ? char.ToUpperInvariant(p[1][0]) + p[1].Substring(1).ToLowerInvariant()
            : null;
        return name == null ? null : name + suffix;
    }

    static Type MessageType(string name)
    {
        return name == null ? null : typeof(Data).Assembly.GetType(name, false);
    }

    static string Rpc(HttpListenerContext ctx, string act)
    {
        byte[] body;
        using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
        Type type = MessageType(MessageName(act, "ReturnBase"));
        if (type == null) return Text(ctx, act + " unknown", "unknown act");

        object reply;
        string kind = "header only";
        string file = DataFile(act);
        if (File.Exists(file))
        {
            string text = Substitute(File.ReadAllText(file), act, body);
            using (JsonDocument doc = JsonDocument.Parse(text, lenient))
            {
                JsonElement root = doc.RootElement;
                object request = null;
                for (kind = "data"; root.ValueKind == JsonValueKind.Object && root.TryGetProperty("$by", out JsonElement by); )
                {
                    request ??= Request(act, body);
                    string key = Convert.ToString(request.GetType().GetField(by.GetString()).GetValue(request));
                    JsonElement level = root;
                    text = level.TryGetProperty(key, out root) || level.TryGetProperty("*", out root) ? root.GetRawText() : "{}";
                    kind += (kind == "data" ? " for " : ", ") + by.GetString() + " " + key;
                }
                if (root.ValueKind == JsonValueKind.Object && root.TryGetProperty("refuse", out JsonElement refuse))
                    return Text(ctx, refuse.GetString(), "refused: " + refuse.GetString());
            }
            reply = System.Text.Json.JsonSerializer.Deserialize(text, type, json);
        }
        else reply = Activator.CreateInstance(type);

        if (act == "req.chat.send") Relay(body);
        SetInt(reply, "serverTime", Now());
        SetInt(reply, "ret", 0);
        FillStrings(reply);
        var packed = new MemoryStream();
        using (var gz = new GZipStream(packed, CompressionLevel.Fastest, true))
            ProtoBuf.Meta.RuntimeTypeModel.Default.Serialize(gz, reply);
        return Reply(ctx, 200, "application/octet-stream", packed.ToArray(), kind);
    }

    static int Now() { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }

    /// <summary>The act's data file: the player folder's, else that of a folder it sits in, else the data folder's.</summary>
    static string DataFile(string act)
    {
        for (string dir = playerDir; dir != null && dir.StartsWith(dataDir + Path.DirectorySeparatorChar); dir = Path.GetDirectoryName(dir))
            if (File.Exists(Path.Combine(dir, act + ".json"))) return Path.Combine(dir, act + ".json");
        return Path.Combine(dataDir, act + ".json");
    }

    /// <summary>"$CLOCK±s": now + s as "x;0;<minutes after 0:00 of the client's today>".</summary>
    static string Clock(string text)
    {
        if (!text.Contains("$CLOCK")) return text;
        using JsonDocument load = UserLoad();
        long zone = load.RootElement.TryGetProperty("timezone", out JsonElement tz) ? tz.GetInt32() * 3600L : 0;
        long midnight = (Now() + zone) / 86400 * 86400 - zone;
        return Regex.Replace(text, @"\$CLOCK([+-]\d+)", m => "x;0;" + (long)Math.Floor((Now() + long.Parse(m.Groups[1].Value) - midnight) / 60.0));
    }

    static string Substitute(string text, string act, byte[] body)
    {
        text = text.Replace("$SELF", "http://127.0.0.1:" + port).Replace("$HOST", "127.0.0.1")
            .Replace("\"$PORT\"", port.ToString());
        text = Regex.Replace(text, "\"\\$NOW([+-]\\d+)?\"", m => (Now() + (m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : 0)).ToString());
        text = Clock(text);
        if (!text.Contains("\"$req.")) return text;
        object request = Request(act, body);
        return Regex.Replace(text, "\"\\$req\\.(\\w+)\"", m => System.Text.Json.JsonSerializer.Serialize(request.GetType().GetField(m.Groups[1].Value).GetValue(request)));
    }

    /// <summary>The act's Send message, read from the request's body.</summary>
    static object Request(string act, byte[] body)
    {
        return ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize(new MemoryStream(body), null, MessageType(MessageName(act, "SendBase")));
    }

    /// <summary>The player's req.user.load data file, as it stands (its user and timezone are read).</summary>
    static JsonDocument UserLoad()
    {
        return JsonDocument.Parse(File.ReadAllText(DataFile("req.user.load")), lenient);
    }

    static void SetInt(object o, string field, int value)
    {
        FieldInfo f = o.GetType().GetField(field);
        if (f != null && f.FieldType == typeof(int)) f.SetValue(o, value);
    }

    /// <summary>The client Splits and IndexOfs strings without null checks, so every string goes on the wire.</summary>
    static void FillStrings(object o)
    {
        if (o is IList list) { foreach (object item in list) FillStrings(item); return; }
        if (!(o is Data)) return;
        foreach (FieldInfo f in o.GetType().GetFields())
        {
            object v = f.GetValue(o);
            if (f.FieldType == typeof(string) && v == null) f.SetValue(o, "");
            else if (v is IList || v is Data) FillStrings(v);
        }
    }

    /// <summary>The open long-polls, each with the channels its path names.</summary>
    static readonly List<KeyValuePair<string[], HttpListenerResponse>> polls = new List<KeyValuePair<string[], HttpListenerResponse>>();
    static int lineId;

    static async Task LongPoll(HttpListenerContext ctx)
    {
        ctx.Response.StatusCode = 200;
        ctx.Response.ContentType = "text/plain; charset=utf-8";
        ctx.Response.SendChunked = true;
        byte[] beat = Encoding.UTF8.GetBytes("{\"id\":-1,\"text\":\"\"}");
        var poll = new KeyValuePair<string[], HttpListenerResponse>(ctx.Request.Url.AbsolutePath.Substring(4).Split('/'), ctx.Response);
        lock (polls) polls.Add(poll);
        try
        {
            while (true)
            {
                Push(ctx.Response, beat);
                await Task.Delay(30000);
            }
        }
        catch (Exception) { try { ctx.Response.Abort(); } catch (Exception) { } }
        finally { lock (polls) polls.Remove(poll); }
    }

    static void Push(HttpListenerResponse response, byte[] text)
    {
        lock (response)
        {
            response.OutputStream.Write(text, 0, text.Length);
            response.OutputStream.Flush();
        }
    }

    /// <summary>Hands the line a req.chat.send sends to the long-polls of its channel.</summary>
    static void Relay(byte[] body)
    {
        var line = (ChatsendSendBase)Request("req.chat.send", body);
        using JsonDocument load = UserLoad();
        JsonElement user = load.RootElement.GetProperty("user");
        string server = user.GetProperty("serverId").ToString();
        string channel = line.type == 1 ? "World_" + server : line.type == 2 ? "Union_" + server + "_" + user.GetProperty("unionId") : "User_" + line.toId;
        string text = System.Text.Json.JsonSerializer.Serialize(new Dictionary<string, object>
        {
            ["channel"] = line.type, ["uid"] = user.GetProperty("id"), ["name"] = user.GetProperty("name"), ["icon"] = user.GetProperty("imgurl"),
            ["level"] = user.GetProperty("level"), ["content"] = line.msg ?? "", ["time"] = Now(),
        });
        byte[] push = Encoding.UTF8.GetBytes("{\"id\":" + Interlocked.Increment(ref lineId) + ",\"text\":\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "\"}");
        lock (polls)
            foreach (var poll in polls.Where(p => p.Key.Contains(channel)))
                try { Push(poll.Value, push); } catch (Exception) { }
        Console.WriteLine("chat line to " + channel);
    }

    static string Static(HttpListenerContext ctx, string name)
    {
        if (name == "version.txt") return Text(ctx, versionText, "version");
        byte[] zip;
        if (name.EndsWith(".data") && bundles.TryGetValue(name.Substring(0, name.Length - 5), out zip))
            return Reply(ctx, 200, "application/octet-stream", zip, "bundle " + zip.Length + " bytes");
        string file = Path.GetFullPath(Path.Combine(dataDir, "static", name));
        if (file.StartsWith(Path.Combine(dataDir, "static") + Path.DirectorySeparatorChar) && File.Exists(file))
            return Reply(ctx, 200, "application/octet-stream", File.ReadAllBytes(file), "file");
        return Reply(ctx, 404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("not found"), "not found");
    }
}
