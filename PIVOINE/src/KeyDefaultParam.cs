/*
 * Holds constants only: App.config appSettings key names, the file names of the libraries and
 * stylesheets that are signed, and fixed values used to name and describe the ePOP archive and the
 * backups. The constants need no instance; each value is used as it stands. Because they are
 * const, their values are copied into every assembly that uses them at compile time, so changing
 * one requires rebuilding those assemblies.
 */
namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Paramètres par défaut de PIVOINE :
    /// noms des clés de l'App.config (appSettings) et valeurs fixes du programme.
    /// </summary>
    public class KeyDefaultParam
    {
        #region Clés App.config : dossiers du dossier de travail
        /// <summary>
        /// The string value, not the identifier, is the key read from appSettings, so changing a
        /// value requires the matching App.config entry to change with it.
        /// </summary>
        public const string NomRepDonnees       = "NomRepDonnees";
        public const string DossierParametre    = "DossierParametre";
        public const string DossierSauvegarde   = "DossierSauvegarde";
        public const string DossierEnvoi        = "DossierEnvoi";
        public const string DossierMonitorage   = "DossierMonitorage";
        public const string DossierExpA0        = "DossierExpA0";
        public const string DossierExpA1        = "DossierExpA1";
        public const string DossierExpA2        = "DossierExpA2";
        public const string DossierExpA3        = "DossierExpA3";
        public const string DossierExpArchive   = "DossierExpArchive";
        #endregion

        #region Clés App.config : journal et rapports (dossier de monitorage)
        /// <summary>
        /// RPS has three report keys but only two control and two chaining keys, and RPA has no
        /// chaining key; a new report needs its own key here and in App.config.
        /// </summary>
        public const string FichierLog          = "FichierLog";
        public const string RapportRPS1         = "RapportRPS1";
        public const string RapportRPS2         = "RapportRPS2";
        public const string RapportRPS3         = "RapportRPS3";
        public const string ControleRPS1        = "ControleRPS1";
        public const string ControleRPS2        = "ControleRPS2";
        public const string ChainageRPS1        = "ChainageRPS1";
        public const string ChainageRPS2        = "ChainageRPS2";
        public const string RapportRPA1         = "RapportRPA1";
        public const string RapportRPA2         = "RapportRPA2";
        public const string ControleRPA1        = "ControleRPA1";
        public const string ControleRPA2        = "ControleRPA2";
        #endregion

        #region Clés App.config : version, extensions et fichiers de référence
        /// <summary>
        /// VersionPivoine is only a key name; nothing in this class computes or compares a version.
        /// </summary>
        public const string VersionPivoine      = "VersionPivoine";
        public const string CSV                 = "CSV";
        public const string ExtZip              = "ExtZip";
        public const string RepAncien           = "RepAncien";
        public const string RepRefer            = "RepRefer";
        /// <summary>
        /// Input and output reference files are separate keys, so each pair can point to a
        /// different file.
        /// </summary>
        public const string FileMDBCimIn        = "FileMDBCimIn";
        public const string FileMDBCimOut       = "FileMDBCimOut";
        public const string FileMDBCcamIn       = "FileMDBCcamIn";
        public const string FileMDBCcamOut      = "FileMDBCcamOut";
        public const string FileGCHMGrp         = "FileGCHMGrp";
        public const string FileGCHMGrpOut      = "FileGCHMGrpOut";
        #endregion

        #region Bibliothèques signées (VersionLib) : noms de fichier dans le dossier du programme
        // Un fichier absent du dossier n'entre pas dans la signature (ControlIntegrite.CalculVersion).
        public const string Dll1  = "/PIVOINE.exe";
        /// <summary>
        /// Every name starts with a forward slash, so it must be appended to a folder path as text;
        /// Path.Combine treats a rooted second argument as replacing the first and would drop the
        /// folder.
        /// </summary>
        public const string Dll2  = "/Quatevia.PIVOINE.SERVICE.dll";
        public const string Dll3  = "/Quatevia.ePOP3.dll";
        public const string Dll4  = "/ICSharpCode.SharpZipLib.dll";
        public const string Dll5  = "/System.Resources.Extensions.dll";
        public const string Dll6  = "/Mono.Data.Sqlite.dll";
        /// <summary>
        /// These three entries are XSL stylesheets rather than libraries, yet they are hashed the
        /// same way, so editing a stylesheet changes the signature too.
        /// </summary>
        public const string Dll7  = "/Ctls.xsl";
        public const string Dll8  = "/Ctla.xsl";
        public const string Dll9  = "/Ano.xsl";
        public const string Dll10 = "/Quatevia.ePOP3.Interface.dll";
        public const string Dll11 = "/GestionArchivePop.dll";
        public const string Dll12 = "/UtilPOP.dll";
        public const string Dll13 = "/Quatevia.Commun.ParametrageRepertoire.dll";
        public const string Dll14 = "/AboutDialogs.dll";
        public const string Dll15 = "/Quatevia.PIVOINE.COMMON.dll";
        public const string Dll16 = "/Quatevia.PIVOINE.Domaine.dll";
        public const string Dll17 = "/Quatevia.Pivoine.DAL.dll";
        public const string Dll18 = "/QUATEVIA.API.PP.UTILS.dll";
        public const string Dll19 = "/QUATEVIA.API.PP.UTILS.BD.dll";
        public const string Dll20 = "/QUATEVIA.API.PP.COMMUN.dll";
        /// <summary>
        /// CalculVersion hashes the file contents one after another in the order of the array it
        /// receives, so adding, removing, reordering or replacing any of these files, including the
        /// runtime support libraries, changes the signature.
        /// </summary>
        public const string Dll21 = "/System.Memory.dll";
        public const string Dll22 = "/System.Buffers.dll";
        public const string Dll23 = "/System.Numerics.Vectors.dll";
        public const string Dll24 = "/System.Runtime.CompilerServices.Unsafe.dll";
        public const string Dll25 = "/System.Data.SQLite.dll";
        #endregion

        #region Archive ePOP et sauvegardes
        /// <summary>
        /// Fin du nom de l'archive ePOP (dossier d'archive + FINESS-ANNEE-MOIS + DlfArchivePop).
        /// </summary>
        public const string DlfArchivePop       = ".rimp.zip";
        /// <summary>
        /// Statut de l'archive ePOP &lt;MONO|OQN|OQS|DGF&gt; pour le gestionnaire DGF.
        /// </summary>
        public const string DgfOut              = "DGF";
        /// <summary>
        /// Statut de l'archive ePOP pour le gestionnaire OQN.
        /// </summary>
        public const string OgdOut              = "OQN";
        /// <summary>
        /// Application cible de l'archive (tableau Tprog du PMSI) : le RIM-P.
        /// </summary>
        public const string AppCibleRPS         = "RIMP";
        /// <summary>
        /// Résultat XML de l'anonymisation (chaînage ANO-HOSP) ajouté à la sauvegarde IN.
        /// </summary>
        public const string FichierAnoXml       = "ANO.xml";
        /// <summary>
        /// Fichier anonymisé RPS ajouté aux sauvegardes.
        /// </summary>
        public const string FichierRPSA         = "RPSA.ANO";
        /// <summary>
        /// Fichier anonymisé RPA ajouté à la sauvegarde IN.
        /// </summary>
        public const string FichierRPA          = "RPA.ANO";
        #endregion
    }
}
