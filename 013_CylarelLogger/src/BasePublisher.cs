namespace Cylarel.Logger
{
    /// <summary>
    /// A channel of the logger: it keeps the formatter, the level and the publish mode, and its
    /// subclasses write the records that pass CheckLevel.
    /// </summary>
    public abstract class BasePublisher
    {
        protected IFormatter formatter;
        private LogLevel logLevel;
        private PublishMode publishMode;

        protected BasePublisher(IFormatter formatter, LogLevel logLevel, PublishMode publishMode)
        {
            this.formatter = formatter;
            this.logLevel = logLevel;
            this.publishMode = publishMode;
        }

        protected bool CheckLevel(LogRecord logRecord)
        {
            if (this.publishMode == PublishMode.Immediate)
                return logRecord.Level == this.logLevel;

            return logRecord.Level >= this.logLevel;
        }

        public abstract void Publish(LogRecord logRecord);
    }
}
