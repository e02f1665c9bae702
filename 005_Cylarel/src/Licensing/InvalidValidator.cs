namespace Cylarel.Licensing
{
    /// <summary>
    /// The validator of the licensing engine that found a license invalid. Its text is the
    /// engine's description of that validator.
    /// </summary>
    public class InvalidValidator
    {
        private object m_oValidator;

        /// <summary>
        /// Wraps the engine's validator object.
        /// </summary>
        public InvalidValidator(object aoValidator)
        {
            m_oValidator = aoValidator;
        }

        /// <summary>
        /// Returns the engine's description of the validator.
        /// </summary>
        public override string ToString()
        {
            return m_oValidator.ToString();
        }
    }
}
