/*
 * Runs the RPA processing steps on sample files and checks their outputs: kept and rejected
 * records, the anonymised file, the CTLA control XML and the rows written to the database. Each
 * test first builds a working folder with DossierDeTravail, which points the static Utils and
 * PivoineManager at it and saves the FINESS and period. Traitement then sets up a TraitementRPA
 * the way the window does. Tt_Preli_RPA runs before Anonymiser_RPA, as in the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.SERVICE;
using Quatevia.Pivoine.DAL;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Le traitement RPA : contrôles préliminaires, contrôle de format, anonymisation, CTLA.
    /// </summary>
    public class RpaTests
    {
        #region Préparation
        /// <summary>
        /// Saved as the first two FINESS values and expected at the start of every anonymised RPA
        /// line. FINESS_GEO is saved as the third value.
        /// </summary>
        private const string FINESS_EJ = "130786049";
        private const string FINESS_GEO = "130783236";

        private static readonly string DONNEES = AppDomain.CurrentDomain.BaseDirectory + "/Donnees/rpa/";

        /// <summary>
        /// Dossier de travail comme le prépare la fenêtre : dossiers, référentiels copiés dans /Parametre/,
        /// FINESS lu dans le fichier (statut DGF) et paramètres de la période.
        /// </summary>
        private static string DossierDeTravail(int noTrimestre)
        {
            string repTrav = Dossiers.Nouveau();
            foreach (string dossier in new[] { "/Parametre/", "/Resultat/", "/Envoi/", "/Monitorage/" })
            {
                Directory.CreateDirectory(repTrav + dossier);
            }
            // Reference tables are copied from the REF folder above the test output, so the
            // control steps find them under Parametre.
            foreach (string fichier in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "/../REF"))
            {
                File.Copy(fichier, repTrav + "/Parametre/" + Path.GetFileName(fichier));
            }
            Utils.RepTrav = repTrav;
            PivoineManager.RepTrav = repTrav;
            // ReConfigure is called after PivoineManager.RepTrav is assigned, so that it sees the
            // new folder.
            PivoineManager.ReConfigure();
            Utils.SaveFINESS(FINESS_EJ, FINESS_EJ, FINESS_GEO);
            // Status is always 1 for the RPA tests; only the quarter comes from the caller.
            Utils.SaveParams(noTrimestre, 2026, 1);
            return repTrav;
        }

        /// <summary>
        /// TraitementRPA réglé comme frmPivoine le règle (statut DGF, 2026, index du trimestre).
        /// </summary>
        private static TraitementRPA Traitement(string repTrav, string fichier, int indexTrimestre)
        {
            TraitementRPA tRPA = new TraitementRPA();
            tRPA.RepTrav = repTrav;
            tRPA.FichierRPA = DONNEES + fichier;
            tRPA.Annee = 2026;
            tRPA.IsBdgfEnabled = true;
            // Zero-based position in the window's quarter list. The tests pair quarter 1 with
            // index 0 and quarter 2 with index 1.
            tRPA.IndexComboTrimestre = indexTrimestre;
            return tRPA;
        }

        private static string Rapport(string repTrav, string cle)
        {
            // The report file name comes from the app settings key. A missing file gives an empty
            // string, so Assert.Contains fails with a message instead of throwing an I/O
            // exception.
            string fichier = repTrav + "/Monitorage/" + System.Configuration.ConfigurationManager.AppSettings[cle];
            return File.Exists(fichier) ? File.ReadAllText(fichier) : string.Empty;
        }
        #endregion

        [Fact]
        public void TraitementRPA_AnonymiseLesActesValidesEtListeLAnomalieDansLeCTLA()
        {
            string repTrav = DossierDeTravail(1);
            TraitementRPA tRPA = Traitement(repTrav, "RPA_ANOMALIE_2026.txt", 0);

            tRPA.Tt_Preli_RPA();
            tRPA.Anonymiser_RPA();

            string envoi = repTrav + System.Configuration.ConfigurationManager.AppSettings["REPERTOIRE_VERSION"];
            string[] ano = File.ReadAllLines(envoi + "RPA.ANO");
            // Two anonymised lines, each starting with FINESS_EJ and containing neither of the two
            // raw identifier values from the input.
            Assert.Equal(2, ano.Length);
            foreach (string ligne in ano)
            {
                Assert.StartsWith(FINESS_EJ, ligne);
                Assert.DoesNotContain("00000000000000012345", ligne);
                Assert.DoesNotContain("00000000000000024680", ligne);
            }

            XmlDocument ctla = new XmlDocument();
            ctla.Load(envoi + System.Configuration.ConfigurationManager.AppSettings["CTLA_FICHIER_RESULT_XML"]);
            // Exactly one RPA node with error code 8.1 in the saved XML, matched by one row in the
            // in-memory ERREUR table.
            XmlNodeList erreurs = ctla.SelectNodes("/dsCtla/RPA[CodeErreur='8.1']");
            Assert.Equal(1, erreurs.Count);
            Assert.Equal(1, tRPA.CtlaLog.ERREUR.Rows.Count);
        }

        [Fact]
        public void TtPreliRPA_RetientLesLongueurs90a162EtLesActesDeLaPeriode()
        {
            string repTrav = DossierDeTravail(2);
            TraitementRPA tRPA = Traitement(repTrav, "RPA_PRELIMINAIRES_T2_2026.txt", 1);

            tRPA.Tt_Preli_RPA();

            string[] entree = File.ReadAllLines(DONNEES + "RPA_PRELIMINAIRES_T2_2026.txt");
            string[] retenus = File.ReadAllLines(repTrav + "/Resultat/RPA.epj");
            Assert.Equal(new[] { entree[1], entree[2] }, retenus);

            string rejets = Rapport(repTrav, "RapportRPA2");
            foreach (int i in new[] { 0, 3, 4, 5 })
            {
                Assert.Contains(entree[i], rejets);
            }
            Assert.Contains("RPA hors période : 2", Rapport(repTrav, "RapportRPA1"));
        }

        [Fact]
        public void ControlRPA_InsereLesDiagnosticsUneSeuleFoisMemeRelance()
        {
            string repTrav = DossierDeTravail(1);
            ControlRIM controle = new ControlRIM();
            controle.FileFormatDescriptionFix = repTrav + "/Parametre/QUATEVIA-MCOIADE-FORMAT-RPA-F.CSV";
            controle.FileFormatDescriptionVar = repTrav + "/Parametre/QUATEVIA-MCOIADE-FORMAT-RPA-V.CSV";
            controle.FileToProcess = DONNEES + "RPA_T1_2026.txt";
            controle.OutputDir = repTrav + "/Envoi/";
            controle.ReferenceDir = repTrav + "/Parametre/";

            controle.ControlRPA();
            // Run twice on purpose: the counts below show the second run leaves three RPA rows and
            // two diagnostics, with no duplicates.
            controle.ControlRPA();

            GestionBase gb = new GestionBase();
            Assert.Equal(3L, gb.SelectionScalar("SELECT COUNT(*) FROM RPA"));
            // trim strips the padding of the stored code, and ORDER BY makes the row order fixed.
            // Integer columns come back as long, hence 1L in the expected arrays.
            List<List<object>> diagnostics = gb.Selection("SELECT NoBs, NoSeq, trim(Diag) FROM VAR ORDER BY NoBs, NoSeq");
            Assert.Equal(2, diagnostics.Count);
            Assert.Equal(new object[] { 1L, 1L, "F102" }, diagnostics[0].ToArray());
            Assert.Equal(new object[] { 1L, 2L, "Z630" }, diagnostics[1].ToArray());
        }
    }
}
