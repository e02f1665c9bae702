/*
 * Sends exceptions and plain messages to a SimpleLogger. HandleException picks a Messages template
 * by comparing the context string with fixed StringTable entries, then logs the result at Error
 * level. The Message overloads log at Info level. Every path goes through WriteToLog, which writes
 * to two log names and prints to the console if logging throws.
 */
using System;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.Encryptor.Resources;
using Cylarel.Logger;

internal class ExceptionMessenger : IMessenger {
    private SimpleLogger _log;

    public ExceptionMessenger(SimpleLogger log) {
        this._log = log;
    }

    public bool HandleException(string ctx, Exception ex) {
        string fullMessage = null;
        if (ctx == StringTable.EncodedText109) {
            fullMessage = String.Format(Messages.ExceptionMessageText, ex.Message);
        } else if (ctx == StringTable.EncodedText110 || ctx == StringTable.EncodedText111) {
            fullMessage = String.Format(Messages.KeyedErrorMessage, ctx, ex.ToString());
        } else if (ctx == StringTable.EncodedText112) {
            fullMessage = String.Format(Messages.UnexpectedExceptionMessage, ex.ToString());
        } else {
            // The separator depends only on whether ctx is null. A null ctx reaches this branch
            // unless it equals one of the entries compared above.
            string separator = ctx != null ? StringTable.EncodedText113 : StringTable.EncodedText114;
            string tmpMessage = ex.ToString();
            var exInner = ex.InnerException;
            // Walks the whole InnerException chain. For example, an exception with one inner
            // exception yields its own text, then the separator, then the inner text.
            while (exInner != null) {
                tmpMessage += separator + exInner.ToString();
                exInner = exInner.InnerException;
            }
            fullMessage = String.Format(Messages.ExceptionWithDetailsMessage, tmpMessage);
        }
        WriteToLog(LogLevel.Error, fullMessage);
        // Returns false on every path, whichever template was used.
        return false;
    }

    public void Message(string msg) {
        WriteToLog(LogLevel.Info, msg);
    }

    public void Message(string resourceName, object[] args) {
        // resourceName is treated as a resource key. If the lookup returns null or empty, the key
        // itself is logged unformatted.
        string msgTemplate = Messages.ResourceManager.GetString(resourceName, Messages.Culture);
        if (!String.IsNullOrEmpty(msgTemplate)) {
            // A null args becomes an empty array, so a template without placeholders still
            // formats.
            args = args ?? new object[0];
            resourceName = String.Format(msgTemplate, args);
        }
        WriteToLog(LogLevel.Info, resourceName);
    }

    public void WriteToLog(LogLevel logLevel, string msg) {
        // If the first write throws, the second is skipped. The failure goes to the console and is
        // never passed to the caller.
        try {
            _log.Write(StringTable.EncodedText115, logLevel, msg);
            _log.Write(StringTable.EncodedText116, logLevel, msg);
        } catch (Exception exLog) {
            string innerMessage = String.Format(Messages.LogWriteFailureMessage, exLog.Message);
            Console.WriteLine(innerMessage);
        }
    }
}
