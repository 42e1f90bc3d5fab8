using System.Collections.Generic;

namespace MemoryPatching
{
    /// <summary>
    /// Chaînes de ChainagePsy (chaînage ANO-HOSP / HOSP-PMSI)
    /// </summary>
    public static partial class Patcher
    {
        #region Chaînage

        /// <summary>
        /// Adds the chaining strings to the shared table. No id here may be used by another loader,
        /// or Dictionary.Add throws during Patcher's static initialization.
        /// </summary>
        static partial void ChargerChainage(Dictionary<int, string> t)
        {
            // Fichier ANO-HOSP : absence, fichier transformé dans le dossier temporaire (écrit puis relu)
            t.Add(8764, "Fichier ANO-HOSP introuvable");
            // Must equal the name at 9098. The file is written under one id and reread under the
            // other, so differing names would reread a file that was never written.
            t.Add(8824, "ANOHOSP_TMP.txt");
            // Reread name; it must stay identical to the one at 8824.
            t.Add(9098, "ANOHOSP_TMP.txt");
            // Codes retour des trois contrôles de chaînage ajoutés à chaque ligne de 135 caractères (0 = OK)
            t.Add(8858, "000");
            t.Add(8868, "ANO-HOSP invalide");
            t.Add(8906, "Aucune ligne n'a été retenue : contrôlez le format ANO-HOSP.");
            t.Add(9030, "Erreur création table : ANO_HOSP");
            // Colonnes de ANO_HOSP (4, 17, 20, 78, 3 caractères)
            t.Add(9132, "CODRETOUR");
            t.Add(9154, "NOANO");
            t.Add(9168, "IDADMIN");
            t.Add(9186, "DONNEES");
            t.Add(9204, "CODCHAIN");
            t.Add(9224, "Erreur de chargement du fichier ANO-HOSP");
            t.Add(9308, "Erreur purge de ANO_HOSP");
            t.Add(9360, "Creation_ANO_HOSP");

            // Correction des codes retour du chaînage (positions 4 à 6 de la clé) : blanc ou lettre lue pour un chiffre
            t.Add(9398, " ");
            // Each correction maps a blank or a misread letter to its digit. Entries are fetched
            // by id, so their order in this method does not matter.
            t.Add(9404, "O");
            t.Add(9410, "0");
            t.Add(9416, " ");
            t.Add(9422, "O");
            t.Add(9428, "0");
            t.Add(9434, " ");
            t.Add(9440, "0");
            t.Add(9446, "I");
            t.Add(9452, "1");

            // Fichier HOSP-PMSI : absence, fichier transformé dans le dossier temporaire (écrit puis relu)
            t.Add(9458, "Fichier HOSP-PMSI introuvable");
            t.Add(9520, "HOSP_PMSI_TMP.txt");
            // Reread name; it must stay identical to the one at 9520, even though its id comes
            // later in the sequence.
            t.Add(9794, "HOSP_PMSI_TMP.txt");
            t.Add(9558, "HOSP-PMSI invalide");
            t.Add(9598, "Aucune ligne n'a été retenue : contrôlez le format HOSP-PMSI.");
            t.Add(9724, "Erreur création table : HOSP_PMSI");
            // Colonnes de HOSP_PMSI (20 + 20 caractères)
            t.Add(9832, "NOSEJ");
            t.Add(9846, "IDADMIN");
            t.Add(9864, "Erreur insertion : HOSP_PMSI");
            t.Add(9924, "Erreur mise à jour : HOSP_PMSI.IDADMIN");
            t.Add(10004, "Erreur mise à jour : HOSP_PMSI.NOSEJ");
            t.Add(10080, "Erreur purge : HOSP_PMSI(NOSEJ)");
            t.Add(10146, "Creation_HOSP_PMSI");
            t.Add(10186, "CalculIdSej");

            // Fichier de sortie du chaînage
            t.Add(10212, "Erreur création table sortie ANO_FINAL");
            t.Add(10292, "Erreur création index : idx_INFOSEJ");
            t.Add(10366, "Erreur création index : ANO_PMSI (NOSEJ)");
            t.Add(10450, "Erreur remplissage : ANO_FINAL");
            t.Add(10514, "Erreur remplissage 2 : ANO_FINAL");
            t.Add(10582, "Erreur création index : idx_ANOFIN");
            // Date de modification de sortie absente : 8 blancs
            t.Add(10654, "        ");
            // Ligne de sortie : les 12 zones à la suite, sans séparateur
            t.Add(10674, "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}");
            // Clé App.config : texte écrit devant le code retour
            t.Add(10754, "FormatANO");

            // Codes retour des 6 contrôles : 0 = OK, 1 à 3 = anomalie, 9 = erreur de caractère
            t.Add(10776, "0");
            // Grouped by check: the first allows 0 to 3, the second and third 0 to 2, the fourth 0
            // to 1, the fifth 0 to 3 and the sixth 0 to 1, each group ending with 9. The same text
            // under different ids gives separate entries, so changing one check's code leaves the
            // others unchanged.
            t.Add(10782, "1");
            t.Add(10788, "2");
            t.Add(10794, "3");
            t.Add(10800, "9");
            t.Add(10806, "0");
            t.Add(10812, "1");
            t.Add(10818, "2");
            t.Add(10824, "9");
            t.Add(10830, "0");
            t.Add(10836, "1");
            t.Add(10842, "2");
            t.Add(10848, "9");
            t.Add(10854, "0");
            t.Add(10860, "1");
            t.Add(10866, "9");
            t.Add(10872, "0");
            t.Add(10878, "1");
            t.Add(10884, "2");
            t.Add(10890, "3");
            t.Add(10896, "9");
            t.Add(10902, "0");
            t.Add(10908, "1");
            t.Add(10914, "9");

            // Journal XML du chaînage : clé App.config du préfixe, puis fin du nom
            t.Add(10920, "logAnoChaine");
            // Appended to the prefix read from the logAnoChaine key to form the name of the XML
            // log.
            t.Add(10948, "Ano.xml");
            t.Add(10966, "Ecriture_ANO");

            // Deuxième contrôle du chaînage
            t.Add(10994, "Erreur création table : INFOSEJ");
            t.Add(11060, "Erreur insertion : INFOSEJ/TABCOR");
            t.Add(11130, "Erreur création index : NOSEJ");
            t.Add(11192, "Erreur création table : TMPTABCOR");
            t.Add(11262, "Erreur insertion : TMPTABCOR");
            t.Add(11322, "Erreur création index : TMPTABCOR");
            t.Add(11392, "Erreur purge de INFOSEJ");
            t.Add(11442, "Erreur création index : IDADMIN");
            t.Add(11508, "Erreur création index : NOSEJ");
            t.Add(11570, "Erreur purge IDADMIN : ANO_HOSP");
            t.Add(11636, "Erreur création tampon ANO_HOSP_TMP");
            t.Add(11710, "Erreur copie vers ANO_HOSP_TMP");
            t.Add(11774, "Erreur purge : ANO_HOSP");
            t.Add(11824, "Erreur doublons : ANO_HOSP");
            t.Add(11880, "Erreur purge : HOSP_PMSI par NOSEJ");
            t.Add(11952, "Controle_Chainage2");

            // Contrôle ANO-HOSP / HOSP-PMSI
            t.Add(11992, "Erreur création table : ANO_PMSI (NOSEJ)");
            t.Add(12076, "Erreur création index ANO_HOSP(IDADMIN)");
            t.Add(12158, "Erreur remplissage : ANO_PMSI");
            t.Add(12220, "Verif_ANO_PMSI");

            // Suppression des tables de travail
            t.Add(12252, "Erreur effacement : ANO_FINAL");
            // One message per work table removed at cleanup, including the RPS, VAR and ERR tables
            // filled by the format checks.
            t.Add(12314, "Erreur effacement : ANO_HOSP");
            t.Add(12374, "Erreur effacement : ANO_HOSP_TMP");
            t.Add(12442, "Erreur effacement : ANO_PMSI");
            t.Add(12502, "Erreur effacement : HOSP_PMSI");
            t.Add(12564, "Erreur effacement : INFOSEJ");
            t.Add(12622, "Erreur effacement : RPS");
            t.Add(12672, "Erreur effacement : ERR");
            t.Add(12722, "Erreur effacement : VAR_ERR");
            t.Add(12780, "Erreur effacement : VAR");
            t.Add(12830, "Erreur effacement : TABCOR");
            t.Add(12886, "Erreur effacement : TMPTABCOR");
            t.Add(12948, "Nettoyage");
            t.Add(12970, "Creer_ANO");
        }

        #endregion
    }
}
