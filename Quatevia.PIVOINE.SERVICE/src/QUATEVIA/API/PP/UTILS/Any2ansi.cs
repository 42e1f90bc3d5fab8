using System;
using System.IO;
using System.Text;

namespace QUATEVIA.API.PP.UTILS
{
    /// <summary>
    /// Recopie un fichier texte de n'importe quel codage dans le codage du programme (Encoding.Default).
    /// Codage source : marque d'ordre (BOM) UTF-8/UTF-16/UTF-32 s'il y en a une,
    /// sinon UTF-8 si le contenu en est valide, sinon Windows-1252.
    /// </summary>
    public class Any2ansi
    {
        #region Codes retour
        /// <summary>Copie écrite</summary>
        private const int OK = 0;
        /// <summary>Fichier source introuvable</summary>
        private const int ERR_SOURCE_ABSENTE = 1;
        /// <summary>Fichier destination existant et écrasement refusé</summary>
        private const int ERR_DESTINATION_EXISTE = 2;
        /// <summary>Erreur de lecture ou d'écriture</summary>
        private const int ERR_ENTREE_SORTIE = 3;
        #endregion

        #region Méthodes publiques
        /// <summary>
        /// Écrit dans sDest la copie de sSource dans le codage du programme
        /// </summary>
        /// <param name="sSource">Fichier à convertir</param>
        /// <param name="sDest">Fichier converti</param>
        /// <param name="bEcraser">Écraser sDest s'il existe</param>
        /// <returns>0 si la copie est écrite, sinon un code d'erreur</returns>
        public int any2ansi(string sSource, string sDest, bool bEcraser)
        {
            if (!File.Exists(sSource)) return ERR_SOURCE_ABSENTE;
            if (File.Exists(sDest) && !bEcraser) return ERR_DESTINATION_EXISTE;
            // Only IO and access errors become ERR_ENTREE_SORTIE; others, such as
            // ArgumentException for a malformed path, reach the caller.
            try
            {
                byte[] contenu = File.ReadAllBytes(sSource);
                string texte = Decoder(contenu);
                File.WriteAllBytes(sDest, Encoding.Default.GetBytes(texte));
                return OK;
            }
            catch (IOException)
            {
                return ERR_ENTREE_SORTIE;
            }
            catch (UnauthorizedAccessException)
            {
                return ERR_ENTREE_SORTIE;
            }
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Décode le contenu selon sa marque d'ordre, sinon en UTF-8 strict, sinon en Windows-1252
        /// </summary>
        private string Decoder(byte[] contenu)
        {
            // Order matters: the UTF-32 little-endian mark FF FE 00 00 begins with the UTF-16
            // little-endian mark FF FE, so UTF-32 must be tested first.
            Encoding[] avecMarque = { new UTF32Encoding(false, true), new UTF8Encoding(true), new UnicodeEncoding(false, true), new UnicodeEncoding(true, true) };
            foreach (Encoding codage in avecMarque)
            {
                byte[] marque = codage.GetPreamble();
                // The length test keeps CommencePar inside the array. An empty file matches no
                // mark and decodes as empty UTF-8 text.
                if (contenu.Length >= marque.Length && CommencePar(contenu, marque))
                {
                    // The mark bytes are skipped so they do not reach the output as a character.
                    return codage.GetString(contenu, marque.Length, contenu.Length - marque.Length);
                }
            }
            try
            {
                // The second argument makes invalid sequences throw instead of becoming U+FFFD,
                // which is what sends non-UTF-8 files to 1252. Pure ASCII content is valid UTF-8
                // and stays here.
                return new UTF8Encoding(false, true).GetString(contenu);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding(1252).GetString(contenu);
            }
        }

        /// <summary>
        /// Indique si le contenu commence par la marque
        /// </summary>
        private bool CommencePar(byte[] contenu, byte[] marque)
        {
            for (int i = 0; i < marque.Length; i++)
            {
                if (contenu[i] != marque[i]) return false;
            }
            return true;
        }
        #endregion
    }
}
