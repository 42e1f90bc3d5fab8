using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace UtilPOP
{
    /// <summary>
    /// Sauvegarde d'un traitement : un zip des fichiers en entrée (IN) et un zip des fichiers
    /// produits (OUT), écrits dans le répertoire de sauvegarde sous le nom du lot.
    /// </summary>
    public class OSauvegarde : IDisposable
    {
        #region Constantes
        private const string EXT_ZIP_IN = ".in.zip";
        private const string EXT_ZIP_OUT = ".out.zip";
        #endregion

        #region Donnees
        private string repSauvegarde = string.Empty;
        private string param = string.Empty;
        private List<string> fichiersIn = new List<string>();
        private List<string> fichiersOut = new List<string>();
        #endregion

        #region Methodes
        /// <summary>
        /// Fixe le répertoire de sauvegarde et le nom du lot (FINESS-ANNEE-MOIS).
        /// </summary>
        public void MajParam(string repSauvegarde, string param)
        {
            // Le séparateur "\" ajouté par l'appelant n'en est pas un hors de Windows
            if (Path.DirectorySeparatorChar != '\\')
            {
                // Outside Windows a trailing backslash is not a separator and would become part of
                // the folder name, so it is trimmed. For example "sauv\" becomes "sauv".
                repSauvegarde = repSauvegarde.TrimEnd('\\');
            }
            this.repSauvegarde = repSauvegarde;
            this.param = param;
        }

        /// <summary>
        /// Ajoute un fichier en entrée au zip IN.
        /// </summary>
        public void AjoutZipIn(string fichier)
        {
            ajoutListe(fichiersIn, fichier, true);
        }

        /// <summary>
        /// Ajoute un fichier produit au zip OUT.
        /// </summary>
        /// <param name="fichier">Chemin du fichier</param>
        /// <param name="remplacer">Si un fichier de même nom est déjà prévu : vrai le remplace, faux le garde</param>
        public void AjoutZipOut(string fichier, bool remplacer)
        {
            ajoutListe(fichiersOut, fichier, remplacer);
        }

        /// <summary>
        /// Ecrit les zips IN et OUT (chacun s'il a au moins un fichier).
        /// </summary>
        public void CreaSauvegarde()
        {
            Directory.CreateDirectory(repSauvegarde);
            // An empty list writes no zip at all.
            if (fichiersIn.Count > 0)
            {
                ecritZip(Path.Combine(repSauvegarde, param + EXT_ZIP_IN), fichiersIn);
            }
            if (fichiersOut.Count > 0)
            {
                ecritZip(Path.Combine(repSauvegarde, param + EXT_ZIP_OUT), fichiersOut);
            }
        }

        /// <summary>
        /// Oublie les fichiers prévus.
        /// </summary>
        public void Dispose()
        {
            // Only the lists are cleared; each zip is already closed by ecritZip.
            fichiersIn.Clear();
            fichiersOut.Clear();
        }

        private static void ajoutListe(List<string> liste, string fichier, bool remplacer)
        {
            string nom = Path.GetFileName(fichier);
            for (int i = 0; i < liste.Count; i++)
            {
                // Duplicates are matched on the bare file name, ignoring case. ecritZip stores
                // every entry under its name alone, so two paths sharing a name would otherwise
                // collide in one archive.
                if (string.Equals(Path.GetFileName(liste[i]), nom, StringComparison.OrdinalIgnoreCase))
                {
                    if (remplacer)
                    {
                        liste[i] = fichier;
                    }
                    // With remplacer false, the entry registered first is kept and the new path is
                    // dropped.
                    return;
                }
            }
            liste.Add(fichier);
        }

        private static void ecritZip(string cheminZip, List<string> fichiers)
        {
            using (ZipFile zip = ZipFile.Create(cheminZip))
            {
                zip.BeginUpdate();
                foreach (string fichier in fichiers)
                {
                    // Folders are flattened: only the file name becomes the entry name.
                    zip.Add(fichier, Path.GetFileName(fichier));
                }
                zip.CommitUpdate();
            }
        }
        #endregion
    }
}
