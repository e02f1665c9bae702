/*
 * Gives typed access to the bitmap resources embedded in the demo assembly under the base name
 * Cylarel.Chart.Demo.Properties.Resources. One ResourceManager is built on first use and kept in a
 * static field. Every image property asks it for an object under a fixed key and casts the result
 * to a Bitmap. All lookups pass the shared Culture value, so setting Culture once changes which
 * localized resources every later lookup resolves.
 */
#pragma warning disable 1591

namespace Cylarel.Chart.Demo.Properties {
    using System.ComponentModel;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {
        
        /// <summary>
        /// Starts out null and is filled on the first ResourceManager read; every later read reuses
        /// the same instance.
        /// </summary>
        private static global::System.Resources.ResourceManager _resMgr;
        
        /// <summary>
        /// Null until Culture is set. A null culture makes ResourceManager.GetObject fall back to
        /// the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resCulture;
        
        /// <summary>
        /// The class has only static members, so this internal constructor exists only to allow
        /// instantiation within the assembly.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation ties the manager to this class's own assembly, so resource names
                // are resolved only inside this assembly's manifest resources.
                if (object.ReferenceEquals(_resMgr, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Cylarel.Chart.Demo.Properties.Resources", typeof(Resources).Assembly);
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resCulture;
            }
            set {
                _resCulture = value;
            }
        }
        
        /// <summary>
        /// Each image property follows this pattern: look up the key with the shared culture, then
        /// cast. A missing key gives null. An object that is not a Bitmap makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal static global::System.Drawing.Bitmap _3DTo2D {
            get {
                object obj = ResourceManager.GetObject("_3DTo2D", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ArrowLeft {
            get {
                object obj = ResourceManager.GetObject("ArrowLeft", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ArrowRight {
            get {
                object obj = ResourceManager.GetObject("ArrowRight", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ChartType {
            get {
                object obj = ResourceManager.GetObject("ChartType", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap LegendLocation {
            get {
                object obj = ResourceManager.GetObject("LegendLocation", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The key string must match the embedded resource name exactly, including case. Renaming
        /// the property alone does not change the lookup.
        /// </summary>
        internal static global::System.Drawing.Bitmap Print {
            get {
                object obj = ResourceManager.GetObject("Print", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PrintPreview {
            get {
                object obj = ResourceManager.GetObject("PrintPreview", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Properties {
            get {
                object obj = ResourceManager.GetObject("Properties", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ReloadData {
            get {
                object obj = ResourceManager.GetObject("ReloadData", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SaveImage {
            get {
                object obj = ResourceManager.GetObject("SaveImage", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Each lookup fetches a fresh object from the ResourceManager, so callers that want to
        /// reuse an image have to hold on to it themselves.
        /// </summary>
        internal static global::System.Drawing.Bitmap ThemeOpen {
            get {
                object obj = ResourceManager.GetObject("ThemeOpen", _resCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
