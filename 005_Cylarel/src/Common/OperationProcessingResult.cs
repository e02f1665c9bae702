using System;

namespace Cylarel.Licensing.Common
{
    public enum OperationProcessingCode
    {
        Success,
        Error
    }

    /// <summary>
    /// The outcome of an operation run by a DomainProcessor. It crosses application domains by
    /// value. Data holds what the operation returns, which may be the result of an inner operation.
    /// </summary>
    [Serializable]
    public class OperationProcessingResult
    {
        public OperationProcessingCode Code { get; set; }
        public Exception Exception { get; set; }
        public object Data { get; set; }
    }

    /// <summary>
    /// Called with the result when an operation started asynchronously ends.
    /// </summary>
    public delegate void OperationCallback(OperationProcessingResult result);

    /// <summary>
    /// Source code split by the code analysis: the loader that replaces the original source and
    /// the code to encrypt, or the compiler errors that stopped the split.
    /// </summary>
    [Serializable]
    public class PreparedCode
    {
        public bool HasErrors { get; set; }
        public string ErrorMessage { get; set; }
        public string NewSource { get; set; }
        public string CodeToEncrypt { get; set; }
    }
}
