#pragma warning disable 1591

namespace Cylarel.Chart.Demo.Properties {
    using System.ComponentModel;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {
        
        /// <summary>
        /// Created lazily on first access to ResourceManager and then reused.
        /// </summary>
        private static global::System.Resources.ResourceManager _resMgr;
        
        /// <summary>
        /// It stays null until it is set; while null, lookups use the thread's current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The check and assignment are not locked, so two threads may each create a
                // manager and the last one assigned is kept.
                if (object.ReferenceEquals(_resMgr, null)) {
                    // The resources are looked up under the base name "Resources" in this class's
                    // assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources", typeof(Resources).Assembly);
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
    }
}

#pragma warning restore 1591
