namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Noms des fichiers écrits par DecoupRIM dans son dossier de sortie
    /// </summary>
    public static class Chemin
    {
        #region Fichiers découpés
        /// <summary>Lignes fixes RPS (bulletin + 150 caractères)</summary>
        public const string RPS = "RPS" + Variables.EXTENSION_TXT;
        /// <summary>Lignes de diagnostic RPS (bulletin + rang + diagnostic)</summary>
        public const string RPS_VAR = "RPS_VAR" + Variables.EXTENSION_TXT;
        /// <summary>Lignes fixes RPA (bulletin + 90 caractères)</summary>
        public const string RPA_FIX = Variables.NOM_TEMPO_RPA + Variables.EXTENSION_TXT;
        /// <summary>Lignes de diagnostic RPA (bulletin + rang + diagnostic)</summary>
        public const string RPA_VAR = "RPA_VAR" + Variables.EXTENSION_TXT;
        #endregion
    }
}
