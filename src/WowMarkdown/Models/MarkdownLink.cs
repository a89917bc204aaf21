/*
 * Formats [Title](Url); it is not a MarkdownContent, so it is not a message row on its own.
 */
namespace GarsaNex.Util.Wow.Message.WowMarkdown.Models;

public class MarkdownLink
{
    public MarkdownLink(string title, string url)
    {
        Title = title;
        Url = url;
    }

    public string Title { get; set; }
    public string Url { get; set; }
    public override string ToString() => $"[{Title}]({Url})";
}
