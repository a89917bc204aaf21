/*
 * An empty row that becomes a blank line once rows are joined by newlines.
 */
namespace GarsaNex.Util.Wow.Message.WowMarkdown.Models;

public class MarkdownBlankRow : MarkdownContent
{
    public override string ToString() => "";
}
