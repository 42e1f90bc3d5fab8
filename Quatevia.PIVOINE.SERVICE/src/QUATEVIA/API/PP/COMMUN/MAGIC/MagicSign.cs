using System.Security.Cryptography;
using System.Text;

namespace QUATEVIA.API.PP.COMMUN.MAGIC
{
    /// <summary>
    /// Signature de contrôle des lignes ANO-HOSP.
    /// MagicSign_8(texte) = les 4 premiers octets du MD5 du texte codé en UTF-8,
    /// écrits en 8 chiffres hexadécimaux majuscules
    /// (équivalent Python : hashlib.md5(texte.encode("utf-8")).hexdigest()[:8].upper()).
    /// La ligne ANO-HOSP porte en colonnes 8 à 15 la signature de son contenu à partir de la colonne 16.
    /// </summary>
    public static class MagicSign
    {
        #region Méthodes publiques
        /// <summary>
        /// Rend la signature sur 8 caractères du texte
        /// </summary>
        public static string MagicSign_8(string texte)
        {
            // UTF-8 must match the Python reference, or accented text gets another signature. A
            // null texte makes GetBytes throw ArgumentNullException.
            using (MD5 md5 = MD5.Create())
            {
                byte[] empreinte = md5.ComputeHash(Encoding.UTF8.GetBytes(texte));
                StringBuilder sb = new StringBuilder(8);
                for (int i = 0; i < 4; i++)
                {
                    // X2 pads each byte to two uppercase digits, so bytes 0A FF 03 7C give
                    // "0AFF037C", always 8 characters.
                    sb.Append(empreinte[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
        #endregion
    }
}
