using System;
using System.Configuration;
using System.IO;
using Quatevia.Commun.ParametrageRepertoire.Properties;
using Quatevia.PIVOINE.SERVICE;

namespace Quatevia.Commun.ParametrageRepertoire
{
    /// <summary>
    /// Gestion des répertoires de travail et de sauvegarde choisis par l'utilisateur,
    /// et export / import de ses paramètres
    /// </summary>
    public static class ParamRepertoire
    {
        #region Methodes publiques
        /// <summary>
        /// Enregistre les répertoires de travail et de sauvegarde dans les paramètres de l'utilisateur
        /// </summary>
        /// <param name="repertoireTravail">Nouveau répertoire de travail</param>
        /// <param name="repertoireSauvegarde">Nouveau répertoire de sauvegarde</param>
        public static void SaveParamRepertoire(string repertoireTravail, string repertoireSauvegarde)
        {
            // Le répertoire de travail est enregistré terminé par '/', comme frmPivoine_Load le complète
            if (!string.IsNullOrEmpty(repertoireTravail) && !repertoireTravail.EndsWith("/"))
            {
                // An empty value still means the default directory, so nothing is appended then.
                // For example, "D:/Pivoine" is stored as "D:/Pivoine/".
                repertoireTravail += "/";
            }
            Settings.Default.RepertoireTravail = repertoireTravail;
            Settings.Default.RepertoireSauvegarde = repertoireSauvegarde;
            // Without Save, the new directories last only until the process exits.
            Settings.Default.Save();
        }

        /// <summary>
        /// Recopie les fichiers de l'ancien répertoire de travail (sous-dossiers compris) vers le nouveau
        /// </summary>
        /// <param name="repertoireSource">Ancien répertoire de travail</param>
        /// <param name="repertoireDestination">Nouveau répertoire de travail</param>
        public static void CopierVersRepertoire(string repertoireSource, string repertoireDestination)
        {
            // A null, empty or missing source is not an error: nothing is copied and the
            // destination is not created.
            if (string.IsNullOrEmpty(repertoireSource) || !Directory.Exists(Chemin(repertoireSource)))
            {
                // Rien à recopier
                return;
            }
            CopierDossier(Chemin(repertoireSource), Chemin(repertoireDestination));
        }

        /// <summary>
        /// Indique si l'utilisateur peut écrire dans le répertoire (création puis suppression d'un fichier)
        /// </summary>
        /// <param name="repertoire">Répertoire à vérifier</param>
        /// <returns>true si l'écriture est possible</returns>
        public static bool VerifAuthorisationRep(string repertoire)
        {
            try
            {
                // A random name avoids overwriting or deleting an existing file. Any failure,
                // including a directory that does not exist, returns false.
                string fichierTest = Path.Combine(Chemin(repertoire), Path.GetRandomFileName());
                using (FileStream fs = File.Create(fichierTest))
                {
                }
                File.Delete(fichierTest);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Exporte le dossier des paramètres du répertoire de travail vers le répertoire choisi
        /// </summary>
        /// <param name="cleDossierParametre">Clé de l'App.config qui nomme le dossier des paramètres</param>
        /// <param name="repertoireDestination">Répertoire choisi : le dossier y est recopié sous son nom</param>
        /// <returns>true si l'export a réussi</returns>
        public static bool ExporterParametre(string cleDossierParametre, string repertoireDestination)
        {
            try
            {
                string dossierParametre = ConfigurationManager.AppSettings[cleDossierParametre];
                if (string.IsNullOrEmpty(dossierParametre))
                {
                    return false;
                }
                // The setting is appended to Utils.RepTrav as is, with no separator added. TrimEnd
                // matters for GetFileName: "C:\Trav\Parametre\" gives "", while
                // "C:\Trav\Parametre" gives "Parametre".
                string source = Chemin(Utils.RepTrav + dossierParametre).TrimEnd(Path.DirectorySeparatorChar);
                string nomDossier = Path.GetFileName(source);
                string destination = Chemin(repertoireDestination).TrimEnd(Path.DirectorySeparatorChar);

                // Le dossier est recréé sous son nom, sauf si le répertoire choisi le nomme déjà
                if (Path.GetFileName(destination) != nomDossier)
                {
                    destination = Path.Combine(destination, nomDossier);
                }
                CopierDossier(source, destination);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Importe un fichier de paramètres dans le répertoire indiqué
        /// </summary>
        /// <param name="fichier">Fichier de paramètres choisi</param>
        /// <param name="repertoireDestination">Répertoire qui reçoit le fichier</param>
        /// <returns>true si l'import a réussi</returns>
        public static bool ImporterParametre(string fichier, string repertoireDestination)
        {
            try
            {
                string destination = Chemin(repertoireDestination);
                Directory.CreateDirectory(destination);
                // The file keeps its name and replaces any file of that name already in the
                // destination.
                File.Copy(Chemin(fichier), Path.Combine(destination, Path.GetFileName(Chemin(fichier))), true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Methodes privees
        /// <summary>
        /// Recopie tous les fichiers d'un dossier (sous-dossiers compris) vers un autre, en écrasant l'existant
        /// </summary>
        private static void CopierDossier(string source, string destination)
        {
            source = Path.GetFullPath(source).TrimEnd(Path.DirectorySeparatorChar);
            destination = Path.GetFullPath(destination).TrimEnd(Path.DirectorySeparatorChar);
            // Full paths make relative forms and trailing separators compare equal. Copying a
            // folder onto itself would make File.Copy fail on its own files, so the method returns
            // early. Case is ignored only where the separator is '\'.
            if (string.Compare(source, destination, Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) == 0)
            {
                return;
            }

            // Files are listed before anything is written, so a destination inside the source does
            // not pick up the copies. Empty subfolders are not recreated.
            string[] fichiers = Directory.GetFiles(source, "*", SearchOption.AllDirectories);
            Directory.CreateDirectory(destination);
            foreach (string fichier in fichiers)
            {
                // This relies on source having no trailing separator: "C:\A" with "C:\A\sub\f.txt"
                // gives "sub\f.txt".
                string cible = Path.Combine(destination, fichier.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(cible));
                File.Copy(fichier, cible, true);
            }
        }

        /// <summary>
        /// Les chemins des appelants sont écrits avec '\' : on prend le séparateur du système
        /// (sans effet sous Windows)
        /// </summary>
        private static string Chemin(string chemin)
        {
            return chemin.Replace('\\', Path.DirectorySeparatorChar);
        }
        #endregion
    }
}
