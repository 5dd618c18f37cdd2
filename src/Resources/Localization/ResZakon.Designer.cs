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
    internal class ResZakon {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResZakon() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("calcsofhairdresser.Resources.Localization.ResZakon", typeof(ResZakon).Assembly);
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
        
        internal static string TEXT140 {
            get {
                return ResourceManager.GetString("TEXT140", resourceCulture);
            }
        }
        
        internal static string TEXT150 {
            get {
                return ResourceManager.GetString("TEXT150", resourceCulture);
            }
        }
        
        internal static string TEXT160 {
            get {
                return ResourceManager.GetString("TEXT160", resourceCulture);
            }
        }
        
        internal static string TEXT165 {
            get {
                return ResourceManager.GetString("TEXT165", resourceCulture);
            }
        }
        
        internal static string TEXT170 {
            get {
                return ResourceManager.GetString("TEXT170", resourceCulture);
            }
        }
        
        internal static string TEXT180 {
            get {
                return ResourceManager.GetString("TEXT180", resourceCulture);
            }
        }
        
        internal static string TEXT190 {
            get {
                return ResourceManager.GetString("TEXT190", resourceCulture);
            }
        }
        
        internal static string TEXT20 {
            get {
                return ResourceManager.GetString("TEXT20", resourceCulture);
            }
        }
        
        internal static string TEXT220 {
            get {
                return ResourceManager.GetString("TEXT220", resourceCulture);
            }
        }
        
        internal static string TEXT230 {
            get {
                return ResourceManager.GetString("TEXT230", resourceCulture);
            }
        }
        
        internal static string TEXT240 {
            get {
                return ResourceManager.GetString("TEXT240", resourceCulture);
            }
        }
        
        internal static string TEXT250 {
            get {
                return ResourceManager.GetString("TEXT250", resourceCulture);
            }
        }
        
        internal static string TEXT260 {
            get {
                return ResourceManager.GetString("TEXT260", resourceCulture);
            }
        }
        
        internal static string TEXT270 {
            get {
                return ResourceManager.GetString("TEXT270", resourceCulture);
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
        
        internal static string TEXT50 {
            get {
                return ResourceManager.GetString("TEXT50", resourceCulture);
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
        
        internal static string TEXT80 {
            get {
                return ResourceManager.GetString("TEXT80", resourceCulture);
            }
        }
        
        internal static string TEXT90 {
            get {
                return ResourceManager.GetString("TEXT90", resourceCulture);
            }
        }
    }
}
