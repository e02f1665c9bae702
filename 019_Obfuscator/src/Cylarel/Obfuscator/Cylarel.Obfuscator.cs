/*
 * Extension helpers on XElement read an attribute as a string, copy another element's attributes
 * onto this one, and test an element's include attribute.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Cylarel.Obfuscator
{
    public static class XElementExtensions
    {
        public static string GetAttribute(this XElement xElement, string attributeName)
        {
            var attr = xElement.Attribute(attributeName);
            if (attr != null)
            {
                return attr.Value;
            }

            // An absent attribute and an empty one both yield an empty string.
            return string.Empty;
        }

        public static void CopyAttributes(this XElement xElement, XElement src)
        {
            foreach (var attr in src.Attributes())
            {
                // A same-named attribute is overwritten; other target attributes stay.
                xElement.SetAttributeValue(attr.Name, attr.Value);
            }
        }

        internal static bool IsAttributeTrue(this XElement xe)
        {
            // The comparison is case-sensitive against "False", so an absent attribute or "false"
            // counts as true.
            return GetAttribute(xe, MainWindow.IncludeAttributeName) != bool.FalseString;
        }
    }
}
