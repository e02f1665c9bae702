/*
 * Holds the grid cell of a layout entry and the WPF control created for it.
 */
using System;

using System.Windows.Controls;

namespace Cylarel.Licensing.UserDataEditor
{
    public class ControlDefinition
    {
        public Int32 Column { get; set; }
        public Int32 Row { get; set; }

        internal Control Control { get; set; }
    }
}
