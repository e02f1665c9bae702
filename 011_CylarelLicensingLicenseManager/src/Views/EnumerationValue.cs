/*
 * Holds a read-only pair of display text and value, set only through the two-argument constructor.
 */
namespace Cylarel.Licensing.LicenseManager.Views
{
    public class EnumerationValue
    {
        #region Внутренние переменные

        /// <summary>
        /// Текст для отображения
        /// </summary>
        private string m_sDisplayText;

        /// <summary>
        /// Значение
        /// </summary>
        private object m_oValue;

        #endregion

        #region Конструкторы

        /// <summary>
        /// Leaves both fields null.
        /// </summary>
        public EnumerationValue() { }

        public EnumerationValue(string displayText, object value)
        {
            m_sDisplayText = displayText;
            m_oValue = value;
        }
        #endregion

        #region Public Properties

        public string DisplayText
        {
            get { return m_sDisplayText; }
        }

        public object Value
        {
            get { return m_oValue; }
        }

        public object IntValue
        {
            get
            {
                // The unboxing cast throws InvalidCastException for a boxed long or string, and
                // NullReferenceException for null. The int is boxed again because the property is
                // typed object.
                return (int)m_oValue;
            }
        }

        #endregion
    }
}
