/*
 * Serializes any object to JSON using System.Text.Json default options.
 */
using System.Text.Json;

namespace GarsaNex.Util.Wow.Message;

public static class JsonHelper
{
    public static string Serialize(object value) => JsonSerializer.Serialize(value);
}
