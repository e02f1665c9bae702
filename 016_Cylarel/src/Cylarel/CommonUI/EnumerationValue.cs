using System;

namespace Cylarel.CommonUI
{
    /// <summary>
    /// A value offered in a list, with the text shown for it.
    /// </summary>
    public class EnumerationValue
    {
        public EnumerationValue(string displayText, object value)
        {
            this.DisplayText = displayText;
            this.Value = value;
        }

        public string DisplayText { get; private set; }

        public object Value { get; private set; }

        /// <summary>The value as a number, for enumeration members.</summary>
        public int IntValue
        {
            get { return Convert.ToInt32(this.Value); }
        }

        public override string ToString()
        {
            return this.DisplayText;
        }
    }
}
