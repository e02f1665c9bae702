// Stand-in for WPFLocalizeExtension: {lex:Loc Key} reads the string of that key from the .resx
// dictionary named by ResxLocalizationProvider.DefaultAssembly/DefaultDictionary (the last ones set),
// in the current UI culture; a key it cannot find is shown as the key. LocalizeDictionary.DesignCulture
// only matters to a designer and is kept as it is set.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://wpflocalizeextension.codeplex.com", "WPFLocalizeExtension.Extensions")]
[assembly: XmlnsDefinition("http://wpflocalizeextension.codeplex.com", "WPFLocalizeExtension.Engine")]
[assembly: XmlnsDefinition("http://wpflocalizeextension.codeplex.com", "WPFLocalizeExtension.Providers")]
[assembly: XmlnsPrefix("http://wpflocalizeextension.codeplex.com", "lex")]

namespace WPFLocalizeExtension.Extensions
{
    using WPFLocalizeExtension.Providers;

    [MarkupExtensionReturnType(typeof(string))]
    public class LocExtension : MarkupExtension
    {
        public LocExtension()
        {
        }

        public LocExtension(string key)
        {
            Key = key;
        }

        [ConstructorArgument("key")]
        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The string is looked up once, when the XAML is loaded, so a later change of UI
            // culture or of the default dictionary does not update it. The real extension
            // refreshes localized values when the culture changes.
            ResourceManager manager = ResxLocalizationProvider.GetResourceManager();
            string value = null;
            try
            {
                value = manager == null || Key == null ? null : manager.GetString(Key, CultureInfo.CurrentUICulture);
            }
            catch (MissingManifestResourceException)
            {
            }

            return value ?? Key;
        }
    }
}

namespace WPFLocalizeExtension.Engine
{
    public class LocalizeDictionary : DependencyObject
    {
        public static readonly DependencyProperty DesignCultureProperty =
            DependencyProperty.RegisterAttached("DesignCulture", typeof(string), typeof(LocalizeDictionary), new PropertyMetadata(null));

        public static string GetDesignCulture(DependencyObject element)
        {
            return (string)element.GetValue(DesignCultureProperty);
        }

        public static void SetDesignCulture(DependencyObject element, string value)
        {
            element.SetValue(DesignCultureProperty, value);
        }
    }
}

namespace WPFLocalizeExtension.Providers
{
    public class ResxLocalizationProvider : DependencyObject
    {
        public static readonly DependencyProperty DefaultAssemblyProperty =
            DependencyProperty.RegisterAttached("DefaultAssembly", typeof(string), typeof(ResxLocalizationProvider), new PropertyMetadata(null, OnDefaultChanged));

        public static readonly DependencyProperty DefaultDictionaryProperty =
            DependencyProperty.RegisterAttached("DefaultDictionary", typeof(string), typeof(ResxLocalizationProvider), new PropertyMetadata(null, OnDefaultChanged));

        /// <summary>
        /// A single static pair serves the whole program, so the value last set on any element
        /// wins. There is no per-element inheritance as in the real provider.
        /// </summary>
        private static string defaultAssembly;
        private static string defaultDictionary;

        public static string GetDefaultAssembly(DependencyObject element)
        {
            return (string)element.GetValue(DefaultAssemblyProperty);
        }

        public static void SetDefaultAssembly(DependencyObject element, string value)
        {
            element.SetValue(DefaultAssemblyProperty, value);
        }

        public static string GetDefaultDictionary(DependencyObject element)
        {
            return (string)element.GetValue(DefaultDictionaryProperty);
        }

        public static void SetDefaultDictionary(DependencyObject element, string value)
        {
            element.SetValue(DefaultDictionaryProperty, value);
        }

        /// <summary>The resources of the dictionary last named, or null when its assembly or resource is not there.</summary>
        internal static ResourceManager GetResourceManager()
        {
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == defaultAssembly);
            string suffix = "." + defaultDictionary + ".resources";
            string resource = assembly == null || defaultDictionary == null ? null : assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(suffix, StringComparison.Ordinal));
            return resource == null ? null : new ResourceManager(resource.Substring(0, resource.Length - ".resources".Length), assembly);
        }

        private static void OnDefaultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == DefaultAssemblyProperty)
            {
                defaultAssembly = (string)e.NewValue;
            }
            else
            {
                defaultDictionary = (string)e.NewValue;
            }
        }
    }
}
