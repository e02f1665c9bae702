/*
 * Writes each record that passes the level check inherited from BasePublisher to standard output,
 * using the formatter passed in.
 */
using System;

namespace Cylarel.Logger
{
    public class ConsolePublisher: BasePublisher
    {
        public ConsolePublisher(IFormatter formatter, LogLevel logLevel, PublishMode publishMode) : base(formatter,logLevel,publishMode) { }

        public override void Publish(LogRecord logRecord)
        {
            if (CheckLevel(logRecord))
                Console.WriteLine(this.formatter.Format(logRecord));
        }
    }
}
