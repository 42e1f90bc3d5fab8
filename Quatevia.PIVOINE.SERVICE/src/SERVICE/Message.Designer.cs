#pragma warning disable 1591

namespace Quatevia.PIVOINE.SERVICE {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.SERVICE.Message", typeof(Message).Assembly);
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
        ///   Recherche une chaîne localisée semblable à 411 - Le séjour ne contient aucun acte.
        /// </summary>
        internal static string CODE_RETOUR_11 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 412 - Ce séjour a déjà été transmis.
        /// </summary>
        internal static string CODE_RETOUR_12 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 413 - Les informations relatives au groupage ne sont pas valides.
        /// </summary>
        internal static string CODE_RETOUR_13 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 421 - Rejet de type 4 - IPP inexploitable.
        /// </summary>
        internal static string CODE_RETOUR_21 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 422 - Rejet de type 4 - Une absence de deux des informations suivantes : mode de sortie et mode d&apos;entrée, mode de sortie et destination, mode d&apos;entrée et provenance. 
        /// </summary>
        internal static string CODE_RETOUR_22 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 431 - Rejet de type 5 - Séjour interdit.
        /// </summary>
        internal static string CODE_RETOUR_31 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 432 - Rejet de type 5 - Séjour UHCD non cohérent.
        /// </summary>
        internal static string CODE_RETOUR_32 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 441 - Rejet de type 6 - Date d&apos;entrée inexploitable.
        /// </summary>
        internal static string CODE_RETOUR_41 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 451 - Rejet de type 7 - Date de sortie supérieure à la date du jour.
        /// </summary>
        internal static string CODE_RETOUR_51 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 452 - Rejet de type 7 - Date de sortie antérieure à la date d&apos;entrée.
        /// </summary>
        internal static string CODE_RETOUR_52 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 453 - Rejet de type 7 - Date de sortie du séjour préconisée inférieure à la date d&apos;entrée.
        /// </summary>
        internal static string CODE_RETOUR_53 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 461 - Rejet de type 8 - Rejet UHCD non cohérent.
        /// </summary>
        internal static string CODE_RETOUR_61 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_61", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 49 - Une erreur de caractère dans l&apos;acte.
        /// </summary>
        internal static string CODE_RETOUR_9 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Séjour non exploitable (difficultés techniques)..
        /// </summary>
        internal static string ENR_RPS_INEXPLOITABLE {
            get {
                return ResourceManager.GetString("ENR_RPS_INEXPLOITABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de créer l&apos;enregistrement RPA pour le séjour.
        /// </summary>
        internal static string ENREGISTREMENT_RPA_NON_EXPLOIT {
            get {
                return ResourceManager.GetString("ENREGISTREMENT_RPA_NON_EXPLOIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la conversion UTF8 vers ANSI.
        /// </summary>
        internal static string ERR_ENCOD_ANSI {
            get {
                return ResourceManager.GetString("ERR_ENCOD_ANSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSANNEE = Année de production du PMSI-AA , error : ANNEE absente.
        /// </summary>
        internal static string ERR_RPA_10_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_10_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSANNEE = Année de production du PMSI-AA , error : ANNEE incorrecte.
        /// </summary>
        internal static string ERR_RPA_10_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_10_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSFINESS = Numéro FINESS de l&apos;établissement en 9 caractères , error : FINESS incorrect.
        /// </summary>
        internal static string ERR_RPA_100 {
            get {
                return ResourceManager.GetString("ERR_RPA_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSANO = Numéro d&apos;anonymisation Anonymat , error : ANO absent.
        /// </summary>
        internal static string ERR_RPA_11_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_11_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSANO = Numéro d&apos;anonymisation Anonymat , error : ANO incorrect.
        /// </summary>
        internal static string ERR_RPA_11_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_11_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSFINESS = Numéro FINESS de l&apos;établissement en 9 caractères , error : FINESS absent.
        /// </summary>
        internal static string ERR_RPA_12_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_12_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSFINESS = Numéro FINESS de l&apos;établissement en 9 caractères , error : FINESS incorrect.
        /// </summary>
        internal static string ERR_RPA_12_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_12_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSNORUM = N° d&apos;ordre du RUM , error : RUM absent.
        /// </summary>
        internal static string ERR_RPA_13_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_13_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSNORUM = N° d&apos;ordre du RUM , error : RUM incorrect.
        /// </summary>
        internal static string ERR_RPA_13_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_13_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSNORUF = N° de RUF , error : RUF absent.
        /// </summary>
        internal static string ERR_RPA_14_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_14_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSNORUF = N° de RUF , error : RUF incorrect.
        /// </summary>
        internal static string ERR_RPA_14_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_14_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDSNAI = Année de naissance du patient , error : DSNAI absente.
        /// </summary>
        internal static string ERR_RPA_15_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_15_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDSNAI = Année de naissance du patient , error : DSNAI incorrecte.
        /// </summary>
        internal static string ERR_RPA_15_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_15_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSNAISM = Mois de naissance du patient , error : NAISM absent.
        /// </summary>
        internal static string ERR_RPA_16_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_16_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSNAISM = Mois de naissance du patient , error : NAISM incorrect.
        /// </summary>
        internal static string ERR_RPA_16_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_16_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDSORT = Année de sortie du patient , error : DSORT absente.
        /// </summary>
        internal static string ERR_RPA_17_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_17_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDSORT = Année de sortie du patient , error : DSORT incorrecte.
        /// </summary>
        internal static string ERR_RPA_17_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_17_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSMSORT = Mois de sortie du patient , error : MSORT absent.
        /// </summary>
        internal static string ERR_RPA_18_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_18_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSMSORT = Mois de sortie du patient , error : MSORT incorrect.
        /// </summary>
        internal static string ERR_RPA_18_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_18_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDUREESEJ = Durée totale de séjour , error : DUREESEJ absente.
        /// </summary>
        internal static string ERR_RPA_19_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_19_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDUREESEJ = Durée totale de séjour , error : DUREESEJ incorrecte.
        /// </summary>
        internal static string ERR_RPA_19_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_19_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSVILLE = Commune de résidence du patient , error : VILLE absente.
        /// </summary>
        internal static string ERR_RPA_4_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_4_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSVILLE = Commune de résidence du patient , error : VILLE incorrecte.
        /// </summary>
        internal static string ERR_RPA_4_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSMODEENTREE = Mode d&apos;entrée Provenance , error : MODEENTREE absent.
        /// </summary>
        internal static string ERR_RPA_5_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_5_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSMODEENTREE = Mode d&apos;entrée Provenance , error : MODEENTREE incorrect.
        /// </summary>
        internal static string ERR_RPA_5_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSMODESORTIE = Mode de sortie Destination , error : MODESORTIE absent.
        /// </summary>
        internal static string ERR_RPA_6_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_6_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSMODESORTIE = Mode de sortie Destination , error : MODESORTIE incorrect.
        /// </summary>
        internal static string ERR_RPA_6_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSSEXE = Sexe , error : SEXE absent.
        /// </summary>
        internal static string ERR_RPA_7_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_7_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSSEXE = Sexe , error : SEXE incorrect.
        /// </summary>
        internal static string ERR_RPA_7_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDP = Diagnostic principal , error : DP absent.
        /// </summary>
        internal static string ERR_RPA_8_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_8_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDP = Diagnostic principal , error : DP incorrect.
        /// </summary>
        internal static string ERR_RPA_8_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDP = Diagnostic principal , error : Le DP ne respecte pas le cadre réglementaire en vigeur !.
        /// </summary>
        internal static string ERR_RPA_8_2 {
            get {
                return ResourceManager.GetString("ERR_RPA_8_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDR = Diagnostic Relié , error : DR absent.
        /// </summary>
        internal static string ERR_RPA_9_0 {
            get {
                return ResourceManager.GetString("ERR_RPA_9_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PRSDR = Diagnostic Relié , error : DR incorrect.
        /// </summary>
        internal static string ERR_RPA_9_1 {
            get {
                return ResourceManager.GetString("ERR_RPA_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tentative de suppression en base des informations du séjour.
        /// </summary>
        internal static string ERR_SUPPRESSION_BASE {
            get {
                return ResourceManager.GetString("ERR_SUPPRESSION_BASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 1 - Identifiant établissement exploitable (déjà transmis).
        /// </summary>
        internal static string ERREUR_10_0 {
            get {
                return ResourceManager.GetString("ERREUR_10_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 1 - Identifiant établissement exploitable.
        /// </summary>
        internal static string ERREUR_10_1 {
            get {
                return ResourceManager.GetString("ERREUR_10_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Seuls les QUATEVIA sont autorisés à se connecter au service.
        /// </summary>
        internal static string ERREUR_100 {
            get {
                return ResourceManager.GetString("ERREUR_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique lors de l&apos;enregistrement en base des informations du séjour.
        /// </summary>
        internal static string ERREUR_101 {
            get {
                return ResourceManager.GetString("ERREUR_101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique lors du changement de nom des fichiers.
        /// </summary>
        internal static string ERREUR_102 {
            get {
                return ResourceManager.GetString("ERREUR_102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique lors de l&apos;ouverture du fichier .
        /// </summary>
        internal static string ERREUR_103 {
            get {
                return ResourceManager.GetString("ERREUR_103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique lors de la mise en place du signal de fin de lecture.
        /// </summary>
        internal static string ERREUR_104 {
            get {
                return ResourceManager.GetString("ERREUR_104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique lors de de la lecture du fichier.
        /// </summary>
        internal static string ERREUR_105 {
            get {
                return ResourceManager.GetString("ERREUR_105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique lors de l&apos;écriture dans le fichier.
        /// </summary>
        internal static string ERREUR_106 {
            get {
                return ResourceManager.GetString("ERREUR_106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 2 - Identifiant exploitable parmi ceux de la liste (communiqués par la région).
        /// </summary>
        internal static string ERREUR_11_0 {
            get {
                return ResourceManager.GetString("ERREUR_11_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 2 - Identifiant exploitable parmi ceux de la liste.
        /// </summary>
        internal static string ERREUR_11_1 {
            get {
                return ResourceManager.GetString("ERREUR_11_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 3 - Séjour inexploitable (anonymat non reçu ou insuffisant).
        /// </summary>
        internal static string ERREUR_12_0 {
            get {
                return ResourceManager.GetString("ERREUR_12_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 3 - Séjour inexploitable.
        /// </summary>
        internal static string ERREUR_12_1 {
            get {
                return ResourceManager.GetString("ERREUR_12_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 4 - FINESS absent.
        /// </summary>
        internal static string ERREUR_13_0 {
            get {
                return ResourceManager.GetString("ERREUR_13_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 4 - FINESS absent ou n&apos;ayant pas 9 caractères.
        /// </summary>
        internal static string ERREUR_13_1 {
            get {
                return ResourceManager.GetString("ERREUR_13_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 4 - FINESS exploitable.
        /// </summary>
        internal static string ERREUR_14_0 {
            get {
                return ResourceManager.GetString("ERREUR_14_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 5 - Numéro d&apos;ANO absent ou inexploitable.
        /// </summary>
        internal static string ERREUR_15_0 {
            get {
                return ResourceManager.GetString("ERREUR_15_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique lors de l&apos;ouverture du fichier .err.
        /// </summary>
        internal static string ERREUR_16 {
            get {
                return ResourceManager.GetString("ERREUR_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de contruire le nom du zip IC au format Ciri.
        /// </summary>
        internal static string ERREUR_17 {
            get {
                return ResourceManager.GetString("ERREUR_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 6 - RUM absent.
        /// </summary>
        internal static string ERREUR_18_0 {
            get {
                return ResourceManager.GetString("ERREUR_18_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 6 - RUM absent ou n&apos;ayant pas 3 caractères.
        /// </summary>
        internal static string ERREUR_18_1 {
            get {
                return ResourceManager.GetString("ERREUR_18_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 7 - RUF absent.
        /// </summary>
        internal static string ERREUR_19_0 {
            get {
                return ResourceManager.GetString("ERREUR_19_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 7 - RUF absent ou n&apos;ayant pas 3 caractères.
        /// </summary>
        internal static string ERREUR_19_1 {
            get {
                return ResourceManager.GetString("ERREUR_19_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique dans l&apos;ouverture du fichier de transmission.
        /// </summary>
        internal static string ERREUR_20 {
            get {
                return ResourceManager.GetString("ERREUR_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique dans la fermeture du fichier de transmission.
        /// </summary>
        internal static string ERREUR_21 {
            get {
                return ResourceManager.GetString("ERREUR_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur non identifiée lors de la lecture du fichier de transmission.
        /// </summary>
        internal static string ERREUR_22 {
            get {
                return ResourceManager.GetString("ERREUR_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique dans l&apos;écriture du fichier d&apos;accusé de réception.
        /// </summary>
        internal static string ERREUR_23 {
            get {
                return ResourceManager.GetString("ERREUR_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur technique dans la fermeture du fichier d&apos;accusé de réception.
        /// </summary>
        internal static string ERREUR_24 {
            get {
                return ResourceManager.GetString("ERREUR_24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur dans l&apos;extraction du nom du signal.
        /// </summary>
        internal static string ERREUR_25 {
            get {
                return ResourceManager.GetString("ERREUR_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de créer l&apos;enregistrement RPS du séjour.
        /// </summary>
        internal static string ERREUR_26 {
            get {
                return ResourceManager.GetString("ERREUR_26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de créer l&apos;enregistrement RPA du séjour.
        /// </summary>
        internal static string ERREUR_27 {
            get {
                return ResourceManager.GetString("ERREUR_27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de créer l&apos;enregistrement RPM du séjour.
        /// </summary>
        internal static string ERREUR_28 {
            get {
                return ResourceManager.GetString("ERREUR_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de créer l&apos;enregistrement RPRD du séjour.
        /// </summary>
        internal static string ERREUR_29 {
            get {
                return ResourceManager.GetString("ERREUR_29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur définitive est survenue.
        /// </summary>
        internal static string ERREUR_30 {
            get {
                return ResourceManager.GetString("ERREUR_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transfert rejeté.
        /// </summary>
        internal static string ERREUR_31 {
            get {
                return ResourceManager.GetString("ERREUR_31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transfert rejeté pour manque de place disponible.
        /// </summary>
        internal static string ERREUR_32 {
            get {
                return ResourceManager.GetString("ERREUR_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 4 - Impossible de lire l&apos;année de production.
        /// </summary>
        internal static string ERREUR_4_0 {
            get {
                return ResourceManager.GetString("ERREUR_4_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 4 - Erreur lans la conversion du champ annee.
        /// </summary>
        internal static string ERREUR_4_1 {
            get {
                return ResourceManager.GetString("ERREUR_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 5 - Impossible de lire le numéro ANO.
        /// </summary>
        internal static string ERREUR_5_0 {
            get {
                return ResourceManager.GetString("ERREUR_5_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 5 - Erreur lans la conversion du champ Ano.
        /// </summary>
        internal static string ERREUR_5_1 {
            get {
                return ResourceManager.GetString("ERREUR_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 6 - Impossible de lire le numéro FINESS.
        /// </summary>
        internal static string ERREUR_6_0 {
            get {
                return ResourceManager.GetString("ERREUR_6_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 6 - Erreur petendant la conversion du champ FINESS.
        /// </summary>
        internal static string ERREUR_6_1 {
            get {
                return ResourceManager.GetString("ERREUR_6_1", resourceCulture);
            }
        }
        
        internal static string ERREUR_7_0 {
            get {
                return ResourceManager.GetString("ERREUR_7_0", resourceCulture);
            }
        }
        
        internal static string ERREUR_7_1 {
            get {
                return ResourceManager.GetString("ERREUR_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 8 - Le RUM ne respecte pas la longueur imposée (3 car. max).
        /// </summary>
        internal static string ERREUR_8_0 {
            get {
                return ResourceManager.GetString("ERREUR_8_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 8 - Erreur lans la conversion du champ RUM.
        /// </summary>
        internal static string ERREUR_8_1 {
            get {
                return ResourceManager.GetString("ERREUR_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 9 - Le RUF ne respecte pas la longueur imposée (3 car. max).
        /// </summary>
        internal static string ERREUR_9_0 {
            get {
                return ResourceManager.GetString("ERREUR_9_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejet de type 9 - Erreur lans la conversion du champ RUF.
        /// </summary>
        internal static string ERREUR_9_1 {
            get {
                return ResourceManager.GetString("ERREUR_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé type 1.
        /// </summary>
        internal static string LIB_TYPE1 {
            get {
                return ResourceManager.GetString("LIB_TYPE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé type 2.
        /// </summary>
        internal static string LIB_TYPE2 {
            get {
                return ResourceManager.GetString("LIB_TYPE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé type 3.
        /// </summary>
        internal static string LIB_TYPE3 {
            get {
                return ResourceManager.GetString("LIB_TYPE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé type 4.
        /// </summary>
        internal static string LIB_TYPE4 {
            get {
                return ResourceManager.GetString("LIB_TYPE4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé type 5.
        /// </summary>
        internal static string LIB_TYPE5 {
            get {
                return ResourceManager.GetString("LIB_TYPE5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé type 6.
        /// </summary>
        internal static string LIB_TYPE6 {
            get {
                return ResourceManager.GetString("LIB_TYPE6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 9 - Une erreur de caractère dans l&apos;acte.
        /// </summary>
        internal static string NUM_TYPE_ERR_CARAC_ACTE {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_CARAC_ACTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 - Erreur d&apos;identification.
        /// </summary>
        internal static string NUM_TYPE_ERR_IDENT {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_IDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5 - Erreur de nom.
        /// </summary>
        internal static string NUM_TYPE_ERR_MOR {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_MOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 6 - Erreur de nom.
        /// </summary>
        internal static string NUM_TYPE_ERR_VAR {
            get {
                return ResourceManager.GetString("NUM_TYPE_ERR_VAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code retour 9 - Une erreur de caractère dans l&apos;acte.
        /// </summary>
        internal static string TYPE_ERR_CARAC_ACTE {
            get {
                return ResourceManager.GetString("TYPE_ERR_CARAC_ACTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code retour 4 - Erreur d&apos;identification.
        /// </summary>
        internal static string TYPE_ERR_IDENT {
            get {
                return ResourceManager.GetString("TYPE_ERR_IDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code retour 5 - Erreur de nom.
        /// </summary>
        internal static string TYPE_ERR_MOR {
            get {
                return ResourceManager.GetString("TYPE_ERR_MOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code retour 6 - Erreur de nom.
        /// </summary>
        internal static string TYPE_ERR_VAR {
            get {
                return ResourceManager.GetString("TYPE_ERR_VAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à AnonymiserRPA.
        /// </summary>
        internal static string METHOD_ANORPA {
            get {
                return ResourceManager.GetString("METHOD_ANORPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à AnonymiserRPS.
        /// </summary>
        internal static string METHOD_ANORPS {
            get {
                return ResourceManager.GetString("METHOD_ANORPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CalculIdSejour.
        /// </summary>
        internal static string METHOD_CALCIDSEJ {
            get {
                return ResourceManager.GetString("METHOD_CALCIDSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transcod_CP.
        /// </summary>
        internal static string METHOD_CODEPOST {
            get {
                return ResourceManager.GetString("METHOD_CODEPOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CreerFichierParRenseignement.
        /// </summary>
        internal static string METHOD_CREATERENS {
            get {
                return ResourceManager.GetString("METHOD_CREATERENS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CreationTablesNecessaires.
        /// </summary>
        internal static string METHOD_CREATIONTABLENECES {
            get {
                return ResourceManager.GetString("METHOD_CREATIONTABLENECES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InsertionRPSAnonym.
        /// </summary>
        internal static string METHOD_INSERTMSANONYME {
            get {
                return ResourceManager.GetString("METHOD_INSERTMSANONYME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RIM_DP.
        /// </summary>
        internal static string METHOD_RIMDP {
            get {
                return ResourceManager.GetString("METHOD_RIMDP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RIM_IPP_CryptoRPA.
        /// </summary>
        internal static string METHOD_RIMIPPCRYPTRPA {
            get {
                return ResourceManager.GetString("METHOD_RIMIPPCRYPTRPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RIM_IPP_CryptoRPS.
        /// </summary>
        internal static string METHOD_RIMIPPCRYPTRPS {
            get {
                return ResourceManager.GetString("METHOD_RIMIPPCRYPTRPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RIM_LstDiag.
        /// </summary>
        internal static string METHOD_RIMLSTDIAG {
            get {
                return ResourceManager.GetString("METHOD_RIMLSTDIAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RIM_NaturePEC.
        /// </summary>
        internal static string METHOD_RIMNATURPEC {
            get {
                return ResourceManager.GetString("METHOD_RIMNATURPEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RIM_SexeRPS.
        /// </summary>
        internal static string METHOD_RIMSEXRPS {
            get {
                return ResourceManager.GetString("METHOD_RIMSEXRPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_R3A_NbDiag.
        /// </summary>
        internal static string METHOD_RPAANBDIAG {
            get {
                return ResourceManager.GetString("METHOD_RPAANBDIAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_R3A_AutInfo.
        /// </summary>
        internal static string METHOD_RPAAUTINFO {
            get {
                return ResourceManager.GetString("METHOD_RPAAUTINFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_R3A_NoOrdre.
        /// </summary>
        internal static string METHOD_RPANOORDRE {
            get {
                return ResourceManager.GetString("METHOD_RPANOORDRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_R3A_NoSect.
        /// </summary>
        internal static string METHOD_RPANOSECT {
            get {
                return ResourceManager.GetString("METHOD_RPANOSECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_R3A_entete_R3A.
        /// </summary>
        internal static string METHOD_RPA_ENTETE {
            get {
                return ResourceManager.GetString("METHOD_RPA_ENTETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_AVQ.
        /// </summary>
        internal static string METHOD_RPSAAVQ {
            get {
                return ResourceManager.GetString("METHOD_RPSAAVQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_DemJPres.
        /// </summary>
        internal static string METHOD_RPSADEMJPRES {
            get {
                return ResourceManager.GetString("METHOD_RPSADEMJPRES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_IDSejour.
        /// </summary>
        internal static string METHOD_RPSAIDSEJOUR {
            get {
                return ResourceManager.GetString("METHOD_RPSAIDSEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_IndAccThera.
        /// </summary>
        internal static string METHOD_RPSAINACTTHERA {
            get {
                return ResourceManager.GetString("METHOD_RPSAINACTTHERA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_IndPremSeq.
        /// </summary>
        internal static string METHOD_RPSAINDPREMSEQ {
            get {
                return ResourceManager.GetString("METHOD_RPSAINDPREMSEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_InfoMvt.
        /// </summary>
        internal static string METHOD_RPSAINFOMVT {
            get {
                return ResourceManager.GetString("METHOD_RPSAINFOMVT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_NbDiag.
        /// </summary>
        internal static string METHOD_RPSANBDIAG {
            get {
                return ResourceManager.GetString("METHOD_RPSANBDIAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_NbJIsoTher.
        /// </summary>
        internal static string METHOD_RPSANBJISOTHERA {
            get {
                return ResourceManager.GetString("METHOD_RPSANBJISOTHERA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_NbjPres.
        /// </summary>
        internal static string METHOD_RPSANBJPRES {
            get {
                return ResourceManager.GetString("METHOD_RPSANBJPRES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_NoSejour.
        /// </summary>
        internal static string METHOD_RPSANOSEJOUR {
            get {
                return ResourceManager.GetString("METHOD_RPSANOSEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_NoSequence.
        /// </summary>
        internal static string METHOD_RPSANOSEQ {
            get {
                return ResourceManager.GetString("METHOD_RPSANOSEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rec_RPSA_entete_RPSA.
        /// </summary>
        internal static string METHOD_RPSA_ENTETE {
            get {
                return ResourceManager.GetString("METHOD_RPSA_ENTETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Verif_CP.
        /// </summary>
        internal static string METHOD_VERIF_CODEPOST {
            get {
                return ResourceManager.GetString("METHOD_VERIF_CODEPOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à P01.
        /// </summary>
        internal static string TYPE_RPSA {
            get {
                return ResourceManager.GetString("TYPE_RPSA", resourceCulture);
            }
        }
    }
}
