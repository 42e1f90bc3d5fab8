/*
 * Runs the RPS processing on generated sample files and checks each stage. Preliminary checks keep
 * or reject whole lines, and the fixed-width format validator checks single records. Anonymisation
 * produces the anonymised output, and the CTLS anomaly report is rendered with the application's
 * XSLT. DossierDeTravail prepares a folder whose status decides which saved FINESS the lines must
 * match. Traitement sets up a TraitementRPS with the optional ANO-HOSP and HOSP-PMSI inputs left
 * empty. The class derives from CultureFrancaise, and anomaly numbers are written in that culture,
 * with a comma as in 5,1.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Xsl;
using Quatevia.Pivoine.DAL;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Traitement RPS : contrôles préliminaires, contrôle de format, anonymisation, anomalies CTLS.
    /// Fichiers d'essai : Donnees/rps (genere_rps.py), 1er trimestre 2026, FINESS 690780101 / 690000880.
    /// </summary>
    public class RpsTests : CultureFrancaise
    {
        #region Préparation

        private static readonly string Donnees = AppDomain.CurrentDomain.BaseDirectory + "/Donnees/rps/";
        /// <summary>
        /// The REF folder one level above the test output. The validator tests read it in place;
        /// the processing tests copy it into Parametre.
        /// </summary>
        private static readonly string References = AppDomain.CurrentDomain.BaseDirectory + "/../REF/";

        /// <summary>
        /// Dossier de travail comme frmPivoine le prépare : dossiers, référentiels dans Parametre,
        /// FINESS lus sur la première ligne (ConversionFINESS), période et statut (Renommer).
        /// </summary>
        private static string DossierDeTravail(int statut)
        {
            // Folder names are appended without a leading slash, so the returned path is expected
            // to end with a separator.
            string rep = Dossiers.Nouveau();
            foreach (string dossier in new[] { "Parametre", "Resultat", "Monitorage", "Envoi" })
            {
                Directory.CreateDirectory(rep + dossier);
            }
            foreach (string fichier in Directory.GetFiles(References))
            {
                File.Copy(fichier, rep + "Parametre/" + Path.GetFileName(fichier));
            }
            Utils.RepTrav = rep;
            PivoineManager.RepTrav = rep;
            PivoineManager.ReConfigure();
            Utils.SaveFINESS("690780101", "690780101", "690000880");
            // Status 1 pairs with dgf true and status 2 with dgf false, as in the FINESS test.
            Utils.SaveParams(1, 2026, statut);
            return rep;
        }

        /// <summary>
        /// TraitementRPS réglé comme frmPivoine.btnLancer_Click le règle (sans ANO-HOSP ni HOSP-PMSI).
        /// </summary>
        private static TraitementRPS Traitement(string rep, string fichier, bool dgf)
        {
            TraitementRPS tRPS = new TraitementRPS();
            tRPS.IsBdgfEnabled = dgf;
            tRPS.Annee = 2026;
            tRPS.FichierAnoHosp = "";
            tRPS.FichierHospPmsi = "";
            tRPS.FichierRPS = Donnees + fichier;
            // Index 0 selects the first quarter, matching the quarter 1 saved in DossierDeTravail.
            tRPS.IndexCombo = 0;
            tRPS.RepTrav = rep;
            return tRPS;
        }

        #endregion

        [Fact]
        public void TraitementRPS_ControleEtAnonymiseLesTroisSejours()
        {
            string rep = DossierDeTravail(1);
            TraitementRPS tRPS = Traitement(rep, "RPS_3SEJOURS.txt", true);

            tRPS.Tt_Preli_RPS();
            tRPS.Anonymiser_RPS();

            GestionBase bd = new GestionBase();
            // The database filled by the processing holds three stays in RPS and two rows in VAR.
            Assert.Equal(3L, bd.SelectionScalar("SELECT COUNT(*) FROM RPS"));
            Assert.Equal(2L, bd.SelectionScalar("SELECT COUNT(*) FROM VAR"));

            string[] anonymes = File.ReadAllLines(rep + "Resultat/.B3AP");
            Assert.Equal(3, anonymes.Length);
            // The digit sequence 4123 taken from the input must not survive in any anonymised
            // line.
            Assert.All(anonymes, l => Assert.DoesNotContain("4123", l));

            string preliminaire = File.ReadAllText(rep + "Monitorage/RapportPreliminaireRPS.txt");
            Assert.Contains("Nombre d'enregistrements lus : 3", preliminaire);
            Assert.Contains("Nombre d'erreurs : 0", preliminaire);
            Assert.Contains("conformes : 3 - rejetés : 0", File.ReadAllText(rep + "Monitorage/ControleFormatRPS.txt"));

            // Des séjours valides ne donnent aucune anomalie CTLS.
            Assert.Empty(tRPS.CtlsLog.Tables["O_RENSA"].Rows);
        }

        [Fact]
        public void ControlesPreliminaires_RejettentChacunLeurLigne()
        {
            string rep = DossierDeTravail(1);
            string[] lignes = File.ReadAllLines(Donnees + "RPS_REJETS.txt");

            Traitement(rep, "RPS_REJETS.txt", true).Tt_Preli_RPS();

            Assert.Equal(new[] { lignes[0] }, File.ReadAllLines(rep + "Resultat/RPS2001.psy"));
            string rapport = File.ReadAllText(rep + "Monitorage/RapportPreliminaireRPS.txt");
            Assert.Contains("Nombre d'enregistrements lus : 6", rapport);
            Assert.Contains("Nombre d'erreurs : 5", rapport);
            string[] rejets = File.ReadAllLines(rep + "Monitorage/ListeErreursPreliminairesRPS.txt");
            Assert.Equal(new[]
            {
                "Longueur d'enregistrement incorrecte : " + lignes[1],
                "Caractères non autorisés dans l'enregistrement : " + lignes[2],
                "Format d'enregistrement inconnu : " + lignes[3],
                "FINESS incohérent avec le FINESS du lot : " + lignes[4],
                "RPS hors de la période de transmission (date de fin de séquence) : " + lignes[5],
            }, rejets);
        }

        [Fact]
        public void ControleFINESS_JuridiqueEnDGF_GeographiqueEnOQN()
        {
            string[] lignes = File.ReadAllLines(Donnees + "RPS_FINESS.txt");

            string rep = DossierDeTravail(1);
            Traitement(rep, "RPS_FINESS.txt", true).Tt_Preli_RPS();
            Assert.Equal(new[] { lignes[1] }, File.ReadAllLines(rep + "Resultat/RPS2001.psy"));

            rep = DossierDeTravail(2);
            Traitement(rep, "RPS_FINESS.txt", false).Tt_Preli_RPS();
            Assert.Equal(new[] { lignes[0] }, File.ReadAllLines(rep + "Resultat/RPS2001.psy"));
        }

        /// <summary>
        /// Contrôle un enregistrement ; rend la dernière anomalie écrite (bulletin\numéro), vide s'il n'y en a pas.
        /// </summary>
        private static string DerniereAnomalie(FixedWidthFileValidator validateur, string enregistrement, string partie, out bool valide, string type = "RPS")
        {
            // Each call writes to its own new file, so the last line read belongs to this record
            // only.
            string erreurs = Dossiers.Nouveau() + "format.err";
            using (StreamWriter err = new StreamWriter(erreurs))
            {
                // The writer is disposed before the file is read, so every anomaly line is flushed
                // to disk.
                valide = validateur.ValidFmtEnr(enregistrement, err, type, partie);
            }
            // LastOrDefault gives null for an empty file, and ?? turns that into the empty string
            // that means no anomaly.
            return File.ReadAllLines(erreurs).LastOrDefault() ?? "";
        }

        [Fact]
        public void ControleDeFormat_AdmetLesEnregistrementsValidesEtRejetteDateInvalideEtDiagnosticInconnu()
        {
            FixedWidthFileValidator fixe = new FixedWidthFileValidator(References + "QUATEVIA-MCOIADE-FORMAT-RPS-F.CSV");
            fixe.ReferenceDir = References;
            // The record is an 8-character number, 00000001, followed by the first 150 characters
            // of a valid stay. All offsets below count from the start of this string, so they
            // include the prefix.
            string bon = "00000001" + File.ReadAllLines(Donnees + "RPS_3SEJOURS.txt")[0].Substring(0, 150);
            bool valide;

            // Séjour valide (format P17) : aucune anomalie écrite
            Assert.Equal("", DerniereAnomalie(fixe, bon, "VARIABLE", out valide));
            Assert.True(valide);
            // IPP et numéro de séjour alphanumériques cadrés à gauche, destination vide après une sortie à domicile
            string alphanumerique = bon.Substring(0, 29) + "PA412345".PadRight(20) + bon.Substring(49, 16)
                                  + "S2026000101".PadRight(20) + bon.Substring(85, 19) + " " + bon.Substring(105);
            Assert.Equal("", DerniereAnomalie(fixe, alphanumerique, "VARIABLE", out valide));
            Assert.True(valide);
            // Date de naissance 15/13/1975 (numéro d'anomalie écrit selon la culture fr-FR : 5,1)
            Assert.Equal("00000001\\5,1", DerniereAnomalie(fixe, bon.Substring(0, 49) + "15131975" + bon.Substring(57), "VARIABLE", out valide));
            Assert.False(valide);
            // Date de naissance 31/02/1975, jour absent du calendrier
            Assert.Equal("00000001\\5,1", DerniereAnomalie(fixe, bon.Substring(0, 49) + "31021975" + bon.Substring(57), "VARIABLE", out valide));
            Assert.False(valide);
            // DP F999, absent de la CIM-10
            Assert.Equal("00000001\\30", DerniereAnomalie(fixe, bon.Substring(0, 148) + "F999    " + bon.Substring(156), "VARIABLE", out valide));
            Assert.False(valide);
            // FreeRes is called once a validator is done, before the next validator is created.
            fixe.FreeRes();

            // Ligne de diagnostic associé : F410 connu, F999 inconnu (3e champ, anomalie 2)
            FixedWidthFileValidator diag = new FixedWidthFileValidator(References + "QUATEVIA-MCOIADE-FORMAT-RPS-V.CSV");
            diag.ReferenceDir = References;
            // Line layout: an 8-character record number, 2 characters, then an 8-character
            // diagnosis code.
            Assert.Equal("", DerniereAnomalie(diag, "0000000101F410    ", "SUITE", out valide));
            Assert.True(valide);
            Assert.Equal("00000001\\2", DerniereAnomalie(diag, "0000000101F999    ", "SUITE", out valide));
            Assert.False(valide);
            diag.FreeRes();

            // Acte RPA valide (format P07, IPP alphanumérique cadré à gauche) : aucune anomalie écrite
            FixedWidthFileValidator acte = new FixedWidthFileValidator(References + "QUATEVIA-MCOIADE-FORMAT-RPA-F.CSV");
            acte.ReferenceDir = References;
            string rpa = File.ReadAllLines(Donnees + "../rpa/RPA_T1_2026.txt")[0];
            // Characters 21 to 40 of the raw RPA line are replaced by a padded IPP, and 90 raw
            // characters are kept, so with the prefix the record is 98 characters. The type
            // argument is passed as RPA instead of the default RPS.
            Assert.Equal("", DerniereAnomalie(acte, "00000001" + rpa.Substring(0, 21) + "PA12345".PadRight(20) + rpa.Substring(41, 49), "VARIABLE", out valide, "RPA"));
            Assert.True(valide);
            acte.FreeRes();
        }

        [Fact]
        public void Anomalies_AtteignentLeRapportCTLS()
        {
            string rep = DossierDeTravail(1);
            TraitementRPS tRPS = Traitement(rep, "RPS_ANOMALIES.txt", true);

            tRPS.Tt_Preli_RPS();
            tRPS.Anonymiser_RPS();

            DataTable anomalies = tRPS.CtlsLog.Tables["O_RENSA"];
            // Anomalies are read as stay number and code, in row order: stay 1 gets 103 and stay 2
            // gets 12.1.
            Assert.Equal(new[] { "1:103", "2:12.1" },
                         anomalies.Rows.Cast<DataRow>().Select(r => r["NumSejour"] + ":" + r["CodeErreur"]).ToArray());

            // Le rapport CTLS que frmReportView transforme avec Ctls.xsl est le fichier que l'anonymisation écrit.
            string xml = rep + ConfigurationManager.AppSettings["REPERTOIRE_VERSION"] + ConfigurationManager.AppSettings["CTLS_FICHIER_RESULT_XML"];
            XslCompiledTransform xslt = new XslCompiledTransform();
            // The stylesheet is read from the application project, four levels above the test
            // output folder.
            xslt.Load(AppDomain.CurrentDomain.BaseDirectory + "/../../../../PIVOINE/Ctls.xsl");
            xslt.Transform(xml, rep + "CTLs.html");
            string html = File.ReadAllText(rep + "CTLs.html");
            // Each code must appear as its own table cell in the rendered HTML.
            Assert.Contains("<td>103</td>", html);
            Assert.Contains("<td>12.1</td>", html);
        }
    }
}
