using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Contrôle d'intégrité : signature d'un ensemble de fichiers.
    /// </summary>
    public class ControlIntegrite
    {
        #region Public
        /// <summary>
        /// Signature MD5 (32 caractères hexadécimaux majuscules) du contenu des fichiers, dans l'ordre de la liste.
        /// Les entrées vides et les fichiers absents n'entrent pas dans la signature.
        /// </summary>
        public static string CalculVersion(string[] fichiers)
        {
            using (MD5 md5 = MD5.Create())
            {
                // A 64 KiB buffer lets large files be hashed in chunks without being loaded whole.
                byte[] tampon = new byte[65536];
                foreach (string fichier in fichiers)
                {
                    if (string.IsNullOrEmpty(fichier) || !File.Exists(fichier))
                    {
                        continue;
                    }
                    using (FileStream fs = new FileStream(fichier, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        int lus;
                        // All files feed one running hash, so the signature depends on their order
                        // and contents but not on their names.
                        while ((lus = fs.Read(tampon, 0, tampon.Length)) > 0)
                        {
                            md5.TransformBlock(tampon, 0, lus, null, 0);
                        }
                    }
                }
                // The hash is only available after this final call; with no readable files it is
                // the hash of empty input.
                md5.TransformFinalBlock(new byte[0], 0, 0);

                StringBuilder signature = new StringBuilder(32);
                foreach (byte b in md5.Hash)
                {
                    // Two uppercase hex digits per byte: 16 bytes give 32 characters.
                    signature.Append(b.ToString("X2"));
                }
                return signature.ToString();
            }
        }
        #endregion
    }
}
