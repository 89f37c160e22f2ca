namespace ColorDialogRunner2.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {
        
        /// <summary>
        /// Built lazily on first access of ResourceManager and kept for the life of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager _resMgr;
        
        private static global::System.Globalization.CultureInfo _resCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Not locked: concurrent first calls may each build a manager, and the last one
                // stored wins.
                if ((_resMgr == null)) {
                    // Base name must match the embedded resources' namespace-qualified name, or
                    // lookups fail at runtime.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ColorDialogRunner2.Properties.Resources", typeof(Resources).Assembly);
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
            // Static, so one value applies to all threads.
            set {
                _resCulture = value;
            }
        }
    }
}
