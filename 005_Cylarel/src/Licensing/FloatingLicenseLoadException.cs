using System;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Thrown when the floating license service returns no license string.
    /// </summary>
    public class FloatingLicenseLoadException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingLicenseLoadException"/> class.
        /// </summary>
        public FloatingLicenseLoadException()
        {
        }
    }
}
