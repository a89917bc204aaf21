/*
 * Checks the exact WeCom markdown that each row type gives from ToString. Also checks that a
 * WebhookMarkdownMessage serializes to JSON with msgtype markdown and its rows joined by newlines.
 */
using System.Text.Json.Nodes;
using GarsaNex.Util.Wow.Message.WowMarkdown.Enums;
using GarsaNex.Util.Wow.Message.WowMarkdown.Models;
using GarsaNex.Util.Wow.Message.WowWebhook.Models;

namespace GarsaNex.Util.Wow.Message.Tests;

public class MarkdownTests
{
    [Fact]
    public void EachRowRendersAsWeComMarkdown()
    {
        Assert.Equal("### 周报", new MarkdownTitleRow(MarkdownTitleLevel.Level3, "周报").ToString());
        Assert.Equal("<font color=\"warning\">告警</font>", new MarkdownTextRow(MarkdownTextColor.Warning, "告警").ToString());
        Assert.Equal("><font color=\"info\">已完成</font>", new MarkdownQuoteRow(MarkdownTextColor.Info, "已完成").ToString());
        // Quote adds the leading ">", bold wraps the label and its full-width colon in "**", and
        // the colour applies only to the value.
        Assert.Equal(">**状态：**<font color=\"comment\">进行中</font>",
            new MarkdownFieldRow(MarkdownTextColor.Comment, "状态", "进行中", quote: true, bold: true).ToString());
        // With no colour given, the value stays plain text with no font tag.
        Assert.Equal("负责人：张三", new MarkdownFieldRow("负责人", "张三").ToString());
        Assert.Equal("", new MarkdownBlankRow().ToString());
        // Inline pieces render through interpolation, so coloured text and a link can share one
        // row.
        var row = new MarkdownTextRow($"{new MarkdownText(MarkdownTextColor.Info, "通过")} {new MarkdownLink("详情", "http://example.com/a")}");
        Assert.Equal("<font color=\"info\">通过</font> [详情](http://example.com/a)", row.ToString());
    }

    [Fact]
    public void ToJsonGivesMarkdownMessageWithRowsJoinedByNewline()
    {
        var message = new WebhookMarkdownMessage();
        message.AddContentRow(new MarkdownTitleRow(MarkdownTitleLevel.Level1, "发布"));
        message.AddContentRow(new MarkdownBlankRow());
        message.AddContentRow(new MarkdownQuoteRow("版本 \"1.2\" <稳定>"));

        // Parsing back undoes JSON escaping, so the check sees the content as sent: quotes and
        // angle brackets survive, and the blank row shows up as the doubled newline.
        var json = JsonNode.Parse(message.ToJson())!;

        Assert.Equal("markdown", json["msgtype"]!.GetValue<string>());
        Assert.Equal("# 发布\n\n>版本 \"1.2\" <稳定>", json["markdown"]!["content"]!.GetValue<string>());
    }
}
