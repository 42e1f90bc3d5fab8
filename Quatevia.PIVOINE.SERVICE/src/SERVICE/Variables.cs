namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Constantes du contrôle des fichiers RIM (ControlRIM, FixedWidthFileValidator)
    /// </summary>
    public static class Variables
    {
        #region Types de fichier (premier paramètre de FixedWidthFileValidator.ValidFic)
        /// <summary>Fichier fixe RPS</summary>
        public const string NOM_FICHIER_RPS = "RPS";
        /// <summary>Fichier fixe RPA</summary>
        public const string NOM_FICHIER_RPA = "RPA";
        /// <summary>
        /// Fichiers des diagnostics, RPS comme RPA : les lignes de diagnostic ont le même format
        /// (bulletin 8 + rang 2 + diagnostic 8, écrit par DecoupRIM), contrôlé et inséré comme celui des RPS
        /// </summary>
        public const string NOM_FICHIER_VAR = NOM_FICHIER_RPS;
        #endregion

        #region Parties d'enregistrement (second paramètre de FixedWidthFileValidator.ValidFic)
        /// <summary>Partie fixe de l'enregistrement</summary>
        public const string NOM_TABLE_RPA = "VARIABLE";
        /// <summary>Lignes de diagnostic de l'enregistrement</summary>
        public const string NOM_TABLE_VAR = "SUITE";
        #endregion

        #region Fichiers
        /// <summary>Fichier fixe RPA découpé (sans extension), supprimé après insertion</summary>
        public const string NOM_TEMPO_RPA = "TEMPO_RPA";
        /// <summary>Extension des fichiers d'erreurs du contrôle</summary>
        public const string EXTENSION_ERR = ".err";
        /// <summary>Extension des fichiers résultat du contrôle</summary>
        public const string EXTENSION_RES = ".res";
        /// <summary>Extension des fichiers texte</summary>
        public const string EXTENSION_TXT = ".txt";
        #endregion

        #region Divers
        /// <summary>Type de fichier des erreurs des lignes fixes (table ERR)</summary>
        public const int ID_TYPE_FICHIER_RPA = 1;
        /// <summary>Type de fichier des erreurs des lignes de diagnostic (table VARERR)</summary>
        public const int ID_TYPE_FICHIER_ERR = 2;
        /// <summary>Nom de la classe de contrôle pour les exceptions</summary>
        public const string NOM_THIS_CLASS = "ControlRIM";
        #endregion
    }
}
