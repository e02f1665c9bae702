using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Cylarel.CommonUI
{
    /// <summary>
    /// Small helpers for dialogs and lists.
    /// </summary>
    public static class GuiHelper
    {
        /// <summary>
        /// One entry per member of the enumeration, in declaration order, shown with underscores as
        /// spaces.
        /// </summary>
        public static List<EnumerationValue> ConvertEnumForBinding(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<object>()
                .Select(value => new EnumerationValue(Enum.GetName(enumType, value).Replace('_', ' '), value))
                .ToList();
        }

        /// <summary>
        /// Lets the user pick a folder, starting at the given one, and writes the choice into the
        /// text box; a cancelled choice leaves the text box unchanged.
        /// </summary>
        public static void SelectFolderToTextBox(TextBox textBox, string initialFolder)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = initialFolder })
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    textBox.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
