/*
 * Converts between WPF Color values and strings for use as a TypeConverter. Strings are read in
 * one of three forms: a color name from Colors, 0x- or #-prefixed hex in several lengths, or
 * comma-separated decimal bytes. Colors are written back as a name when one matches exactly, or
 * else as decimal bytes. Both lookup tables are static, filled by FillNamedColors on the first
 * call that needs them, and shared by every instance. The standard-values list built from them is
 * cached under a lock, and colors can also become InstanceDescriptors that rebuild the value
 * through Color.FromArgb.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Media;

namespace Cylarel.Chart
{
    /// <summary>
    /// The members that read the static tables fill them first when they are still null, so no
    /// setup call is needed before use.
    /// </summary>
    class ColorConverter : TypeConverter
    {
        /// <summary>
        /// Return whether we can convert from the specified context and source type
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only strings are handled here; other source types get the base answer, and
            // ConvertFrom likewise hands them to the base class.
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Return whether we can convert to the specified context and destination type
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // InstanceDescriptor is claimed on top of what the base class allows; ConvertTo builds
            // it from Color.FromArgb with the four channel bytes.
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Maps each Color property name of Colors to its value; the default string comparer is
        /// case-sensitive, so "Red" matches but "red" does not.
        /// </summary>
        private static Dictionary<string, Color> m_NamedColors;	    // = null
        /// <summary>
        /// Reverse map from color value to name, used by ConvertTo to write known colors by name.
        /// </summary>
        private static Dictionary<Color, string> m_ColorToName;     // = null

        static void FillNamedColors()
        {
            // Create hashtable
            m_NamedColors = new Dictionary<string, Color>();
            m_ColorToName = new Dictionary<Color, string>();

            // Enumerate through the color names in the Colors class
            foreach (PropertyInfo pi in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                // Match only the ones that have type "Color"
                if (pi.PropertyType == typeof(Color))
                {
                    // Create Color-to-string mappings for that color
                    m_NamedColors[pi.Name] = (Color)pi.GetValue(null, null);
                    // Assigning through the indexer rather than Add means a color value shared by
                    // two names keeps whichever name is enumerated last, instead of throwing.
                    m_ColorToName[(Color)pi.GetValue(null, null)] = pi.Name;
                }
            }
        }

        /// <summary>
        /// Return whether the property containing the currently edited
        /// color defines support for a set of standard values
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Always true, so property grids offer the list from GetStandardValues;
            // GetStandardValuesExclusive is not overridden, so values outside the list are still
            // accepted.
            return true;
        }

        static object creatingCached = new object(); // token for thread safety
        static StandardValuesCollection cached;      // holds cached StandardValuesCollection

        /// <summary>
        /// Create a StandardValuesCollection that containts the known colors
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The lock lets the first caller build the collection once; every later caller gets
            // the same cached instance.
            lock (creatingCached)
            {
                if (cached != null)
                    return cached;
                if (m_NamedColors == null)
                    FillNamedColors();
                // The collection holds Color values, not names, in the dictionary's enumeration
                // order.
                cached = new StandardValuesCollection(m_NamedColors.Values);
            }
            return cached;
        }

        /// <summary>
        /// Return whether a string is a valid color representation
        /// </summary>
        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            // Is the value a string?
            if (value is string)
            {
                string strValue = (string)value;

                // Filled here because the name check below reads m_NamedColors.
                if (m_NamedColors == null)
                {
                    FillNamedColors();
                }

                // Check for compat color and webcolor
                if (strValue.StartsWith("0x") || strValue.StartsWith("0X") ||
                    strValue.StartsWith("#") || m_NamedColors.ContainsKey(strValue))
                {
                    // Any text with a hex prefix counts as valid whatever its length or digits;
                    // whether it actually parses is only found out in ConvertFrom.
                    return true;
                }

                // Lastly, check for raw values
                string listSeparator = ",";
                // Any text containing a comma is reported valid here, whatever its parts hold.
                string[] rawColorValues = strValue.Split(listSeparator.ToCharArray());
                // raw RGB, A,R,G,B
                if (rawColorValues.Length > 1) return true;
                // Named Color
                if (rawColorValues[0].Length < 4) return true;

                // A single part under four characters counts as valid, such as "128", which
                // ConvertFrom reads as alpha over white. Longer text with no prefix, comma or
                // known name, such as "FF0000", is not valid, and ResourceLoader.GetColor then
                // retries it with a "#" prefix.
                return false;
            }

            // Non-string values get the base class answer.
            return base.IsValid(context, value);
        }


        /// <summary>
        /// Convert from object to Color
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Non-string input is passed to the base class.
            string strValue = value as string;

            if (null == strValue)
            {
                return base.ConvertFrom(context, culture, value);
            }

            // Trimming comes before the name lookup, so " Red " still matches Red.
            strValue = strValue.Trim();


            // Empty value is equal to Colors.Transparent
            if (strValue.Length == 0)
            {
                // Empty or all-whitespace text yields Transparent rather than an error.
                return Colors.Transparent;
            }

            // Used for ConvertTo
            if (m_NamedColors == null)
            {
                FillNamedColors();
            }

            // Check known strings
            Color knownColor;
            // Named colors are checked before any numeric form.
            if (m_NamedColors.TryGetValue(strValue, out knownColor))
            {
                return knownColor;
            }


            // Need this info
            culture = culture == null ? CultureInfo.CurrentCulture : culture;
            // Comma is the list separator whatever the culture; the culture only reaches
            // ByteConverter for the raw values.
            string listSeparator = ",";

            System.ComponentModel.Int32Converter intConverter = new Int32Converter();
            System.ComponentModel.ByteConverter byteConverter = new ByteConverter();
            // Stays null when no hex form matches, which sends the text on to the raw-value
            // parsing below.
            object objColor = null;

            // Check if its the hex "0xFFFFFFFF"
            if (strValue.IndexOf(listSeparator) == -1)
            {
                // Lengths include the prefix: 0x plus eight digits is 0xAARRGGBB, so 0x80FF0000
                // gives A=128, R=255, G=0, B=0.
                if (strValue.Length == 10 && (strValue.StartsWith("0x") || strValue.StartsWith("0X")))
                {
                    // byte.Parse with HexNumber throws FormatException on a non-hex digit, as in
                    // 0xGG000000, and that exception leaves this method.
                    byte lnA = byte.Parse(strValue.Substring(2, 2), NumberStyles.HexNumber);
                    byte lnR = byte.Parse(strValue.Substring(4, 2), NumberStyles.HexNumber);
                    byte lnG = byte.Parse(strValue.Substring(6, 2), NumberStyles.HexNumber);
                    byte lnB = byte.Parse(strValue.Substring(8, 2), NumberStyles.HexNumber);

                    objColor = Color.FromArgb(lnA, lnR, lnG, lnB);
                }
                else if (strValue.Length == 9 && strValue.StartsWith("#"))
                {
                    // #AARRGGBB, the same layout behind a one-character prefix.
                    byte lnA = byte.Parse(strValue.Substring(1, 2), NumberStyles.HexNumber);
                    byte lnR = byte.Parse(strValue.Substring(3, 2), NumberStyles.HexNumber);
                    byte lnG = byte.Parse(strValue.Substring(5, 2), NumberStyles.HexNumber);
                    byte lnB = byte.Parse(strValue.Substring(7, 2), NumberStyles.HexNumber);

                    objColor = Color.FromArgb(lnA, lnR, lnG, lnB);
                }
                else if (strValue.Length == 8 && (strValue.StartsWith("0x") || strValue.StartsWith("0X")))
                {
                    // 0xRRGGBB has no alpha, and Color.FromRgb makes the result opaque.
                    byte lnR = byte.Parse(strValue.Substring(2, 2), NumberStyles.HexNumber);
                    byte lnG = byte.Parse(strValue.Substring(4, 2), NumberStyles.HexNumber);
                    byte lnB = byte.Parse(strValue.Substring(6, 2), NumberStyles.HexNumber);

                    objColor = Color.FromRgb(lnR, lnG, lnB);
                }
                else if (strValue.Length == 7 && strValue.StartsWith("#"))
                {
                    // #RRGGBB, opaque; for example #FF8000 gives 255, 128, 0.
                    byte lnR = byte.Parse(strValue.Substring(1, 2), NumberStyles.HexNumber);
                    byte lnG = byte.Parse(strValue.Substring(3, 2), NumberStyles.HexNumber);
                    byte lnB = byte.Parse(strValue.Substring(5, 2), NumberStyles.HexNumber);

                    objColor = Color.FromRgb(lnR, lnG, lnB);
                }
                else if (strValue.Length == 6 && (strValue.StartsWith("0x") || strValue.StartsWith("0X")))
                {
                    // Short form with one hex digit per channel, 0xARGB.
                    byte lnA = byte.Parse(strValue.Substring(2, 1), NumberStyles.HexNumber);
                    byte lnR = byte.Parse(strValue.Substring(3, 1), NumberStyles.HexNumber);
                    byte lnG = byte.Parse(strValue.Substring(4, 1), NumberStyles.HexNumber);
                    byte lnB = byte.Parse(strValue.Substring(5, 1), NumberStyles.HexNumber);

                    // Multiplying by 17 repeats the digit, so F becomes 255 (0xFF) and 8 becomes
                    // 136 (0x88); the product never exceeds 255, so the byte cast cannot wrap.
                    objColor = Color.FromArgb((byte)(lnA * 17), (byte)(lnR * 17), (byte)(lnG * 17), (byte)(lnB * 17));
                }
                else if (strValue.Length == 5 && strValue.StartsWith("#"))
                {
                    byte lnA = byte.Parse(strValue.Substring(1, 1), NumberStyles.HexNumber);
                    byte lnR = byte.Parse(strValue.Substring(2, 1), NumberStyles.HexNumber);
                    byte lnG = byte.Parse(strValue.Substring(3, 1), NumberStyles.HexNumber);
                    byte lnB = byte.Parse(strValue.Substring(4, 1), NumberStyles.HexNumber);

                    // #ARGB, widened the same way.
                    objColor = Color.FromArgb((byte)(lnA * 17), (byte)(lnR * 17), (byte)(lnG * 17), (byte)(lnB * 17));
                }
                else if (strValue.Length == 5 && (strValue.StartsWith("0x") || strValue.StartsWith("0X")))
                {
                    // A length of 5 can be #ARGB or 0xRGB; the prefix decides which branch runs.
                    byte lnR = byte.Parse(strValue.Substring(2, 1), NumberStyles.HexNumber);
                    byte lnG = byte.Parse(strValue.Substring(3, 1), NumberStyles.HexNumber);
                    byte lnB = byte.Parse(strValue.Substring(4, 1), NumberStyles.HexNumber);

                    objColor = Color.FromRgb((byte)(lnR * 17), (byte)(lnG * 17), (byte)(lnB * 17));
                }
                else if (strValue.Length == 4 && strValue.StartsWith("#"))
                {
                    //RGB color
                    byte lnR = byte.Parse(strValue.Substring(1, 1), NumberStyles.HexNumber);
                    byte lnG = byte.Parse(strValue.Substring(2, 1), NumberStyles.HexNumber);
                    byte lnB = byte.Parse(strValue.Substring(3, 1), NumberStyles.HexNumber);

                    // #RGB, opaque; for example #F80 gives 255, 136, 0.
                    objColor = Color.FromRgb((byte)(lnR * 17), (byte)(lnG * 17), (byte)(lnB * 17));
                }
                else if (strValue.StartsWith("#") && strValue.Length > 9 && !strValue.StartsWith("#0x"))
                {
                    // Over-long "#" text is rejected here unless it begins with "#0x". Every other
                    // unmatched length, such as #12345, falls through to the raw-value parsing
                    // below.
                    throw new FormatException(String.Format("{0} isn't a valid color (integer too large).", strValue));
                }
            }

            if (objColor == null)
            {
                // Raw color values "R, G, B" and "A, R, G, B"
                string[] rawColorValues = strValue.Split(listSeparator.ToCharArray());
                // Each comma-separated part must be one whole byte from 0 to 255; ByteConverter
                // throws for anything else, including values out of range.
                byte[] byteValues = new byte[rawColorValues.Length];

                // Convert each into a byte type
                for (int x = 0; x < byteValues.Length; x++)
                {
                    byteValues[x] = (byte)byteConverter.ConvertFrom(context, culture, rawColorValues[x]);
                }

                // The part count picks the layout. One part is alpha over white, so "128" gives
                // half-transparent white; three parts are opaque R, G, B; four are A, R, G, B. Two
                // parts, or five or more, throw ArgumentException.
                switch (rawColorValues.Length)
                {
                    case 1:
                        objColor = Color.FromArgb(byteValues[0], 255, 255, 255);
                        break;
                    case 3:
                        objColor = Color.FromRgb(byteValues[0], byteValues[1], byteValues[2]);
                        break;
                    case 4:
                        objColor = Color.FromArgb(byteValues[0], byteValues[1], byteValues[2], byteValues[3]);
                        break;
                    default:
                        throw new ArgumentException(strValue + " is not a valid color value.");
                }
            }

            return objColor;
        }

        /// <summary>
        /// Convert Color to some other type
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Convert Color to string
            if (destinationType == typeof(string) && value is Color)
            {
                Color ourColor = (Color)value;

                // The reverse table is filled here too, since ConvertTo may be the first call on
                // the type.
                if (m_ColorToName == null)
                {
                    FillNamedColors();
                }

                // Used for ConvertFrom
                if (m_ColorToName.ContainsKey(ourColor))
                {
                    // An exact ARGB match returns the property name; for example Colors.Red gives
                    // "Red", which ConvertFrom reads back through the name table.
                    return m_ColorToName[ourColor];
                }

                // Need this info
                culture = culture == null ? CultureInfo.CurrentCulture : culture;
                string listSeparator = ",";

                // Build the byte array into a string
                System.Text.StringBuilder strRet = new System.Text.StringBuilder();

                // Alpha is written only when the color is not fully opaque, so the text has three
                // parts for opaque colors and four otherwise, the counts ConvertFrom reads as RGB
                // and ARGB.
                if (ourColor.A != 255)
                {
                    strRet.Append(ourColor.A);
                    strRet.Append(listSeparator);
                    strRet.Append(" ");
                }

                strRet.Append(ourColor.R);
                strRet.Append(listSeparator);
                strRet.Append(" ");
                strRet.Append(ourColor.G);
                strRet.Append(listSeparator);
                strRet.Append(" ");
                strRet.Append(ourColor.B);

                // Example: A=128, R=255, G=0, B=0 gives "128, 255, 0, 0", and opaque 10, 20, 30
                // gives "10, 20, 30".
                return strRet.ToString();
            }

            // Convert from Color instance to InstanceDescriptor
            if (destinationType == typeof(InstanceDescriptor) && value is Color)
            {
                Color ourColor = (Color)value;
                // The descriptor names the four-byte FromArgb overload, so designer serialization
                // can rebuild the color as a call with A, R, G, B in that order.
                MethodInfo mi = typeof(Color).GetMethod("FromArgb", new Type[] { typeof(byte), typeof(byte), typeof(byte), typeof(byte) });

                return new InstanceDescriptor(mi, new object[] { ourColor.A, ourColor.R, ourColor.G, ourColor.B });
            }

            // Pass unhandled cases to base class
            return base.ConvertTo(context, culture, value, destinationType);
        }

    }
}
