/*
 * Posts a webhook message as UTF-8 JSON to the send endpoint under BaseAddress, with the bot key
 * in the query string, through one static HttpClient shared by all calls. The reply body, not the
 * HTTP status, decides success: a body that cannot be parsed, or is JSON null, throws
 * BusinessException.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GarsaNex.Util.Wow.Message.WowWebhook;

public static class WowWebhookHelper
{
    private static readonly HttpClient Client = new();

    public static string BaseAddress { get; set; } = "https://qyapi.weixin.qq.com";

    public static async Task SendAsync(
        string botKey,
        Models.WebhookMessage message,
        CancellationToken ct = default)
    {
        using var content = new StringContent(
            message.ToJson(),
            Encoding.UTF8,
            "application/json");

        using var response = await Client.PostAsync(
            $"{BaseAddress}/cgi-bin/webhook/send?key={botKey}",
            content,
            ct).ConfigureAwait(false);

        var body = await response.Content.ReadAsStringAsync(ct).ConfigureAwait(false);
        JsonNode? result;
        try
        {
            result = JsonNode.Parse(body);
        }
        catch (JsonException)
        {
            result = null;
        }

        if (result == null)
        {
            throw BusinessException.Get("没有获取到企业微信的返回值", new { code = (int)response.StatusCode, body });
        }

        // A missing errcode makes the whole chain null, which is not 0, so it also counts as a
        // failure.
        if (result["errcode"]?.ToString().GetInt() != 0)
        {
            throw BusinessException.Get("发送企业微信机器人消息失败", body);
        }
    }
}
