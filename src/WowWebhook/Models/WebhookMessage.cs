//微信机器人消息API https://developer.work.weixin.qq.com/document/path/91770#%E6%96%87%E6%9C%AC%E6%B6%88%E6%81%AF

namespace GarsaNex.Util.Wow.Message.WowWebhook.Models;

/// <summary>
/// Base for webhook payloads; each subclass supplies the full JSON request body.
/// </summary>
public abstract class WebhookMessage
{
    public abstract string ToJson();
}
