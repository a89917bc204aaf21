namespace GarsaNex.Util.Wow.Message.WowMarkdown.Enums;

/// <summary>
/// Only Normal renders without a font tag; the others become font color names.
/// </summary>
public enum MarkdownTextColor
{
    Normal, //浅灰色

    Info,  //绿色

    Comment, //灰色

    Warning //橙红色
}
