/*
 * Inline colored text fragment, rendered through the shared color wrapper. It is not a
 * MarkdownContent, so it is not a row on its own; Normal leaves the text bare.
 */
using GarsaNex.Util.Wow.Message.WowMarkdown.Enums;

namespace GarsaNex.Util.Wow.Message.WowMarkdown.Models;

public class MarkdownText
{
    private MarkdownTextColor _color;

    public MarkdownText(MarkdownTextColor color, string text)
    {
        _color = color;
        Text = text;
    }
    public MarkdownText(string text)
        : this(MarkdownTextColor.Normal, text)
    {

    }
    public string Text { get; set; }
    public override string ToString() => MarkdownColorRule.Wrap(_color, Text);
}
