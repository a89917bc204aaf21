/*
 * Renders a labelled field row: an optional quote marker, then the title with a full-width colon,
 * optionally bold, then the text in its color's font tag. The constructors fix the color, while
 * title, text, quote and bold stay settable afterwards.
 */
using GarsaNex.Util.Wow.Message.WowMarkdown.Enums;

namespace GarsaNex.Util.Wow.Message.WowMarkdown.Models;

public class MarkdownFieldRow : MarkdownContent
{
    public MarkdownFieldRow()
    {
        Color = MarkdownTextColor.Normal;
        Quote = false;
        Bold = false;
    }

    public MarkdownFieldRow(MarkdownTextColor color, bool quote = false, bool bold = false)
    {
        Color = color;
        Quote = quote;
        Bold = bold;
    }

    public MarkdownFieldRow(string title, bool quote = false, bool bold = false)
    {
        Color = MarkdownTextColor.Normal;
        Title = title;
        Quote = quote;
        Bold = bold;
    }

    public MarkdownFieldRow(string title, string text, bool quote = false, bool bold = false)
    {
        Color = MarkdownTextColor.Normal;
        Title = title;
        Text = text;
        Quote = quote;
        Bold = bold;
    }

    public MarkdownFieldRow(MarkdownTextColor color, string title, string text, bool quote = false, bool bold = false)
    {
        Color = color;
        Title = title;
        Text = text;
        Quote = quote;
        Bold = bold;
    }

    public string Title { get; set; } = "";

    public string Text { get; set; } = "";

    public bool Quote { get; set; }

    public bool Bold { get; set; }

    /// <summary>
    /// Get-only and private, so only a constructor can set it; the title-only and title-and-text
    /// constructors leave it Normal.
    /// </summary>
    private MarkdownTextColor Color { get; }

    /// <summary>
    /// Example: Quote and Bold true, Title "A", Text "B" and Info give &gt;**A：**&lt;font
    /// color="info"&gt;B&lt;/font&gt;; with no title set, the row still begins with the colon.
    /// </summary>
    public override string ToString()
    {
        var txt = Quote ? ">" : "";
        txt += Bold ? $"**{Title}：**" : $"{Title}：";
        txt += Color switch
        {
            MarkdownTextColor.Info => $"<font color=\"info\">{Text}</font>",
            MarkdownTextColor.Comment => $"<font color=\"comment\">{Text}</font>",
            MarkdownTextColor.Warning => $"<font color=\"warning\">{Text}</font>",
            _ => Text
        };
        return txt;
    }
}
