/*
 * Parses a layout XML element into grid dimensions and a list of control definitions, from which
 * the feature editor builds its checkboxes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

using System.Windows.Controls;

namespace Cylarel.Licensing.UserDataEditor
{
    public class FeatureListLayout
    {
        public FeatureListLayout()
        {
            // Created here so Controls is never null, even for an element with no Control
            // children.
            this.Controls = new ObservableCollection<ControlDefinition>();
        }

        public Int32 Columns { get; set; }
        public Int32 Rows { get; set; }
        public ObservableCollection<ControlDefinition> Controls { get; private set; }

        public static FeatureListLayout FromXml(XElement element)
        {
            FeatureListLayout layout = null;
            if (element != null)
            {
                // A missing Columns or Rows becomes -1, which makes ApplyLayout add no rows or
                // columns.
                layout = new FeatureListLayout()
                {
                    Columns = element.GetIntAttribute("Columns", -1),
                    Rows = element.GetIntAttribute("Rows", -1)
                };

                // Only direct Control children are read, in document order.
                IEnumerable<XElement> controlElements = element.Elements("Control").Select(ctrl => ctrl);
                foreach (XElement ctrlElt in controlElements)
                {
                    String type = ctrlElt.GetStringAttribute("Type", String.Empty);
                    // Only the "CheckBox" type is recognised; any other Type, or a missing one, is
                    // skipped without error.
                    switch (type)
                    {
                        case "CheckBox":
                            CheckboxDefinition def = CheckboxDefinition.FromXml(ctrlElt);
                            layout.Controls.Add(def);
                            break;
                    }
                }
            }
            return layout;
        }
    }
}
