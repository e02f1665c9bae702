namespace Cylarel.Logger
{
    /// <summary>
    /// Turns a record into the text a publisher writes.
    /// </summary>
    public interface IFormatter
    {
        string Format(LogRecord logRecord);
    }
}
