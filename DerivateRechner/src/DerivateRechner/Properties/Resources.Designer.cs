namespace DerivateRechner.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DerivateRechner.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap _active__Exit {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_active__Exit")));
            }
        }
        
        internal static global::System.Drawing.Bitmap delete {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete")));
            }
        }
        
        internal static global::System.Drawing.Bitmap open {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("open")));
            }
        }
        
        internal static global::System.Drawing.Bitmap save {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("save")));
            }
        }
    }
}
