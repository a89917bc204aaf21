/*
 * Quoted row: a leading '>' and then the text in its color's font tag, with the color fixed at
 * construction and Normal by default. For example, Comment and "done" give >, then the comment
 * font tag around done.
 */
using GarsaNex.Util.Wow.Message.WowMarkdown.Enums;

namespace GarsaNex.Util.Wow.Message.WowMarkdown.Models;

public class MarkdownQuoteRow : MarkdownContent
{
    private MarkdownTextColor _color;

    public MarkdownQuoteRow(MarkdownTextColor color, string text)
    {
        _color = color;
        Text = text;
    }

    public MarkdownQuoteRow(string text)
        : this(MarkdownTextColor.Normal, text)
    {
       
    }

    public string Text { get; set; }
    public override string ToString() => $">{MarkdownColorRule.Wrap(_color, Text)}";
}
