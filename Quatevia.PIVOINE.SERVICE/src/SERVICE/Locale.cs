namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Chaînes des contrôles préliminaires RPS / RPA (TraitementPreli)
    /// </summary>
    internal static class Locale
    {
        #region Fichiers temporaires

        // Copie ANSI du fichier RPS : inscrite pour suppression, écrite par any2ansi puis relue
        public static readonly string this_00006714 = "_RPS_ANSI.txt";
        public static readonly string this_00007168 = "_RPS_ANSI.txt";
        public static readonly string this_f396 = "_RPS_ANSI.txt";

        // Copie ANSI du fichier RPA : inscrite pour suppression, écrite par any2ansi puis relue
        public static readonly string this_00008544 = "_RPA_ANSI.txt";
        public static readonly string this_f53e = "_RPA_ANSI.txt";
        public static readonly string this_4751 = "_RPA_ANSI.txt";

        #endregion

        #region Formats RIM-P (colonne 18, 3 caractères)

        // RPS : format de l'année en cours, puis format de l'année précédente
        public static readonly string this_00007466 = "P17";
        public static readonly string this_000083d8 = "P16";

        // RPA : format de l'année en cours, puis format de l'année précédente
        public static readonly string this_0000a14a = "P07";
        public static readonly string this_000080d2 = "P06";

        #endregion

        #region Statut

        // Statut DGF : le FINESS est contrôlé en colonne 0 (FINESS juridique), sinon en colonne 9
        public static readonly string this_00009e1e = "01";

        #endregion

        #region Période RPS (date de fin de séquence, AAAAMMJJ)

        // Début de période : 1er janvier (transmission cumulée depuis le début de l'année)
        public static readonly string this_0000adc0 = "0101";

        // Fin de période par trimestre
        public static readonly string this_00006da8 = "0331";
        public static readonly string this_00006314 = "0630";
        public static readonly string this_00008c46 = "0930";
        public static readonly string this_00003a2e = "1231";

        // Période annuelle (Utils.CalcNoTrimestre rend 0 au-delà du 4e trimestre) : fin au 31 décembre
        public static readonly string this_000076ae = "0";

        #endregion

        #region Période RPA (date de l'acte, AAAAMMJJ)

        // Début de période : 1er janvier (transmission cumulée depuis le début de l'année)
        public static readonly string this_00008a94 = "0101";

        // Fin de période par trimestre
        public static readonly string this_00007a76 = "0331";
        public static readonly string this_00008c20 = "0630";
        public static readonly string this_0000aed0 = "0930";
        public static readonly string this_00006fc4 = "1231";

        // Période annuelle (Utils.CalcNoTrimestre rend 0 au-delà du 4e trimestre) : fin au 31 décembre
        public static readonly string this_0000ab00 = "0";

        #endregion
    }
}
