/*
 * Heading row: it repeats '#' once per level, then adds a space and the title, so Level3 with
 * "Summary" gives "### Summary". A title-less row is just the marks and a space.
 */
using GarsaNex.Util.Wow.Message.WowMarkdown.Enums;

namespace GarsaNex.Util.Wow.Message.WowMarkdown.Models;

public class MarkdownTitleRow : MarkdownContent
{
    private MarkdownTitleLevel _level;

    public MarkdownTitleRow(MarkdownTitleLevel level, string title)
    {
        _level = level;
        Title = title;
    }

    public MarkdownTitleRow(MarkdownTitleLevel level)
        : this(level, "")
    {
    }

    public string Title { get; set; }

    public override string ToString() => $"{new string('#', (int)_level)} {Title}";
}
