/*
 * Holds SQL CREATE INDEX statements as string constants, grouped in nested classes named after the
 * table each one targets. Nothing here runs them: a caller passes a constant to its own database
 * command, and the target table must already exist.
 */
using System;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Classe des constantes propres à ce namespace
    /// <BR>Créé le : 23/06/2009</BR>
    /// <BR>Modifié le : </BR>
    /// </summary>
    public class SchemaIndexes
    {
        #region Constantes

        #region Class Index (regroupe tous les indexes à utiliser)

        /// <summary>
        /// Each nested class carries its table's name, so a caller reaches a statement as
        /// Index.TABLE.constant.
        /// </summary>
        public class Index
        {
            public class ANO_HOSP
            {
                /// <summary>
                /// Being public const, each string is copied into calling assemblies at compile
                /// time, so editing one means rebuilding those callers.
                /// </summary>
                public const string idxAnoHospId = "CREATE INDEX idx_ANO_HOSP_IDAMIN ON ANO_HOSP(IDADMIN)";
            }

            /// <summary>
            /// One single-column index per column, so lookups by either IDADMIN or NOSEJ can use an
            /// index.
            /// </summary>
            public class HOSP_PMSI
            {
                public const string idxHospPmsiId = "CREATE INDEX idx_HOSP_PMSI_IDAMIN ON HOSP_PMSI(IDADMIN)";
                public const string idxHospPmsiNoSej = "CREATE INDEX idx_HOSP_PMSI_NOSEJ ON HOSP_PMSI(NOSEJ)";
            }

            /// <summary>
            /// INFOSEJ, TMPTABCOR and ANO_PMSI below are each indexed on NOSEJ, the column also
            /// indexed on HOSP_PMSI.
            /// </summary>
            public class INFOSEJ
            {
                public const string idxInfoSejNoSej = "CREATE INDEX idx_INFOSEJ_NOSEJ ON INFOSEJ(NOSEJ)";
            }

            public class TMPTABCOR
            {
                public const string idxTmpTabCorNoSej = "CREATE INDEX idx_TMPTABCOR_NOSEJ ON TMPTABCOR(NOSEJ)";
            }

            public class ANO_PMSI
            {
                public const string idxAnoPmsiNoSej = "CREATE INDEX idx_ANO_PMSI_NOSEJ ON ANO_PMSI(NOSEJ)";
            }

            public class RIM_FIX
            {
                /// <summary>
                /// Requete de création d'index sur RIM_FIX
                /// </summary>
                public const string idxIPP = "CREATE INDEX idx_RIM_FIX_IPP ON RIM_FIX(IPP)";
                /// <summary>
                /// Each date column gets its own single-column index, not one composite index.
                /// </summary>
                public const string idxDATNAISS = "CREATE INDEX idx_RIM_FIX_DATNAISS ON RIM_FIX(DATNAISS)";
                public const string idxDATENTSEJ = "CREATE INDEX idx_RIM_FIX_DATENTSEJ ON RIM_FIX(DATENTSEJ)";
                public const string idxDATDEBSEQ = "CREATE INDEX idx_RIM_FIX_DATDEBSEQ ON RIM_FIX(DATDEBSEQ)";
                public const string idxDATFINSEQ = "CREATE INDEX idx_RIM_FIX_DATFINSEQ ON RIM_FIX(DATFINSEQ)";
            }

            public class RIM_FIX_ERR
            {
                /// <summary>
                /// Requete de création d'index sur RIM_FIX_ERR
                /// </summary>
                public const string idxNOBS = "CREATE INDEX idx_RIM_FIX_NOBS ON RIM_FIX_ERR(NOBS)";
                public const string idxERRCOD = "CREATE INDEX idx_RIM_FIX_ERRCOD ON RIM_FIX_ERR(ERRCOD)";
            }
        }

        #endregion Class Index


        #endregion Constantes
    }
}
