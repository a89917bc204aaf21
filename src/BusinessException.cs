/*
 * Exception carrying extra error data beside its message, made only through Get since the
 * constructor is private.
 */
namespace GarsaNex.Util.Wow.Message;

public class BusinessException : Exception
{
    private BusinessException(string message, object? errorData)
        : base(message)
    {
        ErrorData = errorData;
    }

    public object? ErrorData { get; }

    public static BusinessException Get(string message, object? errorData) => new(message, errorData);
}
