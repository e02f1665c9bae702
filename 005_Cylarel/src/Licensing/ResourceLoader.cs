/*
 * Opens a named file as a stream and parses numbers and fonts from text. The public GetFileStream
 * overloads capture the calling assembly and pass it to a private worker. The worker tries a disk
 * path first, mapped by the shared WebServer when one is set, else taken as given or resolved
 * beside the calling or this assembly. It then tries the manifest resources of the calling,
 * executing and entry assemblies. GetInteger and GetDouble check text against the numeric regexes
 * before parsing and keep the default on any failure, and GetFont takes its size through
 * GetDouble.
 */
using System;
using System.Reflection;
using System.IO;
using System.Globalization;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml;
using System.Web;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Finds files and embedded resources and parses values for the licensing programs. The same
    /// loader as Cylarel.Chart.ResourceLoader, without the chart's WPF members, with GetFont and
    /// the one-argument GetFileStream that the WinForms programs call.
    /// </summary>
    public class ResourceLoader
    {
        /// <summary>
        /// Matches any number of leading minus signs, then at least one digit, at most one
        /// current-culture decimal separator and more digits: with "." as separator "-12.5" and
        /// "--3" match, while ".5" and "1,000" do not. The separator is backslash-escaped inside
        /// the character class, and it is read once when the type initializes, so a later culture
        /// change is not seen.
        /// </summary>
        public static readonly Regex NumericTemplate = new Regex("^\\-*\\d+[\\" + NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator + "]{0,1}\\d*$");
        /// <summary>
        /// Same pattern fixed to the en-US separator ".", so "3.14" matches whatever the current
        /// culture is; GetDouble uses it as its second try.
        /// </summary>
        public static readonly Regex USNumericTemplate = new Regex("^\\-*\\d+[\\" + new CultureInfo("en-US").NumberFormat.CurrencyDecimalSeparator + "]{0,1}\\d*$");

        /// <summary>
        /// Static, so one value is shared by every lookup in the process; while it is null,
        /// GetFileStream resolves relative names against assembly directories instead.
        /// </summary>
        static HttpServerUtility m_WebServer = null;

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
                // The first name that equals the request or ends with "." plus it wins, so
                // "logo.png" finds "App.Images.logo.png"; when several names share that suffix,
                // the enumeration order picks one.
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
            // Null comes back when the assembly is null or no resource name matches, so callers
            // must test the result.
            string resource = LookForResource(assembly, asResourceName);
            if (resource != null)
                fs = assembly.GetManifestResourceStream(resource);

            return fs;
        }

        /// <summary>
        /// Looks for the file beside the calling assembly, then in the file system and the
        /// embedded resources, as GetFileStream(asFileName, true) does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Stream GetFileStream(string asFileName)
        {
            // NoInlining keeps this method a real stack frame, so GetCallingAssembly reports the
            // assembly of the code that called it and not this one.
            return GetFileStream(asFileName, true, Assembly.GetCallingAssembly());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Stream GetFileStream(string asFileName, bool abLookInFileSystem)
        {
            return GetFileStream(asFileName, abLookInFileSystem, Assembly.GetCallingAssembly());
        }

        private static Stream GetFileStream(string asFileName, bool abLookInFileSystem, Assembly aoCallingAssembly)
        {
            Stream fs = null;

            // A relative name here is resolved against the process's current directory, before any
            // assembly directory is tried.
            if (abLookInFileSystem && File.Exists(asFileName))
            {
                fs = File.OpenRead(asFileName);
            }
            else
            {
                string letsTryThis = null;
                // A set WebServer takes precedence over assembly directories; its mapped path is
                // only opened when abLookInFileSystem is true, because the check below requires
                // it.
                if (m_WebServer != null)
                    letsTryThis = m_WebServer.MapPath(asFileName);
                else if (abLookInFileSystem)
                {
                    if (!Path.IsPathRooted(asFileName))
                    {
                        // Location is empty for an assembly loaded from bytes, so the executing
                        // assembly's directory is the fallback.
                        if (!string.IsNullOrEmpty(aoCallingAssembly.Location))
                        {
                            letsTryThis = Path.GetDirectoryName(aoCallingAssembly.Location) +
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

                if (abLookInFileSystem && !string.IsNullOrEmpty(letsTryThis) && File.Exists(letsTryThis))
                {
                    fs = File.OpenRead(letsTryThis);
                }
                else
                {
                    //try a resource
                    asFileName = asFileName.Replace( Path.DirectorySeparatorChar, '.' ).Replace( Path.AltDirectorySeparatorChar, '.' ).Replace( ' ', '_' );

                    if ( ( fs = ResourceLoader.GetResourceStream( aoCallingAssembly, asFileName ) ) == null )
                    {
                        if ( ( fs = ResourceLoader.GetResourceStream( Assembly.GetExecutingAssembly(), asFileName ) ) == null )
                        {
                            // GetEntryAssembly can return null; LookForResource then returns null,
                            // and so does this method.
                            fs = ResourceLoader.GetResourceStream( Assembly.GetEntryAssembly(), asFileName );
                        }
                    }
                }
            }
            // Null when nothing was found; any stream returned belongs to the caller, who must
            // dispose it.
            return fs;
        }

        public static bool IsNumeric(string asStr, Regex aoNumericTemplate)
        {
            // Null or empty text is never numeric, and any exception thrown while matching also
            // gives false.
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
            // The regex lets through text that int.Parse rejects, such as "--5", "3.7" or numbers
            // beyond the int range; Parse then throws, the catch swallows it and aiDefault is
            // returned.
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
            // Current-culture text is tried first, then en-US text: under a culture with "," as
            // separator, "2,5" and "2.5" both give 2.5.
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

        /// <summary>
        /// Returns the font that a Font element describes, in the attributes the chart's FontView
        /// writes: Name, Size, and Bold, Italic, Strikeout and Underline as "True" or "False".
        /// A missing size is the default font's.
        /// </summary>
        public static Font GetFont(XmlElement axFont)
        {
            FontStyle leStyle = FontStyle.Regular;
            // Styles are set only on an exact, case-sensitive "True"; "true" or a missing
            // attribute leaves the style off.
            if (axFont.GetAttribute("Bold") == bool.TrueString)
                leStyle |= FontStyle.Bold;
            if (axFont.GetAttribute("Italic") == bool.TrueString)
                leStyle |= FontStyle.Italic;
            if (axFont.GetAttribute("Strikeout") == bool.TrueString)
                leStyle |= FontStyle.Strikeout;
            if (axFont.GetAttribute("Underline") == bool.TrueString)
                leStyle |= FontStyle.Underline;

            // A missing Size attribute reads as an empty string, which IsNumeric rejects, so the
            // default font's size is used.
            float lfSize = (float)GetDouble(axFont.GetAttribute("Size"), SystemFonts.DefaultFont.Size);
            return new Font(axFont.GetAttribute("Name"), lfSize, leStyle);
        }
    }
}
