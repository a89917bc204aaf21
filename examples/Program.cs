// Builds a markdown message and sends it to a group bot.
// Usage: dotnet run --project examples -- BASE_ADDRESS BOT_KEY
using GarsaNex.Util.Wow.Message;
using GarsaNex.Util.Wow.Message.WowMarkdown.Enums;
using GarsaNex.Util.Wow.Message.WowMarkdown.Models;
using GarsaNex.Util.Wow.Message.WowWebhook;
using GarsaNex.Util.Wow.Message.WowWebhook.Models;

// Set before sending, since BaseAddress is a static setting that SendAsync reads; args[0] is the
// server base and args[1] the bot key.
WowWebhookHelper.BaseAddress = args[0];

var message = new WebhookMarkdownMessage();
message.AddContentRow(new MarkdownTitleRow(MarkdownTitleLevel.Level2, "构建报告"));
message.AddContentRow(new MarkdownFieldRow(MarkdownTextColor.Info, "状态", "成功", bold: true));
message.AddContentRow(new MarkdownQuoteRow(MarkdownTextColor.Comment, "耗时 3 分钟"));
message.AddContentRow(new MarkdownBlankRow());
// MarkdownText and MarkdownLink turn into their markdown through string interpolation, so one row
// can hold a coloured phrase and a link side by side.
message.AddContentRow(new MarkdownTextRow(
    $"{new MarkdownText(MarkdownTextColor.Warning, "2 个警告")} {new MarkdownLink("查看详情", "https://example.com/build/42")}"));

try
{
    await WowWebhookHelper.SendAsync(args[1], message);
    Console.WriteLine("Message sent.");
    return 0;
}
catch (BusinessException ex)
{
    // A refusal arrives as BusinessException with the reply in ErrorData; exit code 1 marks
    // failure, and other exceptions are not caught here.
    Console.WriteLine($"Refused: {ex.Message} {ex.ErrorData}");
    return 1;
}
