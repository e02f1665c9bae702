/*
 * Exception type whose ConnectionString property neither constructor fills, so it stays null
 * unless the thrower assigns it.
 */
using System;

namespace Cylarel.Licensing.DataService.Exceptions
{
    public class ConnectionStringException : Exception
    {
        public ConnectionStringException(){}
        public ConnectionStringException(string message, Exception innerException):base(message,innerException){}
        public string ConnectionString { get; set; }
    }
}
