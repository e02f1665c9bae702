/*
 * Exception type with a settable ObjectType string; neither constructor fills it, so it stays null
 * unless assigned.
 */
using System;

namespace Cylarel.Licensing.DataService.Exceptions
{
    public class ObjectNotFoundException : Exception
    {
        public ObjectNotFoundException() { }
        public ObjectNotFoundException(string message, Exception innerException) : base(message, innerException) { }
        public string ObjectType { get; set; }
    }
}
