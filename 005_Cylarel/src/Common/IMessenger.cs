using System;

namespace Cylarel.Licensing.Common
{
    /// <summary>
    /// Where an operation reports errors and progress: the console program logs them, the
    /// windows show them.
    /// </summary>
    public interface IMessenger
    {
        /// <summary>
        /// Returns whether the error was handled.
        /// </summary>
        bool HandleException(string message, Exception exception);

        void Message(string message);

        /// <summary>
        /// The message is a resource name or a format, filled with the parameters.
        /// </summary>
        void Message(string message, object[] parameters);
    }

    public delegate bool HandleExceptionDelegate(string message, Exception exception);

    public delegate void MessageDelegate(string message);

    public delegate void ParametrizedMessageDelegate(string message, object[] parameters);
}
