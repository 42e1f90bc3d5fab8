namespace Quatevia.Commun.ParametrageRepertoire.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Répertoire de travail choisi par l'utilisateur (vide : répertoire par défaut)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RepertoireTravail {
            get {
                return ((string)(this["RepertoireTravail"]));
            }
            set {
                this["RepertoireTravail"] = value;
            }
        }
        
        /// <summary>
        /// Répertoire de sauvegarde choisi par l'utilisateur (vide : répertoire par défaut)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RepertoireSauvegarde {
            get {
                return ((string)(this["RepertoireSauvegarde"]));
            }
            set {
                this["RepertoireSauvegarde"] = value;
            }
        }
    }
}
