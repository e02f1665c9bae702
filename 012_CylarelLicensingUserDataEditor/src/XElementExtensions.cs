/*
 * Reads XML attributes with fallbacks, and a missing attribute yields the given default.
 */
using System;
using System.Xml.Linq;

namespace Cylarel.Licensing.UserDataEditor
{
    public static class XElementExtensions
    {
        public static Int32 GetIntAttribute(this XElement element, String attribute, Int32 defValue)
        {
            Int32 value = defValue;
            if (element.Attribute(attribute) != null)
            {
                // An attribute that is present but not a valid integer yields 0 rather than the
                // default, because TryParse sets its out value on failure.
                Int32.TryParse(element.Attribute(attribute).Value, out value);
            }
            return value;
        }

        public static String GetStringAttribute(this XElement element, String attribute, String defValue)
        {
            String value = defValue;
            if (element.Attribute(attribute) != null)
            {
                value = element.Attribute(attribute).Value;
            }
            return value;
        }
    }
}
