/*
 * Static helpers for loading chart resources and for reading or writing typed values in layout
 * XML. GetFileStream first tries the file system (or a web server path when WebServer is set),
 * then the manifest resources of the calling, executing and entry assemblies; GetImage builds on
 * it. Numbers are read through two regex templates, the current culture's and en-US, so a value
 * written with either decimal separator parses. Colors, vectors and fonts are converted to and
 * from attribute strings, colors through ColorConverter.
 */
using System;
using System.Reflection;
using System.IO;
using System.Globalization;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows;
using System.Reflection.Emit;
using System.Web;

namespace Cylarel.Chart
{
    public class ResourceLoader
    {
        /// <summary>
        /// Accepts any number of leading minus signs, then one or more digits, at most one decimal
        /// separator and optional trailing digits. So "-12.5" and "3." match, but "+1", ".5" and
        /// "1e5" do not. The separator is that of the culture current when the type is first
        /// initialized.
        /// </summary>
        public static readonly Regex NumericTemplate = new Regex("^\\-*\\d+[\\" + NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator + "]{0,1}\\d*$");
        /// <summary>
        /// Same shape with the en-US separator, so text written with a period still matches when
        /// the current culture uses a comma.
        /// </summary>
        public static readonly Regex USNumericTemplate = new Regex("^\\-*\\d+[\\" + new CultureInfo("en-US").NumberFormat.CurrencyDecimalSeparator + "]{0,1}\\d*$");

        /// <summary>
        /// Static, so one web server mapping applies to every caller; when it is set, GetFileStream
        /// resolves names through MapPath.
        /// </summary>
        static HttpServerUtility m_WebServer = null;

        /// <summary>
        /// Only static members are used, and the protected constructor blocks direct construction
        /// while still allowing derived classes.
        /// </summary>
        protected ResourceLoader()
        {
        }

        public static HttpServerUtility WebServer
        {
            get
            {
                return ResourceLoader.m_WebServer;
            }
            set
            {
                ResourceLoader.m_WebServer = value;
            }
        }

        /// <summary>
        /// Returns the actual name of the resource in the assembly
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="asResourceName"></param>
        /// <returns>null if resource could not be found</returns>
        private static string LookForResource(Assembly assembly, string asResourceName)
        {
            if (assembly != null)
            {
                // The first manifest name that equals the requested name, or ends with a dot plus
                // it, wins. So "logo.png" matches "Images.logo.png", and with several candidates
                // the manifest order decides.
                foreach (string s in assembly.GetManifestResourceNames())
                {
                    if (s.Equals(asResourceName))
                        return s;
                    if (s.EndsWith("." + asResourceName))
                        return s;
                }
            }
            else
                return null;

            return null;
        }


        public static Stream GetResourceStream( Assembly assembly, string asResourceName)
        {
            Stream fs = null;
            // A null assembly or an unmatched name leaves the stream null, so callers must check
            // for null.
            string resource = LookForResource(assembly, asResourceName);
            if (resource != null)
                fs = assembly.GetManifestResourceStream(resource);

            return fs;
        }

        public static Stream GetFileStream(string asFileName, bool abLookInFileSystem)
        {
            Stream fs = null;

            // The given path is tried as-is first, so a relative name resolves against the current
            // directory.
            if (abLookInFileSystem && File.Exists(asFileName))
            {
                fs = File.OpenRead(asFileName);
            }
            else
            {
                string letsTryThis = null;
                // With a web server set, the name is mapped through it even when file-system
                // lookup is off, but the result is only opened when abLookInFileSystem is true.
                if (m_WebServer != null)
                    letsTryThis = m_WebServer.MapPath(asFileName);
                else if (abLookInFileSystem)
                {
                    // Relative names are retried next to the calling assembly, or next to the
                    // executing assembly when the caller has no location, as for an assembly
                    // loaded from bytes.
                    if (!Path.IsPathRooted(asFileName))
                    {
                        if (!string.IsNullOrEmpty(Assembly.GetCallingAssembly().Location))
                        {
                            letsTryThis = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) +
                                        Path.DirectorySeparatorChar + asFileName;
                        }
                        else if (!string.IsNullOrEmpty(Assembly.GetExecutingAssembly().Location))
                        {
                            letsTryThis = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                        Path.DirectorySeparatorChar + asFileName;
                        }
                    }
                    else
                    {
                        letsTryThis = asFileName;
                    }
                }

                // Only an existing file is opened; otherwise the search moves on to embedded
                // resources.
                if (abLookInFileSystem && !string.IsNullOrEmpty(letsTryThis) && File.Exists(letsTryThis))
                {
                    fs = File.OpenRead(letsTryThis);
                }
                else
                {
                    //try a resource
                    asFileName = asFileName.Replace( Path.DirectorySeparatorChar, '.' ).Replace( Path.AltDirectorySeparatorChar, '.' ).Replace( ' ', '_' );

                    // Path separators become dots and spaces become underscores to match manifest
                    // resource naming, so "Images/my logo.png" becomes "Images.my_logo.png". The
                    // calling, executing and entry assemblies are then tried in that order.
                    if ( ( fs = ResourceLoader.GetResourceStream( Assembly.GetCallingAssembly(), asFileName ) ) == null )
                    {
                        if ( ( fs = ResourceLoader.GetResourceStream( Assembly.GetExecutingAssembly(), asFileName ) ) == null )
                        {
                            fs = ResourceLoader.GetResourceStream( Assembly.GetEntryAssembly(), asFileName );
                        }
                    }
                }
            }
            // Null when nothing was found; a non-null stream belongs to the caller, who must
            // dispose it.
            return fs;
        }

        /// <summary>
        /// Looks in the file system first, then in the embedded resources.
        /// </summary>
        public static Stream GetFileStream(string asFileName)
        {
            return GetFileStream(asFileName, true);
        }

        public static bool IsNumeric(string asStr)
        {
            bool b;
            // The current-culture template is tried first, then en-US.
            b = ResourceLoader.IsNumeric(asStr, ResourceLoader.NumericTemplate);

            if (!b)
                b = ResourceLoader.IsNumeric(asStr, ResourceLoader.USNumericTemplate);

            return b;
        }

        public static bool IsNumeric(string asStr, Regex aoNumericTemplate)
        {
            // Null or empty text is never numeric.
            if (string.IsNullOrEmpty(asStr))
                return false;

            try
            {
                if (aoNumericTemplate.Match(asStr).Success)
                    return true;
                else
                    return false;
            }
            catch
            {
                // Any exception from matching is reported as not numeric.
                return false;
            }
        }

        /// <summary>
        /// Returns the parsed value
        /// </summary>
        /// <param name="asValue"></param>
        /// <param name="aiDefault"></param>
        /// <returns></returns>
        public static int GetInteger(string asValue, int aiDefault)
        {
            int i = aiDefault;
            // Only the current-culture template is checked, and int.Parse then rejects decimals,
            // overflow and repeated signs. So "12.5", "99999999999" or "--5" all keep aiDefault.
            if (IsNumeric(asValue, NumericTemplate))
            {
                try
                {
                    i = int.Parse(asValue);
                }
                catch (Exception)
                {
                }
            }
            return i;
        }

        /// <summary>
        /// Returns the parsed value
        /// </summary>
        /// <param name="asValue"></param>
        /// <param name="afDefault"></param>
        /// <returns></returns>
        
        public static double GetDouble(string asValue, double afDefault)
        {
            double f = afDefault;
            // Example in a culture with a comma separator: "1,5" matches the local template and
            // gives 1.5, while "1.5" fails it and is read through en-US, also giving 1.5. Text
            // matching neither template, or matching but failing to parse such as "--1", returns
            // afDefault.
            if (IsNumeric(asValue, NumericTemplate))
            {
                try
                {
                    f = double.Parse(asValue);
                }
                catch (Exception)
                {
                }
            }
            else if (IsNumeric(asValue, USNumericTemplate))
            {
                try
                {
                    f = double.Parse(asValue, new CultureInfo("en-US"));
                }
                catch (Exception)
                {
                }
            }
            return f;
        }

        public static bool HasVector(XmlElement axVector, string asPrefix)
        {
            // All three of prefix+X, prefix+Y and prefix+Z must exist; for the prefix "Up" that is
            // UpX, UpY and UpZ.
            return axVector.HasAttribute(asPrefix + "X") && axVector.HasAttribute(asPrefix + "Y") && axVector.HasAttribute(asPrefix + "Z");
        }

        public static Vector3D GetVector3D(XmlElement axVector, string asPrefix)
        {
            // A missing attribute reads as the empty string, which GetDouble turns into 0.
            double lfX = ResourceLoader.GetDouble(axVector.GetAttribute(asPrefix + "X"), 0);
            double lfY = ResourceLoader.GetDouble(axVector.GetAttribute(asPrefix + "Y"), 0);
            double lfZ = ResourceLoader.GetDouble(axVector.GetAttribute(asPrefix + "Z"), 0);
            return new Vector3D(lfX, lfY, lfZ);
        }

        public static void SetVector3D(XmlElement axVector, string asPrefix, Vector3D avVector)
        {
            // en-US formatting makes the decimal point a period whatever the current culture, and
            // GetDouble accepts that form through the en-US template.
            axVector.SetAttribute(asPrefix + "X", avVector.X.ToString(new CultureInfo("en-US")));
            axVector.SetAttribute(asPrefix + "Y", avVector.Y.ToString(new CultureInfo("en-US")));
            axVector.SetAttribute(asPrefix + "Z", avVector.Z.ToString(new CultureInfo("en-US")));
        }

        public static Color GetColor(string asColor, Color aoDefaultColor)
        {
            Color lo = aoDefaultColor;
            // Empty text keeps the default without calling the converter.
            if (!asColor.Equals(string.Empty))
            {
                try
                {
                    // This resolves to Cylarel.Chart.ColorConverter, because a type in the
                    // enclosing namespace takes precedence over the one imported from
                    // System.Windows.Media.
                    ColorConverter oColorTypeConverter = new ColorConverter();

                    // Text the converter rejects, such as the bare hex "FF8000", gets a "#" prefix
                    // and is parsed as "#FF8000".
                    if (!oColorTypeConverter.IsValid(asColor))
                    {
                        asColor = "#" + asColor;
                    }

                    // Any failure inside this block, including a parse error, leaves
                    // aoDefaultColor as the result.
                    lo = (Color)oColorTypeConverter.ConvertFromString(asColor);
                }
                catch (Exception exc)
                {
                    string s = exc.Message;
                }
            }
            return lo;
        }

        public static string ColorToString(Color aoColor)
        {
            ColorConverter oColorTypeConverter = new ColorConverter();
            // Gives the color's name when one matches exactly; otherwise gives "A, R, G, B", with
            // alpha left out when the color is opaque.
            return oColorTypeConverter.ConvertToString(aoColor); 
        }

        /// <summary>
        /// GDI+ forms of GetColor and ColorToString for the WinForms views and the older Style.
        /// </summary>
        public static System.Drawing.Color GetColor(string asColor, System.Drawing.Color aoDefaultColor)
        {
            // Channels are copied one by one in both directions, so the default and the result
            // keep their exact ARGB bytes, though a named GDI+ color comes back unnamed.
            Color lo = GetColor(asColor, Color.FromArgb(aoDefaultColor.A, aoDefaultColor.R, aoDefaultColor.G, aoDefaultColor.B));
            return System.Drawing.Color.FromArgb(lo.A, lo.R, lo.G, lo.B);
        }

        public static string ColorToString(System.Drawing.Color aoColor)
        {
            // The GDI+ color's channels are passed through the WPF form, so the string is one
            // GetColor reads back.
            return ColorToString(Color.FromArgb(aoColor.A, aoColor.R, aoColor.G, aoColor.B));
        }

        /// <summary>
        /// Reads a font as Cylarel.Licensing's ResourceLoader does.
        /// </summary>
        public static System.Drawing.Font GetFont(XmlElement axFont)
        {
            return Cylarel.Licensing.ResourceLoader.GetFont(axFont);
        }

        /// <summary>
        /// Writes the font as the "Font" child of axParent, in the form GetFont reads.
        /// </summary>
        public static void SetFont(XmlElement axParent, System.Drawing.Font aoFont)
        {
            // An existing Font child is reused and its attributes overwritten; otherwise a new one
            // is appended.
            XmlElement lxFont = (XmlElement)axParent.SelectSingleNode("Font");
            if (lxFont == null)
                lxFont = (XmlElement)axParent.AppendChild(axParent.OwnerDocument.CreateElement("Font"));
            lxFont.SetAttribute("Name", aoFont.Name);
            // Size uses en-US formatting, and the style flags are written as "True" or "False".
            lxFont.SetAttribute("Size", aoFont.Size.ToString(new CultureInfo("en-US")));
            lxFont.SetAttribute("Bold", aoFont.Bold.ToString());
            lxFont.SetAttribute("Italic", aoFont.Italic.ToString());
            lxFont.SetAttribute("Strikeout", aoFont.Strikeout.ToString());
            lxFont.SetAttribute("Underline", aoFont.Underline.ToString());
        }

        public static BitmapImage GetImage(string asImageName)
        {
            BitmapImage oImageSource = null;

            // Null or blank names return null without searching.
            if (asImageName != null && !asImageName.Trim().Equals(string.Empty))
            {
                Stream fs = GetFileStream(asImageName, true);

                if (fs != null)
                {
                    try
                    {
                        oImageSource = new BitmapImage();
                        oImageSource.BeginInit();
                        // OnLoad makes EndInit read the whole stream, which is why the stream can
                        // be disposed in the finally block right after.
                        oImageSource.CacheOption = BitmapCacheOption.OnLoad;
                        oImageSource.StreamSource = fs;
                        oImageSource.EndInit();
                    }
                    finally
                    {
                        fs.Dispose();
                    }
                }
                else
                {
                    try
                    {
                        // When no file or resource stream exists, the name is treated as a
                        // relative or absolute URI. Any failure here is rethrown as
                        // FileNotFoundException carrying the name.
                        Uri oUri = new Uri(asImageName, UriKind.RelativeOrAbsolute);
                        oImageSource = new BitmapImage(oUri);
                    }
                    catch
                    {
                        throw new FileNotFoundException("Cylarel.Chart.FileNotFoundException", asImageName);
                    }
                }
            }

            return oImageSource;
        }


    }
}
