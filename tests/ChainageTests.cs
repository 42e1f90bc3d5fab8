using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Chaînage des séjours RPS (ANO-HOSP, HOSP-PMSI) : TraitementRPS appelé comme frmPivoine l'appelle.
    /// Données : tests/Donnees/chainage (genere.py), 1er trimestre 2025, statut DGF.
    /// </summary>
    public class ChainageTests : CultureFrancaise
    {
        #region Préparation

        /// <summary>
        /// Files under Donnees/chainage sit next to the test assembly. Paths are built by
        /// concatenation, so each name is appended straight after the trailing '/'.
        /// </summary>
        private static readonly string Donnees = AppDomain.CurrentDomain.BaseDirectory + "/Donnees/chainage/";

        /// <summary>
        /// Dossier de travail neuf, comme après le chargement de la fenêtre et le début de « Lancer ».
        /// </summary>
        private static string DossierDeTravail()
        {
            // Each call gives a new empty folder, so File.Copy without overwrite never meets an
            // existing file.
            string repTrav = Dossiers.Nouveau();
            string parametre = repTrav + ConfigurationSettings.AppSettings["DossierParametre"];
            Directory.CreateDirectory(parametre);
            // Reference files go into the parameter folder before any treatment reads them.
            foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "/../REF"))
            {
                File.Copy(f, parametre + Path.GetFileName(f));
            }
            Directory.CreateDirectory(repTrav + ConfigurationSettings.AppSettings["DossierSauvegarde"]);
            Directory.CreateDirectory(repTrav + ConfigurationSettings.AppSettings["DossierEnvoi"]);
            Directory.CreateDirectory(repTrav + ConfigurationSettings.AppSettings["DossierMonitorage"]);

            // Both static holders point at the new folder before ReConfigure runs. Tests share
            // these statics, which is why parallel runs are disabled in Dossiers.cs.
            Utils.RepTrav = repTrav;
            PivoineManager.RepTrav = repTrav;
            PivoineManager.ReConfigure();
            Utils.SaveFINESS("750000015", "750000015", "750000023");
            // Arguments are quarter, year and status (1 for DGF, 2 for OQN, as ChargementTests
            // shows). They must agree with Annee and IsBdgfEnabled set in Traitement.
            Utils.SaveParams(1, 2025, 1);
            return repTrav;
        }

        /// <summary>
        /// TraitementRPS renseigné comme dans frmPivoine.btnLancer_Click (DGF, 1er trimestre 2025).
        /// </summary>
        private static TraitementRPS Traitement(string repTrav, string rps, string anoHosp, string hospPmsi)
        {
            TraitementRPS tRPS = new TraitementRPS();
            tRPS.IsBdgfEnabled = true;
            tRPS.Annee = 2025;
            tRPS.FichierAnoHosp = anoHosp;
            tRPS.FichierHospPmsi = hospPmsi;
            tRPS.FichierRPS = rps;
            tRPS.IndexCombo = 0;
            tRPS.RepTrav = repTrav;
            return tRPS;
        }

        /// <summary>
        /// A missing report gives an empty string, so a Contains assertion fails on it instead of
        /// an IO exception.
        /// </summary>
        private static string Rapport(string repTrav, string cle)
        {
            string fichier = repTrav + ConfigurationSettings.AppSettings["DossierMonitorage"] + ConfigurationSettings.AppSettings[cle];
            return File.Exists(fichier) ? File.ReadAllText(fichier) : string.Empty;
        }

        #endregion

        [Fact]
        public void Chainer_RPS_EcritLesSejoursChainesEtLAnomalieDuSejourSansAnoHosp()
        {
            string repTrav = DossierDeTravail();
            TraitementRPS tRPS = Traitement(repTrav, Donnees + "rps.txt", Donnees + "ano_hosp.txt", Donnees + "hosp_pmsi.txt");

            // Same order as the window: preliminary controls, then anonymisation, then chaining,
            // each step reading what the previous one wrote.
            tRPS.Tt_Preli_RPS();
            tRPS.Anonymiser_RPS();
            tRPS.Chainer_RPS();

            // Une ligne par séjour : les deux séjours chaînés portent leur numéro anonyme et des codes retour nuls
            string[] sortie = File.ReadAllLines(repTrav + ConfigurationSettings.AppSettings["PathResult"] + "/FichResultHospPMSI");
            // rps.txt holds four sequences, and stay 2025000101 spans two of them, so the output
            // has 3 lines, one per stay.
            Assert.Equal(3, sortie.Length);
            Assert.Contains(sortie, l => l.Contains("7F3A9C21B4E8D0516") && l.Contains("012025000000"));
            Assert.Contains(sortie, l => l.Contains("2C81E07D95A4F3B62") && l.Contains("012025000000"));

            // Le 3e séjour : numéro administratif absent de l'ANO-HOSP (sa ligne est rejetée) -> anomalie du contrôle 5
            AnoDataSet.ERREURRow anomalie = Assert.Single(tRPS.AnoLog.ERREUR.Rows.Cast<AnoDataSet.ERREURRow>());
            // Exactly one error row is expected: a second anomaly would make Assert.Single fail.
            Assert.Equal(5, anomalie.NumControl);
            Assert.Contains("Numéro administratif : 2025000103", Rapport(repTrav, "ChainageRPS1"));

            // Le résultat XML est celui qu'ouvre « Rapport d'anonymisation » (frmReportView, module Anomalies)
            string xml = File.ReadAllText(repTrav + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["ANO_FICHIER_RESULT_XML"]);
            Assert.Contains("<ERREURS_ANO>", xml);
        }

        [Fact]
        public void Creer_HOSP_PMSI_EcritLeFichierQueLitLeChainage()
        {
            string repTrav = DossierDeTravail();
            TraitementRPS tRPS = Traitement(repTrav, Donnees + "rps.txt", Donnees + "ano_hosp.txt", "");

            // « Oui » à HOSP_PMSI_NON_TROUVE : frmPivoine crée le fichier après les contrôles préliminaires
            tRPS.Tt_Preli_RPS();
            tRPS.Creer_HOSP_PMSI();

            // Une ligne par RPS : NOSEJ (20) puis IDADMIN (20), le numéro de séjour
            string[] attendu = File.ReadAllLines(Donnees + "rps.txt").Select(l => l.Substring(57, 20) + l.Substring(57, 20)).ToArray();
            Assert.Equal(attendu, File.ReadAllLines(tRPS.FichierHospPmsi));

            // Le chaînage lit ce fichier : une ligne de sortie par séjour, même pour le séjour en deux séquences
            tRPS.Anonymiser_RPS();
            tRPS.Chainer_RPS();
            Assert.Equal(3, File.ReadAllLines(repTrav + ConfigurationSettings.AppSettings["PathResult"] + "/FichResultHospPMSI").Length);
        }

        [Fact]
        public void Chainer_RPS_RejetteLaSignatureFausseEtSignaleLeSejourADeuxDates()
        {
            string repTrav = DossierDeTravail();
            TraitementRPS tRPS = Traitement(repTrav, Donnees + "rps_deux_dates.txt", Donnees + "ano_hosp.txt", Donnees + "hosp_pmsi.txt");

            tRPS.Tt_Preli_RPS();
            tRPS.Anonymiser_RPS();
            tRPS.Chainer_RPS();

            string rapport = Rapport(repTrav, "ChainageRPS1");

            // Ligne ANO-HOSP dont la signature (colonnes 8 à 15) n'est pas celle de son contenu : rejetée et listée
            Assert.Contains("Nombre de lignes lues : 3 - conformes : 2 - en erreur : 1", rapport);
            // Index 2 is the third line of ano_hosp.txt. Both sides are trimmed so trailing spaces
            // and line ends do not count.
            Assert.Equal(File.ReadAllLines(Donnees + "ano_hosp.txt")[2].TrimEnd(), Rapport(repTrav, "ChainageRPS2").TrimEnd());

            // Séjour 2025000101 déclaré avec deux dates d'entrée : signalé, et absent du fichier de sortie
            Assert.Contains("Numéro de séjour : 2025000101", rapport);
            Assert.DoesNotContain(File.ReadAllLines(repTrav + ConfigurationSettings.AppSettings["PathResult"] + "/FichResultHospPMSI"), l => l.Contains("7F3A9C21B4E8D0516"));
        }

        [Fact]
        public void Relance_NeReprendRienDuTraitementArreteApresLeControleDeFormat()
        {
            string repTrav = DossierDeTravail();
            string sauvegarde = repTrav + ConfigurationSettings.AppSettings["DossierSauvegarde"];

            // 1er « Lancer » : le séjour 2025000103 sorti le 31/02/2025 (anomalie 12.1), « Non » à la création du
            // HOSP-PMSI : le traitement s'arrête au chaînage, après le contrôle de format
            string ligne = File.ReadAllLines(Donnees + "rps.txt")[3];
            // Characters 87 to 94 of the fourth line are replaced by "31022025", an impossible
            // date. The line keeps its length and ends in CRLF.
            File.WriteAllText(repTrav + "rps_arrete.txt", ligne.Substring(0, 87) + "31022025" + ligne.Substring(95) + "\r\n");
            TraitementRPS arrete = Traitement(repTrav, repTrav + "rps_arrete.txt", Donnees + "ano_hosp.txt", "");
            arrete.Tt_Preli_RPS();
            arrete.Anonymiser_RPS();
            Assert.Contains(arrete.CtlsLog.Tables["O_RENSA"].Rows.Cast<DataRow>(), r => r["CodeErreur"].ToString() == "12.1");
            // With no HOSP-PMSI file given, chaining throws, leaving the folder as a stopped run
            // would.
            Assert.ThrowsAny<Exception>(() => arrete.Chainer_RPS());

            // 2e « Lancer », complet, dans le même dossier : ses quatre séquences seules, aucune anomalie du premier
            TraitementRPS tRPS = Traitement(repTrav, Donnees + "rps.txt", Donnees + "ano_hosp.txt", Donnees + "hosp_pmsi.txt");
            tRPS.Tt_Preli_RPS();
            tRPS.Anonymiser_RPS();
            tRPS.Chainer_RPS();

            // Four lines in each saved file means only the second run's sequences are there.
            // Nothing from the stopped run survived in the shared folder.
            Assert.Equal(4, File.ReadAllLines(sauvegarde + ".B3AP").Length);
            Assert.Equal(4, File.ReadAllLines(sauvegarde + "RPSA.ANO").Length);
            // The 12.1 anomaly of the first run must not reappear in the second run's control log.
            Assert.Empty(tRPS.CtlsLog.Tables["O_RENSA"].Rows);
        }
    }
}
