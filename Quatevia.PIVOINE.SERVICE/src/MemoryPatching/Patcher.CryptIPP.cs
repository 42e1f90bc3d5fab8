using System.Collections.Generic;

namespace MemoryPatching
{
    /// <summary>
    /// Chaînes de CryptIPP (cryptage de l'IPP)
    /// </summary>
    public static partial class Patcher
    {
        #region CryptIPP

        static partial void ChargerCryptIPP(Dictionary<int, string> t)
        {
            // Suffixe du fichier temporaire de l'IPP : inscrit pour suppression, écrit, puis lu pour le MD5
            t.Add(41552, "_IPPTMP.txt");
            // All three suffixes must stay identical, because the file registered for deletion,
            // the file written and the file read for the MD5 must be the same one.
            t.Add(41578, "_IPPTMP.txt");
            t.Add(41604, "_IPPTMP.txt");
        }

        #endregion
    }
}
