/*
 * Wraps text in a font tag naming its color for Info, Comment and Warning; Normal, or any other
 * value, returns the text unchanged.
 */
using GarsaNex.Util.Wow.Message.WowMarkdown.Enums;

namespace GarsaNex.Util.Wow.Message.WowMarkdown.Models;

internal static class MarkdownColorRule
{
    internal static string Wrap(MarkdownTextColor color, string text) => color switch
    {
        MarkdownTextColor.Info => $"<font color=\"info\">{text}</font>",
        MarkdownTextColor.Comment => $"<font color=\"comment\">{text}</font>",
        MarkdownTextColor.Warning => $"<font color=\"warning\">{text}</font>",
        _ => text
    };
}
