/*
 * Turns a feature-flag string into a grid of checkboxes and back again. ReadLayout parses XML into
 * a FeatureListLayout, and ApplyLayout builds Auto-sized grid rows and columns plus one CheckBox
 * per checkbox definition, storing each control on its definition. When UserData changes,
 * PreprocessUserData decodes the hex string into bits and ticks the checkbox whose FeatureIndex
 * matches each bit. Ticking or unticking a box then rebuilds the string through CreateUserData.
 * With ConvertToInt set, the string is a decimal integer instead of hex. Layout must be set before
 * UserData changes, because both conversions read Layout.Controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

using System.Windows;
using System.Windows.Controls;

namespace Cylarel.Licensing.UserDataEditor
{
    public class FeatureListEditor : UserDataControl
    {
        public FeatureListEditor()
            : base()
        {
            // Defaults to the hex form; a subclass can set ConvertToInt to exchange decimal
            // integers instead.
            this.ConvertToInt = false;
        }

        public String AssemblyDirectory
        {
            get
            {
                // Turns the assembly's code-base URI into an unescaped local path and returns that
                // path's directory.
                String codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);

                String path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        public Grid          Container { get; set; }
        public FeatureListLayout Layout { get; private set; }

        protected Boolean ConvertToInt { get; set; }

        protected void ApplyLayout(FeatureListLayout layout)
        {
            // Stored even without a Container, but then no checkboxes exist, so decoding changes
            // nothing and encoding yields all-false bits.
            this.Layout = layout;
            if (Container != null)
            {
                Container.RowDefinitions.Clear();
                Container.ColumnDefinitions.Clear();

                // A negative Rows or Columns, which is the default when the attribute is missing,
                // adds no definitions.
                for (Int32 idx = 0; idx < layout.Rows; idx++)
                {
                    RowDefinition def = new RowDefinition();
                    def.Height = GridLength.Auto;
                    Container.RowDefinitions.Add(def);
                }

                for (Int32 idx = 0; idx < layout.Columns; idx++)
                {
                    ColumnDefinition def = new ColumnDefinition();
                    def.Width = GridLength.Auto;
                    Container.ColumnDefinitions.Add(def);
                }

                // Only CheckboxDefinition entries get a control; any other definition is left
                // without one.
                foreach (ControlDefinition control in layout.Controls)
                {
                    Control addCtrl = null;
                    CheckboxDefinition chkBox = control as CheckboxDefinition;
                    if (chkBox != null)
                    {
                        CheckBox chkBoxCtrl = new CheckBox();
                        chkBoxCtrl.Content = chkBox.Name;

                        // Both events go to FeatureChanged, so either state change regenerates
                        // UserData.
                        chkBoxCtrl.Checked += new RoutedEventHandler(FeatureChanged);
                        chkBoxCtrl.Unchecked += new RoutedEventHandler(FeatureChanged);
                        addCtrl = chkBoxCtrl;
                    }

                    if (addCtrl != null)
                    {
                        // Keeping the control on its definition lets the conversions map a
                        // FeatureIndex back to its checkbox.
                        control.Control = addCtrl;
                        Grid.SetColumn(addCtrl, control.Column);
                        Grid.SetRow(addCtrl, control.Row);

                        Container.Children.Add(addCtrl);
                    }
                }
            }
        }

        protected override void PreprocessUserData(String asUserData)
        {
            Int32 val;
            // Example: with ConvertToInt set, "5" becomes the four bytes of 5 in machine byte
            // order, "05000000" on a little-endian machine, before the bits are read.
            if (this.ConvertToInt && Int32.TryParse(asUserData, out val))
            {
                Byte[] valBytes = BitConverter.GetBytes(val);
                asUserData = ByteArrayToString(valBytes);
            }

            // Null when the string is empty, has an odd length or is not hex, and then no checkbox
            // changes; bit idx is bit idx%8 of byte idx/8, counting from the least significant
            // bit.
            BitArray bits = StringToBitArray(asUserData);
            if (bits != null)
            {
                for (Int32 idx = 0; idx < bits.Length; idx++)
                {
                    // The first checkbox with a matching FeatureIndex wins, and bits with no such
                    // checkbox are ignored.
                    ControlDefinition def = this.Layout.Controls.Where(
                        x => (x is CheckboxDefinition) && ((CheckboxDefinition)x).FeatureIndex == idx).FirstOrDefault();
                    if (def != null)
                    {
                        CheckBox chkBox = def.Control as CheckBox;
                        if (chkBox != null)
                        {
                            chkBox.IsChecked = bits[idx];
                        }
                    }
                }
            }
            // Set only after the loop, so on the first load the Checked and Unchecked events
            // raised by the loop do not rewrite UserData.
            this.doReplaceUserData = true;
        }

        protected void ReadLayout(String uri)
        {
            XElement layoutElt = XElement.Load(uri);
            ReadLayout(layoutElt);
        }

        protected void ReadLayout(Stream fileName)
        {
            XElement layoutElt = XElement.Load(fileName);
            ReadLayout(layoutElt);
        }

        protected void ReadLayout(XElement layoutElt)
        {
            if (layoutElt != null)
            {
                FeatureListLayout layout = FeatureListLayout.FromXml(layoutElt);
                if (layout != null)
                {
                    ApplyLayout(layout);
                }
            }
        }

        private String CreateUserData()
        {
            // The bit count equals the number of checkboxes, so only FeatureIndex values from 0 to
            // count-1 are written; bits without a matching checkbox stay false.
            Int32 numCheckboxes = this.Layout.Controls.Where(def => def is CheckboxDefinition).Count();

            BitArray bits = new BitArray(numCheckboxes);
            for (Int32 idx = 0; idx < bits.Length; idx++)
            {
                ControlDefinition def = this.Layout.Controls.Where(x => (x is CheckboxDefinition) && ((CheckboxDefinition)x).FeatureIndex == idx).FirstOrDefault();
                if (def != null)
                {
                    CheckBox chkBox = def.Control as CheckBox;
                    if (chkBox != null)
                    {
                        // An indeterminate (null) state counts as unchecked.
                        bits[idx] = chkBox.IsChecked.GetValueOrDefault(false);
                    }
                }
            }

            // Example: three checkboxes with indexes 0 and 2 ticked give bits 1,0,1, the byte 0x05
            // and the string "05".
            String userData = this.BitArrayToString(bits);

            Int32 val;
            // The hex string is read as one hexadecimal number, so "05" becomes "5"; a string that
            // does not fit an Int32 fails to parse and is returned as hex.
            if (this.ConvertToInt && Int32.TryParse(userData, System.Globalization.NumberStyles.HexNumber,
                                                        System.Globalization.CultureInfo.InvariantCulture, out val))
            {
                userData = val.ToString();
            }
            return userData;
        }

        private void FeatureChanged(Object sender, RoutedEventArgs e)
        {
            if (this.doReplaceUserData)
            {
                // Cleared while UserData is set, so the change handler does not run
                // PreprocessUserData and reset the checkboxes from their own output.
                this.doCallPreprocess = false;
                this.UserData = CreateUserData();
                this.doCallPreprocess = true;
            }
        }
    }
}
