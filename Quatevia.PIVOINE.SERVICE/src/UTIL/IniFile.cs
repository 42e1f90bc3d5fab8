using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UTIL
{
    /// <summary>
    /// Lecture et écriture d'un fichier INI (sections [SECTION], lignes CLE=VALEUR),
    /// sections et clés sans distinction de casse, comme les fonctions Windows *PrivateProfileString.
    /// </summary>
    public class IniFile
    {
        #region Data
        private string _path;
        #endregion

        #region Constructeur
        /// <summary>
        /// Fichier INI dont on donne le chemin complet (il est créé à la première écriture).
        /// </summary>
        public IniFile(string INIPath)
        {
            _path = INIPath;
        }
        #endregion

        #region Public
        /// <summary>
        /// Ecrit la valeur de la clé dans la section : remplace la ligne de la clé,
        /// sinon l'ajoute à la fin de la section, sinon ajoute la section en fin de fichier.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // The whole file is read and then rewritten on each call. Only the first section and
            // the first key matching without regard to case are changed. A null Section or Key
            // throws a NullReferenceException.
            List<string> lignes = LireLignes();
            string nouvelleLigne = Key + "=" + Value;

            // A section that is missing is added at the end of the file, together with its key. If
            // the file does not exist yet, the file ends up with just these two lines.
            int debut = ChercherSection(lignes, Section);
            if (debut < 0)
            {
                lignes.Add("[" + Section + "]");
                lignes.Add(nouvelleLigne);
            }
            else
            {
                int fin = FinSection(lignes, debut);
                int ligneCle = ChercherCle(lignes, debut, fin, Key);
                if (ligneCle >= 0)
                {
                    // La clé garde son écriture d'origine
                    string cle = lignes[ligneCle].Substring(0, lignes[ligneCle].IndexOf('='));
                    // The value is written untrimmed after the original key text, so "Port = 1"
                    // becomes "Port =2".
                    lignes[ligneCle] = cle + "=" + Value;
                }
                else
                {
                    // Insertion après la dernière ligne non vide de la section
                    int position = fin;
                    // Walk back over blank lines so that they stay between this section and the
                    // next one. For example, with [A], x=1, "", [B], debut is 0 and fin is 3,
                    // position becomes 2, and y=2 goes in before the blank line. The walk stops at
                    // debut+1 and never goes above the header.
                    while (position > debut + 1 && lignes[position - 1].Trim().Length == 0)
                    {
                        position--;
                    }
                    lignes.Insert(position, nouvelleLigne);
                }
            }

            // This must use the same encoding as LireLignes, or any non-ASCII text is re-encoded
            // on every write.
            File.WriteAllLines(_path, lignes.ToArray(), Encoding.Default);
        }

        /// <summary>
        /// Lit la valeur de la clé dans la section ; chaîne vide si le fichier, la section ou la clé n'existe pas.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            List<string> lignes = LireLignes();

            int debut = ChercherSection(lignes, Section);
            if (debut < 0)
            {
                return string.Empty;
            }
            int ligneCle = ChercherCle(lignes, debut, FinSection(lignes, debut), Key);
            if (ligneCle < 0)
            {
                return string.Empty;
            }
            string ligne = lignes[ligneCle];
            // Everything after the first '=' is the value, so "a=b=c" reads as "b=c".
            return ligne.Substring(ligne.IndexOf('=') + 1).Trim();
        }
        #endregion

        #region Private
        private List<string> LireLignes()
        {
            if (!File.Exists(_path))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(_path, Encoding.Default));
        }

        /// <summary>
        /// Index de la ligne [Section], -1 si absente.
        /// </summary>
        private static int ChercherSection(List<string> lignes, string Section)
        {
            for (int i = 0; i < lignes.Count; i++)
            {
                string ligne = lignes[i].Trim();
                if (ligne.StartsWith("[") && ligne.EndsWith("]")
                    && string.Compare(ligne.Substring(1, ligne.Length - 2).Trim(), Section.Trim(), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Index de la ligne qui suit la section (section suivante ou fin du fichier).
        /// </summary>
        private static int FinSection(List<string> lignes, int debut)
        {
            int i = debut + 1;
            // Any line whose trimmed text starts with '[' ends the section, even one that
            // ChercherSection would not accept as a header.
            while (i < lignes.Count && !lignes[i].Trim().StartsWith("["))
            {
                i++;
            }
            return i;
        }

        /// <summary>
        /// Index de la ligne CLE=... entre debut et fin, -1 si absente (les commentaires ';' sont ignorés).
        /// </summary>
        private static int ChercherCle(List<string> lignes, int debut, int fin, string Key)
        {
            for (int i = debut + 1; i < fin; i++)
            {
                string ligne = lignes[i];
                int egal = ligne.IndexOf('=');
                // The condition egal > 0 skips lines that start with '='. Lines starting with ';'
                // are skipped even when they contain '='.
                if (egal > 0 && !ligne.TrimStart().StartsWith(";")
                    && string.Compare(ligne.Substring(0, egal).Trim(), Key.Trim(), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
    }
}
