using System;
using System.Configuration;
using System.IO;
using System.Text;

using Quatevia.PIVOINE.SERVICE;

namespace Quatevia.PIVOINE.COMMON
{
    /// <summary>
    /// Journal (log) et rapports du traitement.
    /// Chaque ligne est ajoutée à un fichier du dossier de monitorage du dossier de travail :
    /// RepTrav + DossierMonitorage + nom de fichier donné par une clé de l'App.config.
    /// Les menus Rapports / Contrôles / Chaînage de la fenêtre principale ouvrent ces fichiers.
    /// </summary>
    public static class PivoineManager
    {
        #region Clés de l'App.config
        /// <summary>
        /// These values are appended to paths with no separator added, so each configured value
        /// must carry its own leading separator.
        /// </summary>
        private const string CLE_NOM_REP_DONNEES   = "NomRepDonnees";
        private const string CLE_DOSSIER_MONITORAGE = "DossierMonitorage";
        private const string CLE_FICHIER_LOG        = "FichierLog";

        // Rapports RPS
        private const string CLE_RAPPORT_RPS1   = "RapportRPS1";    // Rapport des contrôles préliminaires RPS
        private const string CLE_RAPPORT_RPS2   = "RapportRPS2";    // Liste des enregistrements RPS rejetés aux contrôles préliminaires
        private const string CLE_CONTROLE_RPS1  = "ControleRPS1";   // Rapport du contrôle de format RPS
        private const string CLE_CHAINAGE_RPS1  = "ChainageRPS1";   // Rapport du chaînage des séjours
        private const string CLE_CHAINAGE_RPS2  = "ChainageRPS2";   // Lignes ANO-HOSP / HOSP-PMSI en erreur au chaînage

        // Rapports RPA
        private const string CLE_RAPPORT_RPA1   = "RapportRPA1";    // Rapport des contrôles préliminaires RPA
        private const string CLE_RAPPORT_RPA2   = "RapportRPA2";    // Liste des enregistrements RPA rejetés aux contrôles préliminaires
        private const string CLE_CONTROLE_RPA1  = "ControleRPA1";   // Rapport du contrôle de format RPA
        #endregion

        #region Data
        /// <summary>
        /// Serializes ReConfigure and every file append, so lines written by concurrent callers do
        /// not interleave within a file.
        /// </summary>
        private static readonly object _verrou = new object();
        private static string _RepTrav;
        /// <summary>
        /// Null means not yet computed; Ecrire computes it on first use.
        /// </summary>
        private static string _DossierMonitorage;
        #endregion

        #region Propriétés
        /// <summary>
        /// Dossier de travail. A défaut, celui des utilitaires (Utils.RepTrav),
        /// sinon le dossier des données de l'application (ApplicationData + NomRepDonnees).
        /// </summary>
        public static string RepTrav
        {
            get
            {
                // IsNullOrEmpty sends an empty value on to the next source, the same as null.
                if (!string.IsNullOrEmpty(_RepTrav))
                {
                    return _RepTrav;
                }
                if (!string.IsNullOrEmpty(Utils.RepTrav))
                {
                    return Utils.RepTrav;
                }
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ConfigurationSettings.AppSettings[CLE_NOM_REP_DONNEES];
            }
            set
            {
                // Setting the folder does not refresh _DossierMonitorage; ReConfigure must be
                // called afterwards for reports to follow it.
                _RepTrav = value;
            }
        }
        #endregion

        #region Configuration
        /// <summary>
        /// Relit le dossier de travail et le dossier de monitorage (à appeler après un changement de RepTrav).
        /// </summary>
        public static void ReConfigure()
        {
            lock (_verrou)
            {
                _DossierMonitorage = RepTrav + ConfigurationSettings.AppSettings[CLE_DOSSIER_MONITORAGE];
            }
        }
        #endregion

        #region Journal
        /// <summary>
        /// Inscrit une étape du traitement dans le journal.
        /// </summary>
        public static void trace(string message)
        {
            Journaliser("INFO ", message);
        }

        /// <summary>
        /// Inscrit une erreur bloquante dans le journal.
        /// </summary>
        public static void fatal(string message)
        {
            Journaliser("FATAL", message);
        }
        #endregion

        #region Rapports RPS
        /// <summary>
        /// Rapport des contrôles préliminaires RPS (menu Rapports RPS > Rapport RPS 1).
        /// </summary>
        public static void RapportPreliminaireRPS(string ligne)
        {
            Ecrire(CLE_RAPPORT_RPS1, ligne);
        }

        /// <summary>
        /// Enregistrement RPS rejeté aux contrôles préliminaires (menu Rapports RPS > Rapport RPS 2).
        /// </summary>
        public static void RapportListeErreurEnregistPreRPS(string ligne)
        {
            Ecrire(CLE_RAPPORT_RPS2, ligne);
        }

        /// <summary>
        /// Rapport du contrôle de format RPS (menu Contrôles RPS > Contrôle RPS 1).
        /// </summary>
        public static void RapportFormatRPS(string ligne)
        {
            Ecrire(CLE_CONTROLE_RPS1, ligne);
        }

        /// <summary>
        /// Rapport du chaînage des séjours (menu Chaînage RPS > Chaînage RPS 1).
        /// </summary>
        public static void RapportChainageSejour(string ligne)
        {
            Ecrire(CLE_CHAINAGE_RPS1, ligne);
        }

        /// <summary>
        /// Ligne ANO-HOSP en erreur au chaînage (menu Chaînage RPS > Chaînage RPS 2).
        /// </summary>
        public static void ErreurAnoHospChainageSejour(string ligne)
        {
            Ecrire(CLE_CHAINAGE_RPS2, ligne);
        }

        /// <summary>
        /// Ligne HOSP-PMSI en erreur au chaînage (menu Chaînage RPS > Chaînage RPS 2).
        /// </summary>
        public static void ErreurHospPmsiChainageSejour(string ligne)
        {
            // Uses the same file as the ANO-HOSP errors, so both kinds of chaining error land in
            // the Chaînage RPS 2 report.
            Ecrire(CLE_CHAINAGE_RPS2, ligne);
        }
        #endregion

        #region Rapports RPA
        /// <summary>
        /// Rapport des contrôles préliminaires RPA (menu Rapports RPA > Rapport RPA 1).
        /// </summary>
        public static void RapportPreliminaireRPA(string ligne)
        {
            Ecrire(CLE_RAPPORT_RPA1, ligne);
        }

        /// <summary>
        /// Enregistrement RPA rejeté aux contrôles préliminaires (menu Rapports RPA > Rapport RPA 2).
        /// </summary>
        public static void ListeErreurEnregistPreRPA(string ligne)
        {
            Ecrire(CLE_RAPPORT_RPA2, ligne);
        }

        /// <summary>
        /// Rapport du contrôle de format RPA (menu Contrôles RPA > Contrôle RPA 1).
        /// </summary>
        public static void RapportFormatRPA(string ligne)
        {
            Ecrire(CLE_CONTROLE_RPA1, ligne);
        }
        #endregion

        #region Ecriture
        /// <summary>
        /// Ligne datée du journal. Le journal ne doit jamais interrompre le traitement :
        /// une écriture impossible (dossier protégé, fichier verrouillé) est ignorée.
        /// </summary>
        private static void Journaliser(string niveau, string message)
        {
            // Only IOException and UnauthorizedAccessException are ignored; any other exception
            // from the write reaches the caller.
            try
            {
                // The level is padded to five characters so "INFO " and "FATAL" line up. The '/'
                // in the pattern is replaced by the current culture's date separator.
                Ecrire(CLE_FICHIER_LOG, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + niveau + " " + message);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Ajoute une ligne au fichier que nomme la clé, dans le dossier de monitorage.
        /// </summary>
        private static void Ecrire(string cleFichier, string ligne)
        {
            lock (_verrou)
            {
                if (_DossierMonitorage == null)
                {
                    // A lock is reentrant for the same thread, so calling ReConfigure while
                    // holding it does not block.
                    ReConfigure();
                }
                if (!Directory.Exists(_DossierMonitorage))
                {
                    // The folder is created on first write. Unlike Journaliser, the report methods
                    // let write failures reach the caller.
                    Directory.CreateDirectory(_DossierMonitorage);
                }
                // Each call opens, appends one line and closes the file. Readers must decode it
                // with the same Encoding.Default.
                File.AppendAllText(_DossierMonitorage + ConfigurationSettings.AppSettings[cleFichier], ligne + Environment.NewLine, Encoding.Default);
            }
        }
        #endregion
    }
}
