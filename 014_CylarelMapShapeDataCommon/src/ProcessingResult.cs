/*
 * Carries an operation's outcome: a success flag, and an exception when built from one, which
 * always sets the flag to false.
 */
using System;

namespace Cylarel.MapShapeData.Common
{
    public class ProcessingResult
    {
        public ProcessingResult(bool succeed)
        {
            Succeed = succeed;
        }

        public ProcessingResult(Exception exception)
            : this(false)
        {
            Error = exception;
        }

        public bool Succeed { get; private set; }

        public Exception Error { get; private set; }
    }
}
