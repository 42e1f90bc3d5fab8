namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Chaînes des contrôles préliminaires RPS / RPA (TraitementPreli)
    /// </summary>
    internal static class ConstantesPreli
    {
        #region Fichiers temporaires

        // Copie ANSI du fichier RPS : inscrite pour suppression, écrite par any2ansi puis relue
        public static readonly string FICHIER_RPS_ANSI = "_RPS_ANSI.txt";

        // Copie ANSI du fichier RPA : inscrite pour suppression, écrite par any2ansi puis relue
        public static readonly string FICHIER_RPA_ANSI = "_RPA_ANSI.txt";

        #endregion

        #region Formats RIM-P (colonne 18, 3 caractères)

        // RPS : format de l'année en cours, puis format de l'année précédente
        public static readonly string FORMAT_RPS = "P17";
        /// <summary>
        /// Each format code must stay three characters long, the width read at column 18.
        /// </summary>
        public static readonly string FORMAT_RPS_PRECEDENT = "P16";

        // RPA : format de l'année en cours, puis format de l'année précédente
        public static readonly string FORMAT_RPA = "P07";
        /// <summary>
        /// Same three-character rule as the RPS codes.
        /// </summary>
        public static readonly string FORMAT_RPA_PRECEDENT = "P06";

        #endregion

        #region Statut

        // Statut DGF : le FINESS est contrôlé en colonne 0 (FINESS juridique), sinon en colonne 9
        public static readonly string STATUT_DGF = "01";

        #endregion

        #region Période (date de fin de séquence du RPS, date de l'acte du RPA, AAAAMMJJ)

        // Début de période : 1er janvier (transmission cumulée depuis le début de l'année)
        public static readonly string DEBUT_PERIODE = "0101";

        // Fin de période par trimestre
        public static readonly string FIN_TRIMESTRE_1 = "0331";
        /// <summary>
        /// These MMJJ values follow the year to give AAAAMMJJ, e.g. AAAA + "0630" gives AAAA0630 as
        /// the end of trimester 2.
        /// </summary>
        public static readonly string FIN_TRIMESTRE_2 = "0630";
        public static readonly string FIN_TRIMESTRE_3 = "0930";
        /// <summary>
        /// Same end day as the annual period, 31 December.
        /// </summary>
        public static readonly string FIN_TRIMESTRE_4 = "1231";

        // Période annuelle (Utils.CalcNoTrimestre rend 0 au-delà du 4e trimestre) : fin au 31 décembre
        public static readonly string PERIODE_ANNUELLE = "0";

        #endregion
    }
}
