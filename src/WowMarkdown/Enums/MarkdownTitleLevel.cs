/*
 * Heading levels; each value is the number of '#' marks a title row emits.
 */
namespace GarsaNex.Util.Wow.Message.WowMarkdown.Enums;

public enum MarkdownTitleLevel
{
    Level1 = 1,
    Level2 = 2,
    Level3 = 3,
    Level4 = 4,
    Level5 = 5,
    Level6 = 6
}
