using System;
using System.Collections.Specialized;

namespace Cylarel.Logger
{
    /// <summary>
    /// One entry handed from SimpleLogger to a publisher. Message is a resource key of the
    /// formatter's resources or the text itself; Parameters fill its placeholders and Fields carry
    /// named values for the XML log.
    /// </summary>
    public class LogRecord
    {
        public LogRecord(LogLevel level, string message, object[] parameters, NameValueCollection fields, Exception exception)
        {
            this.Time = DateTime.Now;
            this.Level = level;
            this.Message = message;
            this.Parameters = parameters ?? new object[0];
            this.Fields = fields;
            this.Exception = exception;
        }

        public DateTime Time { get; private set; }
        public LogLevel Level { get; private set; }
        public string Message { get; private set; }
        public object[] Parameters { get; private set; }
        public NameValueCollection Fields { get; private set; }
        public Exception Exception { get; private set; }
    }
}
