using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Cylarel.Logger
{
    /// <summary>
    /// Hands each record to the publisher registered under the name it is written to; a name
    /// with no publisher drops the record. Exceptions are written at the Error level.
    /// </summary>
    public class SimpleLogger
    {
        private readonly Dictionary<string, BasePublisher> publishers = new Dictionary<string, BasePublisher>();

        public void RegisterPublisher(string name, BasePublisher publisher)
        {
            lock (this.publishers)
                this.publishers[name] = publisher;
        }

        public void Write(string name, LogLevel level, string message, params object[] parameters)
        {
            Publish(name, new LogRecord(level, message, parameters, null, null));
        }

        public void Write(string name, LogLevel level, string message, NameValueCollection fields)
        {
            Publish(name, new LogRecord(level, message, null, fields, null));
        }

        public void Write(string name, Exception exception)
        {
            Write(name, exception, null);
        }

        public void Write(string name, Exception exception, NameValueCollection fields)
        {
            Publish(name, new LogRecord(LogLevel.Error, exception.Message, null, fields, exception));
        }

        private void Publish(string name, LogRecord logRecord)
        {
            BasePublisher publisher;
            lock (this.publishers)
            {
                if (!this.publishers.TryGetValue(name, out publisher))
                    return;
            }

            // Requests of the data service log from several threads; a publisher writes one
            // record at a time.
            lock (publisher)
                publisher.Publish(logRecord);
        }
    }
}
