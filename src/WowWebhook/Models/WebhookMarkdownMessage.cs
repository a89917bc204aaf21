/*
 * Builds the markdown webhook payload. Each item's ToString becomes one line, and the lines are
 * joined with newlines into markdown.content next to msgtype "markdown". An empty Items list sends
 * empty content.
 */
using GarsaNex.Util.Wow.Message.WowMarkdown.Models;

namespace GarsaNex.Util.Wow.Message.WowWebhook.Models;

public class WebhookMarkdownMessage : WebhookMessage
{
    public List<MarkdownContent> Items { get; set; } = new();

    public void AddContentRow(MarkdownContent content) => Items.Add(content);

    public override string ToJson()
    {
        return JsonHelper.Serialize(new
        {
            msgtype = "markdown",
            markdown = new
            {
                content = string.Join("\n", Items.Select(x => x.ToString()))
            }
        });
    }
}
