namespace SolneRix.Properties {
    using System;
    
    
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di immagini.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SolneRix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap folder {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap logo_scritta_chiara {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logo_scritta_chiara", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap reset_icon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("reset_icon", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap round {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("round", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap round_red {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("round_red", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap settings_white {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("settings_white", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap success {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("success", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap warning {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("warning", resourceCulture)));
            }
        }
    }
}
