namespace calcsofhairdresser.Resources.Localization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Этот класс создан автоматически с помощью StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResCommon {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResCommon() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("calcsofhairdresser.Resources.Localization.ResCommon", typeof(ResCommon).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string TEXT10 {
            get {
                return ResourceManager.GetString("TEXT10", resourceCulture);
            }
        }
        
        internal static string TEXT100 {
            get {
                return ResourceManager.GetString("TEXT100", resourceCulture);
            }
        }
        
        internal static string TEXT110 {
            get {
                return ResourceManager.GetString("TEXT110", resourceCulture);
            }
        }
        
        internal static string TEXT120 {
            get {
                return ResourceManager.GetString("TEXT120", resourceCulture);
            }
        }
        
        internal static string TEXT130 {
            get {
                return ResourceManager.GetString("TEXT130", resourceCulture);
            }
        }
        
        internal static string TEXT20 {
            get {
                return ResourceManager.GetString("TEXT20", resourceCulture);
            }
        }
        
        internal static string TEXT30 {
            get {
                return ResourceManager.GetString("TEXT30", resourceCulture);
            }
        }
        
        internal static string TEXT40 {
            get {
                return ResourceManager.GetString("TEXT40", resourceCulture);
            }
        }
        
        internal static string TEXT60 {
            get {
                return ResourceManager.GetString("TEXT60", resourceCulture);
            }
        }
        
        internal static string TEXT70 {
            get {
                return ResourceManager.GetString("TEXT70", resourceCulture);
            }
        }
        
        internal static string TEXT90 {
            get {
                return ResourceManager.GetString("TEXT90", resourceCulture);
            }
        }
    }
}
