/*
 * Base for one message row; each subclass renders its row through ToString.
 */
namespace GarsaNex.Util.Wow.Message.WowMarkdown.Models;
public abstract class MarkdownContent
{
    public abstract override string ToString();
}
