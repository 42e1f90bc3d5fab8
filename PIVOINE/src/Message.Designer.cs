#pragma warning disable 1591

namespace Quatevia.PIVOINE {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avertissement.
        /// </summary>
        internal static string AVERTISSEMENT {
            get {
                return ResourceManager.GetString("AVERTISSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation de l&apos;opération.
        /// </summary>
        internal static string CONF_OPERATION {
            get {
                return ResourceManager.GetString("CONF_OPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle du fichier d&apos;anonymisation.
        /// </summary>
        internal static string CONTROL_FICHIER_ANO {
            get {
                return ResourceManager.GetString("CONTROL_FICHIER_ANO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détermination du numéro FINESS impossible.
        /// </summary>
        internal static string DETERMINATION_FINESS_IMP {
            get {
                return ResourceManager.GetString("DETERMINATION_FINESS_IMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisissez le dossier dans lequel enregistrer l&apos;export..
        /// </summary>
        internal static string ENREGISTREMENT_EXPORT {
            get {
                return ResourceManager.GetString("ENREGISTREMENT_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        internal static string ERREUR {
            get {
                return ResourceManager.GetString("ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export.
        /// </summary>
        internal static string EXPORT {
            get {
                return ResourceManager.GetString("EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;export a été annulé..
        /// </summary>
        internal static string EXPORT_ANNULE {
            get {
                return ResourceManager.GetString("EXPORT_ANNULE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;export au format CSV s&apos;est terminé avec succès..
        /// </summary>
        internal static string EXPORT_CSV_OK {
            get {
                return ResourceManager.GetString("EXPORT_CSV_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier {0} a été exporté dans le dossier {1}..
        /// </summary>
        internal static string EXPORT_OK {
            get {
                return ResourceManager.GetString("EXPORT_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;export des paramètres a échoué..
        /// </summary>
        internal static string EXPORT_PARAM_KO {
            get {
                return ResourceManager.GetString("EXPORT_PARAM_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les paramètres ont été exportés dans le dossier {0}..
        /// </summary>
        internal static string EXPORT_PARAM_OK {
            get {
                return ResourceManager.GetString("EXPORT_PARAM_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export terminé..
        /// </summary>
        internal static string EXPORT_TERMINE {
            get {
                return ResourceManager.GetString("EXPORT_TERMINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro FINESS « {0} » lu dans le fichier est incorrect : il doit comporter 9 chiffres..
        /// </summary>
        internal static string FORMAT_FINESS_INCORRECT {
            get {
                return ResourceManager.GetString("FORMAT_FINESS_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier HOSP-PMSI est introuvable. Voulez-vous le créer à partir du fichier RPS ?.
        /// </summary>
        internal static string HOSP_PMSI_NON_TROUVE {
            get {
                return ResourceManager.GetString("HOSP_PMSI_NON_TROUVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;import des paramètres a échoué..
        /// </summary>
        internal static string IMPORT_PARAM_KO {
            get {
                return ResourceManager.GetString("IMPORT_PARAM_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les paramètres ont été importés..
        /// </summary>
        internal static string IMPORT_PARAM_OK {
            get {
                return ResourceManager.GetString("IMPORT_PARAM_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Information.
        /// </summary>
        internal static string INFO {
            get {
                return ResourceManager.GetString("INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;avez pas le droit d&apos;écrire dans ce dossier : choisissez-en un autre..
        /// </summary>
        internal static string NOT_AUTHORISATION {
            get {
                return ResourceManager.GetString("NOT_AUTHORISATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les paramètres ont été enregistrés..
        /// </summary>
        internal static string PARAM_ENREGISTRER_OK {
            get {
                return ResourceManager.GetString("PARAM_ENREGISTRER_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les dossiers ont été enregistrés. L&apos;application va se fermer : relancez-la pour travailler dans le nouveau dossier..
        /// </summary>
        internal static string PARAM_REP_OK {
            get {
                return ResourceManager.GetString("PARAM_REP_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un problème est survenu pendant l&apos;export :.
        /// </summary>
        internal static string PROB_EXPORT {
            get {
                return ResourceManager.GetString("PROB_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un problème est survenu pendant le traitement :.
        /// </summary>
        internal static string PROB_TRAITEMENT {
            get {
                return ResourceManager.GetString("PROB_TRAITEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte-rendu des contrôles RPA.
        /// </summary>
        internal static string RAPPORT_CTLA {
            get {
                return ResourceManager.GetString("RAPPORT_CTLA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte-rendu des contrôles RPS.
        /// </summary>
        internal static string RAPPORT_CTLS {
            get {
                return ResourceManager.GetString("RAPPORT_CTLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce rapport n&apos;a pas été généré : lancez d&apos;abord le traitement..
        /// </summary>
        internal static string RAPPORT_NON_GENERER {
            get {
                return ResourceManager.GetString("RAPPORT_NON_GENERER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le traitement s&apos;est terminé sans erreur..
        /// </summary>
        internal static string TRAITEMENT_OK {
            get {
                return ResourceManager.GetString("TRAITEMENT_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le traitement s&apos;est terminé avec des erreurs..
        /// </summary>
        internal static string TRAIT_ERRONE {
            get {
                return ResourceManager.GetString("TRAIT_ERRONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun traitement terminé sans erreur : il n&apos;y a rien à exporter..
        /// </summary>
        internal static string TRAIT_EXPORT_INVALIDE {
            get {
                return ResourceManager.GetString("TRAIT_EXPORT_INVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La version des bibliothèques de PIVOINE n&apos;est pas celle attendue : réinstallez l&apos;application..
        /// </summary>
        internal static string VERSION_INCORRECT {
            get {
                return ResourceManager.GetString("VERSION_INCORRECT", resourceCulture);
            }
        }
    }
}
