/*
 * Maps integer identifiers to fixed strings through one static dictionary that is filled once,
 * when the Patcher type is first used. Charger creates the dictionary and hands it in turn to
 * ChargerRessources and to the partial loaders ChargerCodeGeo, ChargerChainage and
 * ChargerCryptIPP, each of which adds its own entries. After that DecryptString only reads from
 * it. Every loader must use identifiers that no other loader uses, because one repeated key stops
 * the whole table from loading.
 */
using System.Collections.Generic;

namespace MemoryPatching
{
    /// <summary>
    /// Table des chaînes des fichiers obfusqués : chaque identifiant rend la chaîne qu'il remplace.
    /// Dans les classes de ressources (Log, ParametreIni, Requete) la chaîne est le nom de la propriété.
    /// </summary>
    public static partial class Patcher
    {
        #region Table

        /// <summary>
        /// Built by the static field initializer, so Charger runs once, before the first call to
        /// DecryptString. Readonly fixes the reference, and no code here writes to the dictionary
        /// after Charger returns. If Charger throws, for example on a duplicate key, .NET raises
        /// TypeInitializationException on that access and on every later use of Patcher in the
        /// process.
        /// </summary>
        private static readonly Dictionary<int, string> _chaines = Charger();

        /// <summary>
        /// Fills a fresh dictionary from each loader in a fixed order and returns it. The order
        /// matters only when two loaders share an identifier: Dictionary.Add throws
        /// ArgumentException on the second one, so the loader called later is the one that fails.
        /// </summary>
        private static Dictionary<int, string> Charger()
        {
            Dictionary<int, string> t = new Dictionary<int, string>();
            ChargerRessources(t);
            ChargerCodeGeo(t);
            ChargerChainage(t);
            // ChargerCryptIPP adds identifiers 41552, 41578 and 41604, all mapped to the same text
            // "_IPPTMP.txt". They sit between the last Requete id (41500) and the first
            // ParametreIni id (41630), so they collide with neither.
            ChargerCryptIPP(t);
            return t;
        }

        /// <summary>
        /// Partial method declarations without a body here: C# drops a call to a partial method
        /// that has no implementing declaration. A group therefore contributes entries only when
        /// its implementing part is compiled in. They must stay void and implicitly private for
        /// that rule to apply.
        /// </summary>
        static partial void ChargerCodeGeo(Dictionary<int, string> t);
        static partial void ChargerChainage(Dictionary<int, string> t);
        static partial void ChargerCryptIPP(Dictionary<int, string> t);

        #endregion

        /// <summary>
        /// Rend la chaîne de l'identifiant
        /// </summary>
        public static string DecryptString(int id)
        {
            // Plain lookup with no decoding step: DecryptString(41644) returns "FINESS" and
            // DecryptString(41552) returns "_IPPTMP.txt". An id that no loader added makes the
            // indexer throw KeyNotFoundException rather than return null.
            return _chaines[id];
        }

        #region Clés des ressources

        /// <summary>
        /// Adds three groups, each in its own id range: Log from 906 to 3762, Requete from 36554 to
        /// 41500 and ParametreIni from 41630 to 41794. Within each group the ids increase down the
        /// list. A new key must take an id that is unused here and unused by the other loaders, or
        /// the table fails to load.
        /// </summary>
        private static void ChargerRessources(Dictionary<int, string> t)
        {
            // Log
            t.Add(906, "CFMTRPA_NB_IGNORE");
            // Each value is the exact name string returned for its id, so changing a value changes
            // what every caller of DecryptString with that id receives.
            t.Add(944, "CFMTRPS_CONSULT_RAPPORT");
            t.Add(994, "CFMTRPS_ENTETE");
            t.Add(1026, "CFMTRPS_NB_IGNORE");
            t.Add(1064, "CFMTRPS_NB_RAPPORT");
            t.Add(1104, "CONSULT_ERREUR_FMT_RPA");
            t.Add(1152, "CP_RPA_LOG");
            t.Add(1176, "CP_RPS_LOG");
            t.Add(1200, "CSCTLA_ERREUR");
            t.Add(1230, "CSCTLA_ERREUR_LIGNE");
            t.Add(1272, "CSCTLS_ERREUR");
            t.Add(1302, "CSCTLS_ERREUR_LIGNE");
            t.Add(1344, "EFMTRPA_ERREUR_FORMAT");
            t.Add(1390, "EFMTRPA_ERREUR_FORMAT_INCONNU");
            t.Add(1452, "EFMTRPA_ERREUR_FORMAT_INCORRECT");
            t.Add(1518, "EFMTRPA_ERREUR_FORMAT_LIGNE");
            t.Add(1576, "EFMTRPA_ERREUR_FORMAT_LONGINCORRECT");
            t.Add(1650, "EFMTRPA_ERREUR_FORMAT_LONGINCORRECT_LIGNE");
            t.Add(1736, "EFMTRPS_ERREUR_FORMAT");
            t.Add(1782, "EFMTRPS_ERREUR_FORMAT_INCONNU");
            t.Add(1844, "EFMTRPS_ERREUR_FORMAT_INCORRECT");
            t.Add(1910, "EFMTRPS_ERREUR_FORMAT_LONG_INF");
            t.Add(1974, "EFMTRPS_LIGNE_ERREUR_FORMAT");
            t.Add(2032, "ENTETE_RAPPORT_CHAINAGE_SEJOUR");
            t.Add(2096, "FIN_RAPPORT");
            t.Add(2122, "LOG_CARACTERE");
            t.Add(2152, "LOG_CONTROLE_FMT_RPA");
            t.Add(2196, "LOG_FINESS_INCOHERENT");
            t.Add(2242, "LOG_FORMAT_INCONNU");
            t.Add(2282, "LOG_LONGUEUR");
            t.Add(2310, "LOG_RPA_HORS_PERIODE");
            t.Add(2354, "LOG_RPS_HORS_PERIODE");
            t.Add(2398, "RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR");
            t.Add(2490, "RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR");
            t.Add(2560, "RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR");
            t.Add(2630, "RCS_P1_RAPPORT_CHAINAGE_SEJOUR");
            t.Add(2694, "RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR");
            t.Add(2786, "RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR");
            t.Add(2856, "RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR");
            t.Add(2926, "RCS_P2_RAPPORT_CHAINAGE_SEJOUR");
            t.Add(2990, "RCS_P3_ANOHOSP_NUMADM_PATIENTDIF");
            t.Add(3058, "RCS_P3_AUCUNE_ERREUR");
            t.Add(3102, "RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF");
            t.Add(3164, "RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF");
            t.Add(3244, "RCS_P3_LIGNE_RPS_MEME_NUMSEJ_DATEDIF");
            t.Add(3320, "RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF");
            t.Add(3392, "RCS_P3_RAPPORT_CHAINAGE_SEJOUR");
            t.Add(3456, "RCS_P3_RPS_MEME_NUMSEJ_DATEDIF");
            t.Add(3520, "RCS_P4_AUCUNE_ERREUR");
            t.Add(3564, "RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP");
            t.Add(3646, "RCS_P4_NUMADM_NON_PRESENT_ANOHOSP");
            t.Add(3716, "RPRPA_CONSULT_RAPPORT");
            t.Add(3762, "RPRPS_CONSULT_RAPPORT");
            // Requete
            t.Add(36554, "CREATE_INDEX_HOSPPMSI_IDADMIN");
            // Requete ids start at 36554 with the entry above, well after the last Log id, so
            // inserting Log keys below 36554 cannot clash with this group.
            t.Add(36616, "CREATE_INDEX_HOSPPMSI_NOSEJ");
            t.Add(36674, "CREATE_INDEX_IDX_RPS_DATDEBSEQ");
            t.Add(36738, "CREATE_INDEX_IDX_RPS_DATENTSEJ");
            t.Add(36802, "CREATE_INDEX_IDX_RPS_DATFINSEQ");
            t.Add(36866, "CREATE_INDEX_IDX_RPS_DATNAISS");
            t.Add(36928, "CREATE_INDEX_IDX_RPS_IPP");
            t.Add(36980, "CREATE_INDEX_RPANOBS");
            t.Add(37024, "CREATE_INDEX_RPSNOBS");
            t.Add(37068, "CREATE_INDEX_RPSNOSEJ");
            t.Add(37114, "CREATE_INDEX_TABCORNOBS");
            t.Add(37164, "CREATE_INDEX_TABCORNOSEJ");
            t.Add(37216, "CREATE_INDEX_TABCORNOSEJNOSEQ");
            t.Add(37278, "CREATE_INDEX_TABCORNOSEQ");
            t.Add(37330, "CREATE_INDEX_VARNOBS");
            t.Add(37374, "CREATE_INDEX_VARNOSEQ");
            t.Add(37420, "CREATE_TABLE_ERR_100");
            t.Add(37464, "CREATE_TABLE_TABCOR");
            t.Add(37506, "CREATION_INDEX_ANO_PMSI_NOSEJ");
            t.Add(37568, "CREATION_INDEX_ANOFIN");
            t.Add(37614, "CREATION_INDEX_ANOHOSP");
            t.Add(37662, "CREATION_INDEX_ERR_NOBS");
            t.Add(37712, "CREATION_INDEX_ERRCOD");
            t.Add(37758, "CREATION_INDEX_INFOSEJ");
            t.Add(37806, "CREATION_INDEX_NOSEJ");
            t.Add(37850, "CREATION_INDEX_TMPTABCOR");
            t.Add(37902, "CREATION_TABLE_ANO_FINAL");
            t.Add(37954, "CREATION_TABLE_ANO_HOSP");
            t.Add(38004, "CREATION_TABLE_ANO_HOSP_TMP");
            t.Add(38062, "CREATION_TABLE_ANOPMSI");
            t.Add(38110, "CREATION_TABLE_ERR");
            t.Add(38150, "CREATION_TABLE_ERR101");
            t.Add(38196, "CREATION_TABLE_HOSP_PMSI");
            t.Add(38248, "CREATION_TABLE_INFOSEJ");
            t.Add(38296, "CREATION_TABLE_LSTERR");
            t.Add(38342, "CREATION_TABLE_RPA");
            t.Add(38382, "CREATION_TABLE_RPS");
            t.Add(38422, "CREATION_TABLE_TMPTABCOR");
            t.Add(38474, "CREATION_TABLE_VAR");
            t.Add(38514, "CREATION_TABLE_VARERR");
            t.Add(38560, "DELETE_ALL_ANO_HOSP");
            t.Add(38602, "DELETE_ANO_HOSP");
            t.Add(38636, "DELETE_ANOHOSP_IDADMIN");
            t.Add(38684, "DELETE_ERR_WHERE_RPS_ISNULL");
            t.Add(38742, "DELETE_HOSP_PMSI_NOSEJ");
            t.Add(38790, "DELETE_HOSP_PMSI_PAR_NOSEJ");
            t.Add(38846, "DELETE_INFOSEJ");
            t.Add(38878, "DELETE_VAR_NOBSISNULL");
            t.Add(38924, "DELETE_VARERR_WHERE_RPS_ISNULL");
            t.Add(38988, "DROP_ERR");
            t.Add(39008, "DROP_ERR_100");
            t.Add(39036, "DROP_ERR_101");
            t.Add(39064, "DROP_INFOSEJ");
            t.Add(39092, "DROP_LSTERR");
            t.Add(39118, "DROP_RPA");
            t.Add(39138, "DROP_RPS");
            t.Add(39158, "DROP_TABLE_ANO_FINAL");
            t.Add(39202, "DROP_TABLE_ANO_HOSP");
            t.Add(39244, "DROP_TABLE_ANO_HOSP_TMP");
            t.Add(39294, "DROP_TABLE_ANO_PMSI");
            t.Add(39336, "DROP_TABLE_HOSP_PMSI");
            t.Add(39380, "DROP_TABLE_TABCOR");
            t.Add(39418, "DROP_TABLE_TMPTABCOR");
            t.Add(39462, "DROP_VAR");
            t.Add(39482, "DROP_VARERR");
            t.Add(39508, "INSERT_ANO_FINAL");
            t.Add(39544, "INSERT_ANO_FINAL2");
            t.Add(39582, "INSERT_ANO_HOSP_TMP");
            t.Add(39624, "INSERT_ANO_HOSP_WO_DOUB");
            t.Add(39674, "INSERT_ANO_PMSI");
            t.Add(39708, "INSERT_ERR_100");
            t.Add(39740, "INSERT_ERR_100_RPA");
            t.Add(39780, "INSERT_ERR_101");
            t.Add(39812, "INSERT_ERR_DATDEBSEQ_INF_DATENTSEJ");
            t.Add(39884, "INSERT_ERR_DATDEBSEQ_SUP_DATSOR");
            t.Add(39950, "INSERT_ERR_DATFINSEQ_INF_DATDEBSEQ");
            t.Add(40022, "INSERT_ERR_DATFINSEQ_INF_DATENTSEJ");
            t.Add(40094, "INSERT_ERR_DATFINSEQ_SUP_DATSOR");
            t.Add(40160, "INSERT_ERR_NOSEJ_SUP1");
            t.Add(40206, "INSERT_ERR101_IP_NOTNULL");
            t.Add(40258, "INSERT_ERR101_IPP_SUP1");
            t.Add(40306, "INSERT_HOSP_PMSI");
            t.Add(40342, "INSERT_LST_ERR");
            t.Add(40374, "INSERTION_ANO_HOSP");
            t.Add(40414, "INSERTION_ERR");
            t.Add(40444, "INSERTION_INFOSEJ_TABCOR");
            t.Add(40496, "INSERTION_RPA");
            t.Add(40526, "INSERTION_RPS");
            t.Add(40556, "INSERTION_TABCOR");
            t.Add(40592, "INSERTION_TMPTABCOR");
            t.Add(40634, "INSERTION_VAR");
            t.Add(40664, "INSERTION_VAR_ERR");
            t.Add(40702, "SELECT_ANO_FINAL");
            t.Add(40738, "SELECT_ERR_RPA");
            t.Add(40770, "SELECT_ERREUR_CTLS");
            t.Add(40810, "SELECT_HOSP_PMSI");
            t.Add(40846, "SELECT_IDADMIN_SUP_1");
            t.Add(40890, "SELECT_LSTERR_INNER_TABCOR");
            t.Add(40946, "SELECT_NOSEJ_HOSP_PMSI");
            t.Add(40994, "SELECT_NOSEJ_SUP_1");
            t.Add(41034, "SELECT_RPA");
            t.Add(41058, "SELECT_RPA_DATACT_NOBS");
            t.Add(41106, "SELECT_RPS");
            t.Add(41130, "SELECT_VAR_PAR_NOBS");
            t.Add(41172, "SYNC_OFF");
            t.Add(41192, "SYNC_ON");
            t.Add(41210, "TABLE_ERR");
            t.Add(41232, "TABLE_RPA");
            t.Add(41254, "TABLE_RPS");
            t.Add(41276, "TABLE_VAR");
            t.Add(41298, "TABLE_VARERR");
            t.Add(41326, "UPDATE_ANO_HOSP_TRIMIDADMIN");
            t.Add(41384, "UPDATE_HOSP_PMSI_TRIMIDADMIN");
            t.Add(41444, "UPDATE_HOSP_PMSI_TRIMNOSEJ");
            t.Add(41500, "UPDATE_TABCOR_TRIM_NOSEJ");
            // ParametreIni
            t.Add(41630, "ANNEE");
            // ParametreIni entries come after the CryptIPP range: ANNEE at 41630 is the lowest id
            // of this group, and TRIMESTRE at 41794 is the highest id in this method.
            t.Add(41644, "FINESS");
            t.Add(41660, "FINESS_EJ");
            t.Add(41682, "FINESS_GEO");
            t.Add(41706, "STATUT");
            t.Add(41722, "STATUT_DGF");
            t.Add(41746, "STATUT_OQN");
            t.Add(41770, "TRAITEMENT");
            t.Add(41794, "TRIMESTRE");
        }

        #endregion
    }
}
