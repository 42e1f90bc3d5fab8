using System.Text;

using MemoryPatching;

namespace Quatevia.PIVOINE.SERVICE 
{
    /// <summary>
    /// Accès aux chaînes localisées utilisées dans les rapports et les logs
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Log 
    { 
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Log()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Quatevia.PIVOINE.SERVICE.Log", typeof(Log).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string CFMTRPA_NB_IGNORE
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(906), resourceCulture); }
        }

        internal static string CFMTRPS_CONSULT_RAPPORT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(944), resourceCulture); }
        }

        internal static string CFMTRPS_ENTETE
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(994), resourceCulture); }
        }

        internal static string CFMTRPS_NB_IGNORE
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1026), resourceCulture); }
        }

        internal static string CFMTRPS_NB_RAPPORT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1064), resourceCulture); }
        }

        internal static string CONSULT_ERREUR_FMT_RPA
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1104), resourceCulture); }
        }

        internal static string CP_RPA_LOG
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1152), resourceCulture); }
        }

        internal static string CP_RPS_LOG
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1176), resourceCulture); }
        }

        internal static string CSCTLA_ERREUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1200), resourceCulture); }
        }

        internal static string CSCTLA_ERREUR_LIGNE
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1230), resourceCulture); }
        }

        internal static string CSCTLS_ERREUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1272), resourceCulture); }
        }

        internal static string CSCTLS_ERREUR_LIGNE
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1302), resourceCulture); }
        }

        internal static string EFMTRPA_ERREUR_FORMAT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1344), resourceCulture); }
        }

        internal static string EFMTRPA_ERREUR_FORMAT_INCONNU
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1390), resourceCulture); }
        }

        internal static string EFMTRPA_ERREUR_FORMAT_INCORRECT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1452), resourceCulture); }
        }

        internal static string EFMTRPA_ERREUR_FORMAT_LIGNE
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1518), resourceCulture); }
        }

        internal static string EFMTRPA_ERREUR_FORMAT_LONGINCORRECT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1576), resourceCulture); }
        }

        internal static string EFMTRPA_ERREUR_FORMAT_LONGINCORRECT_LIGNE
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1650), resourceCulture); }
        }

        internal static string EFMTRPS_ERREUR_FORMAT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1736), resourceCulture); }
        }

        internal static string EFMTRPS_ERREUR_FORMAT_INCONNU
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1782), resourceCulture); }
        }

        internal static string EFMTRPS_ERREUR_FORMAT_INCORRECT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1844), resourceCulture); }
        }

        internal static string EFMTRPS_ERREUR_FORMAT_LONG_INF
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1910), resourceCulture); }
        }

        internal static string EFMTRPS_LIGNE_ERREUR_FORMAT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(1974), resourceCulture); }
        }

        internal static string ENTETE_RAPPORT_CHAINAGE_SEJOUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2032), resourceCulture); }
        }

        internal static string FIN_RAPPORT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2096), resourceCulture); }
        }

        internal static string LOG_CARACTERE
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2122), resourceCulture); }
        }

        internal static string LOG_CONTROLE_FMT_RPA
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2152), resourceCulture); }
        }

        internal static string LOG_FINESS_INCOHERENT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2196), resourceCulture); }
        }

        internal static string LOG_FORMAT_INCONNU
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2242), resourceCulture); }
        }

        internal static string LOG_LONGUEUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2282), resourceCulture); }
        }

        internal static string LOG_RPA_HORS_PERIODE
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2310), resourceCulture); }
        }

        internal static string LOG_RPS_HORS_PERIODE
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2354), resourceCulture); }
        }

        internal static string RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2398), resourceCulture); }
        }

        internal static string RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2490), resourceCulture); }
        }

        internal static string RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2560), resourceCulture); }
        }

        internal static string RCS_P1_RAPPORT_CHAINAGE_SEJOUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2630), resourceCulture); }
        }

        internal static string RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2694), resourceCulture); }
        }

        internal static string RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2786), resourceCulture); }
        }

        internal static string RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2856), resourceCulture); }
        }

        internal static string RCS_P2_RAPPORT_CHAINAGE_SEJOUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2926), resourceCulture); }
        }

        internal static string RCS_P3_ANOHOSP_NUMADM_PATIENTDIF
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(2990), resourceCulture); }
        }

        internal static string RCS_P3_AUCUNE_ERREUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3058), resourceCulture); }
        }

        internal static string RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3102), resourceCulture); }
        }

        internal static string RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3164), resourceCulture); }
        }

        internal static string RCS_P3_LIGNE_RPS_MEME_NUMSEJ_DATEDIF
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3244), resourceCulture); }
        }

        internal static string RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3320), resourceCulture); }
        }

        internal static string RCS_P3_RAPPORT_CHAINAGE_SEJOUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3392), resourceCulture); }
        }

        internal static string RCS_P3_RPS_MEME_NUMSEJ_DATEDIF
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3456), resourceCulture); }
        }

        internal static string RCS_P4_AUCUNE_ERREUR
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3520), resourceCulture); }
        }

        internal static string RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3564), resourceCulture); }
        }

        internal static string RCS_P4_NUMADM_NON_PRESENT_ANOHOSP
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3646), resourceCulture); }
        }

        internal static string RPRPA_CONSULT_RAPPORT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3716), resourceCulture); }
        }

        internal static string RPRPS_CONSULT_RAPPORT
        {
            get { return ResourceManager.GetString(Patcher.DecryptString(3762), resourceCulture); }
        }
    } 
}
