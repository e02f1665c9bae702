using System.Resources;

namespace Cylarel.Logger
{
    /// <summary>
    /// Writes one text line a record: time, level and message. The message is looked up as a key
    /// in the resources given, so that the log is localized; a message that is no key is written
    /// as it is.
    /// </summary>
    public class DefaultFormatter : IFormatter
    {
        private readonly ResourceManager resourceManager;

        public DefaultFormatter(ResourceManager resourceManager)
        {
            this.resourceManager = resourceManager;
        }

        public virtual string Format(LogRecord logRecord)
        {
            return string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1,-7} {2}", logRecord.Time, logRecord.Level, GetMessage(logRecord));
        }

        /// <summary>
        /// The message of an exception record is the exception with its stack.
        /// </summary>
        protected string GetMessage(LogRecord logRecord)
        {
            if (logRecord.Exception != null)
                return logRecord.Exception.ToString();

            string template = this.resourceManager.GetString(logRecord.Message) ?? logRecord.Message;

            return logRecord.Parameters.Length > 0 ? string.Format(template, logRecord.Parameters) : template;
        }
    }
}
