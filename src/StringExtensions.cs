/*
 * Parses text to int regardless of culture; invalid or overflowing text throws.
 */
using System.Globalization;

namespace GarsaNex.Util.Wow.Message;

public static class StringExtensions
{
    public static int GetInt(this string value) => int.Parse(value, CultureInfo.InvariantCulture);
}
