// Stand-in for the WeCom group-bot webhook server, which can't be reached from here. It listens on
// the address it is started with, knows one bot key, takes markdown messages at
// POST /cgi-bin/webhook/send?key=K and prints their content as the group would show it.
// Usage: dotnet run --project stubs -- http://127.0.0.1:5080 BOT_KEY
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GarsaNex.Util.Wow.Message.Stubs;

public sealed class WebhookStub : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly string _botKey;
    private readonly TextWriter _output;

    public WebhookStub(string address, string botKey, TextWriter output)
    {
        _botKey = botKey;
        _output = output;
        _listener.Prefixes.Add(address.TrimEnd('/') + "/");
        _listener.Start();
        _ = Task.Run(ServeAsync);
    }

    public static async Task Main(string[] args)
    {
        using var stub = new WebhookStub(args[0], args[1], Console.Out);
        Console.WriteLine($"WeCom webhook stand-in on {args[0]} for bot key {args[1]}; Ctrl+C stops it.");
        await Task.Delay(Timeout.Infinite);
    }

    public void Dispose() => _listener.Close();

    private async Task ServeAsync()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception) when (!_listener.IsListening)
            {
                return;
            }

            var request = context.Request;
            if (request.HttpMethod != "POST" || request.Url!.AbsolutePath != "/cgi-bin/webhook/send")
            {
                Reply(context.Response, 404, "text/plain", $"no such page: {request.HttpMethod} {request.Url!.AbsolutePath}");
                continue;
            }

            using var reader = new StreamReader(request.InputStream, Encoding.UTF8);
            var (errcode, errmsg) = Deliver(request.QueryString["key"], reader.ReadToEnd());
            Reply(context.Response, 200, "application/json", JsonSerializer.Serialize(new { errcode, errmsg }));
        }
    }

    private (int, string) Deliver(string? key, string body)
    {
        if (key != _botKey)
        {
            return (93000, "invalid webhook url");
        }

        JsonObject? message;
        try
        {
            message = JsonNode.Parse(body) as JsonObject;
        }
        catch (JsonException)
        {
            return (40035, "invalid json");
        }

        // Only markdown is accepted here; the real WeCom webhook also takes other types such as
        // text, image and news, which this stub refuses with 40008.
        if (Text(message?["msgtype"]) != "markdown")
        {
            return (40008, "invalid message type");
        }

        var content = Text((message!["markdown"] as JsonObject)?["content"]);
        if (content == null)
        {
            return (40035, "markdown.content must be a string");
        }

        _output.WriteLine(content);
        return (0, "ok");
    }

    private static string? Text(JsonNode? node) => node is JsonValue value && value.TryGetValue<string>(out var text) ? text : null;

    private static void Reply(HttpListenerResponse response, int status, string contentType, string body)
    {
        response.StatusCode = status;
        response.ContentType = contentType + "; charset=utf-8";
        response.OutputStream.Write(Encoding.UTF8.GetBytes(body));
        response.Close();
    }
}
