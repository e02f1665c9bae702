/*
 * Describes one checkbox in a feature layout, built from a Control XML element; FromXml returns
 * null for a null element, missing Row, Column or FeatureIndex attributes become -1, and a missing
 * Name becomes an empty string.
 */
using System;
using System.Xml.Linq;

namespace Cylarel.Licensing.UserDataEditor
{
    public class CheckboxDefinition : ControlDefinition
    {
        public Int32 FeatureIndex { get; set; }
        public String Name { get; set; }

        public static CheckboxDefinition FromXml(XElement element)
        {
            CheckboxDefinition checkBoxDef = null;
            if (element != null)
            {
                checkBoxDef = new CheckboxDefinition()
                {
                    Row = element.GetIntAttribute("Row", -1),
                    Column = element.GetIntAttribute("Column", -1),
                    FeatureIndex = element.GetIntAttribute("FeatureIndex", -1),
                    Name = element.GetStringAttribute("Name", String.Empty)
                };
            }
            return checkBoxDef;
        }
    }
}
