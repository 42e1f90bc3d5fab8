/*
 * Tests that drive the main window's load, the working database and the splitting of RPS records,
 * checking what each leaves on disk or in memory. The window tests point XDG_CONFIG_HOME (and, in
 * one test, the user settings) at a fresh folder, which under Mono moves ApplicationData there.
 * They place an ePOP configuration file in it and show the window inside SousGarde. SousGarde's
 * timer records and closes any modal dialog, so the test can count dialogs instead of hanging.
 * Every global it changes (environment variable, settings, Utils.RepTrav, PivoineManager.RepTrav)
 * is put back in a finally block, because the tests run one after another in the same process.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Quatevia.Commun.ParametrageRepertoire;
using Quatevia.Pivoine.DAL;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Le chargement de la fenêtre, la base de travail et le découpage des enregistrements.
    /// </summary>
    public class ChargementTests
    {
        #region Chargement de la fenêtre
        [Fact]
        public void Chargement_CreeLeDossierDeTravailEtReprendLesDerniersParametres()
        {
            // ApplicationData (~/.config sous Mono) lu dans XDG_CONFIG_HOME : un dossier de test à la place du vrai
            string configuration = Dossiers.Nouveau();
            // The variable is process-wide, so it is saved here and restored in finally; otherwise
            // every later test would resolve ApplicationData inside this temporary folder.
            string ancienneConfiguration = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configuration);
            try
            {
                EcrireConfigurationEPOP(configuration);

                // Paramètres de la session précédente : 3e trimestre 2025, OQN
                string travail = configuration + "PIVOINE/";
                // The session saved below lives under ApplicationData + "PIVOINE/", the folder the
                // window is then expected to use as its working folder.
                Directory.CreateDirectory(travail + "Parametre");
                Utils.RepTrav = travail;
                Utils.SaveParams(3, 2025, 2);

                List<string> dialogues = new List<string>();
                using (frmPivoine fenetre = new frmPivoine())
                {
                    // Show runs the Load handler; wrapping it in SousGarde means any dialog opened
                    // during load is captured, and Assert.Empty then shows that load opened none.
                    SousGarde(fenetre, dialogues, fenetre.Show);

                    Assert.Empty(dialogues);
                    ComboBox periode = (ComboBox)fenetre.Controls.Find("cmbPeriode", true)[0];
                    ComboBox annee = (ComboBox)fenetre.Controls.Find("cmbAnnee", true)[0];
                    RadioButton oqn = (RadioButton)fenetre.Controls.Find("rbOQN", true)[0];
                    Assert.Equal(5, periode.Items.Count);
                    Assert.Equal(4, annee.Items.Count);
                    // SaveParams(3, 2025, 2) is restored as trimester 3 → SelectedIndex 2 (the
                    // index counts from zero), year "2025", and status 2 → rbOQN checked.
                    Assert.Equal(2, periode.SelectedIndex);
                    Assert.Equal("2025", annee.SelectedItem);
                    Assert.True(oqn.Checked);
                    // All nine subfolders must exist after load alone, before any processing.
                    foreach (string dossier in new[] { "Parametre", "Resultat", "Envoi", "Monitorage", "ExpA0", "ExpA1", "ExpA2", "ExpA3", "Archive" })
                    {
                        Assert.True(Directory.Exists(travail + dossier), dossier);
                    }

                    // Exporter avant tout traitement : l'avertissement seul
                    SousGarde(fenetre, dialogues, ((Button)fenetre.Controls.Find("btnExporter", true)[0]).PerformClick);
                    // With no processing done, Exporter produces exactly one dialog, the warning,
                    // which the timer has already closed.
                    Assert.Single(dialogues);
                    fenetre.Close();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ancienneConfiguration);
            }
        }

        [Fact]
        public void Chargement_DossierDesDonneesChoisi_TravailEtSauvegardeDans170_PIVOINE()
        {
            string configuration = Dossiers.Nouveau();
            string ancienneConfiguration = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // Here the variable is set without the trailing slash that Dossiers.Nouveau adds.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configuration.TrimEnd('/'));
            // Paramètres de l'utilisateur (Properties.Settings, interne à PIVOINE), changés en mémoire seulement
            ApplicationSettingsBase reglages = (ApplicationSettingsBase)typeof(ParamRepertoire).Assembly
                .GetType("Quatevia.Commun.ParametrageRepertoire.Properties.Settings").GetProperty("Default").GetValue(null);
            object travailAvant = reglages["RepertoireTravail"];
            object sauvegardeAvant = reglages["RepertoireSauvegarde"];
            try
            {
                EcrireConfigurationEPOP(configuration);
                // Dossier des données de l'application choisi dans les Options (enregistré terminé par '/')
                string donnees = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                reglages["RepertoireTravail"] = donnees + "/";
                reglages["RepertoireSauvegarde"] = donnees + "/";
                // When a data folder is chosen, the working folder expected is that folder +
                // "170_PIVOINE/", checked against Utils.RepTrav below.
                string travail = donnees + "/170_PIVOINE/";

                List<string> dialogues = new List<string>();
                using (frmPivoine fenetre = new frmPivoine())
                {
                    SousGarde(fenetre, dialogues, fenetre.Show);

                    Assert.Empty(dialogues);
                    Assert.Equal(travail, Utils.RepTrav);
                    Assert.True(Directory.Exists(travail + "Resultat"));

                    // Sauvegarde de fin de traitement : le fichier RPS choisi part dans le zip IN du dossier de sauvegarde
                    Utils.SaveFINESS("750000001", "750000001", "750000002");
                    Utils.SaveParams(1, 2026, 1);
                    ((TextBox)fenetre.Controls.Find("txtFileRPS", true)[0]).Text = AppDomain.CurrentDomain.BaseDirectory + "/Donnees/fenetre/RPS_T1_2026.txt";
                    // The private end-of-processing backup is called directly; the expected zip
                    // name starts with the FINESS and year saved just above.
                    typeof(frmPivoine).GetMethod("crea_zipOut_avec_params", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fenetre, null);
                    Assert.True(File.Exists(travail + "Sauvegarde/750000001-2026-3.in.zip"));
                    fenetre.Close();
                }
            }
            finally
            {
                reglages["RepertoireTravail"] = travailAvant;
                reglages["RepertoireSauvegarde"] = sauvegardeAvant;
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ancienneConfiguration);
            }
        }

        /// <summary>
        /// Configuration ePOP en place : le chargement n'ouvre pas les Options
        /// </summary>
        private static void EcrireConfigurationEPOP(string configuration)
        {
            Directory.CreateDirectory(configuration + "Quatevia/ePOP3");
            File.WriteAllText(configuration + "Quatevia/ePOP3/EPOPClientConfiguration.xml",
                "<EPOPClientConfiguration><EpopServerIP>epop.exemple.fr</EpopServerIP></EPOPClientConfiguration>");
        }

        /// <summary>
        /// Un dialogue modal ouvert pendant l'action est noté puis fermé : le test échoue sans attendre
        /// </summary>
        private static void SousGarde(Form fenetre, List<string> dialogues, Action action)
        {
            // A Windows Forms timer ticks on the UI thread through the message loop, which a modal
            // dialog keeps pumping; that lets ticks fire every 200 ms while action is still
            // blocked inside ShowDialog.
            using (Timer garde = new Timer())
            {
                garde.Interval = 200;
                garde.Tick += (s, e) => FermerLesDialogues(fenetre, dialogues);
                garde.Start();
                action();
                // The timer is stopped once action returns, so a dialog that opens after this
                // point is not recorded.
                garde.Stop();
            }
        }

        private static void FermerLesDialogues(Form fenetre, List<string> dialogues)
        {
            // The list is copied first, because closing a form while enumerating
            // Application.OpenForms would change the collection being walked.
            foreach (Form dialogue in ListeDesFenetres())
            {
                // The window under test is skipped; only the other open forms count as dialogs.
                if (dialogue == fenetre) continue;
                StringBuilder texte = new StringBuilder(dialogue.Text);
                foreach (Control controle in dialogue.Controls)
                {
                    // Only direct child controls are read, so the recorded entry looks like "title
                    // | text of control 1 | text of control 2".
                    texte.Append(" | ").Append(controle.Text);
                }
                dialogues.Add(texte.ToString());
                dialogue.Close();
            }
        }

        private static Form[] ListeDesFenetres()
        {
            List<Form> fenetres = new List<Form>();
            foreach (Form fenetre in Application.OpenForms)
            {
                fenetres.Add(fenetre);
            }
            return fenetres.ToArray();
        }
        #endregion

        #region Base de travail
        [Fact]
        public void GestionBase_InsereUnFichierAChampsFixesEtLeRelit()
        {
            string dossier = Dossiers.Nouveau();
            // CreationBase places Db.mdb under PivoineManager.RepTrav, as the next assertion
            // checks; the field is reset to null in finally so it does not leak into other tests.
            PivoineManager.RepTrav = dossier;
            try
            {
                GestionBase gb = new GestionBase();
                gb.CreationBase();
                Assert.True(File.Exists(dossier + "Db.mdb"));
                Assert.True(gb.CreationNouvelleTable("CREATE TABLE SEJ (NoBs INTEGER, DatEnt DATETIME, Sexe TEXT, Dp TEXT)"));
                Assert.True(gb.VerificationTableExist("SEJ"));

                // Paramètres positionnels et formats nommés, comme ControlRIM ; une ligne vide, une ligne sans date ni DP
                List<Format> formats = new List<Format>
                {
                    new Format("Doc", 8, DbType.Int32, true),
                    new Format("DatEnt", 8, DbType.DateTime, true),
                    new Format("Sexe", 1, DbType.String, true),
                    new Format("Dp", 8, DbType.String, true),
                };
                string contenu = "0000000101072025" + "2" + "F200    " + "\n\n" + "00000002        1        \n";
                using (StreamReader fichier = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(contenu))))
                {
                    Assert.True(gb.InsertionParFichierParFormat("INSERT INTO SEJ (NoBs, DatEnt, Sexe, Dp) VALUES (?, ?, ?, ?)", fichier, formats));
                }

                // The columns are selected in a different order from the insert, and ORDER BY NoBs
                // fixes the row order. The integer column reads back as long (1L, 2L).
                List<List<object>> lignes = gb.Selection("SELECT Dp, Sexe, DatEnt, NoBs FROM SEJ ORDER BY NoBs");
                Assert.Equal(2, lignes.Count);
                Assert.Equal(new object[] { "F200    ", "2", new DateTime(2025, 7, 1), 1L }, lignes[0]);
                Assert.Equal(new object[] { DBNull.Value, "1", DBNull.Value, 2L }, lignes[1]);
                Assert.Equal(2L, Convert.ToInt64(gb.SelectionScalar("SELECT COUNT(*) FROM SEJ")));
            }
            finally
            {
                PivoineManager.RepTrav = null;
            }
        }
        #endregion

        #region Découpage des enregistrements
        [Fact]
        public void DecoupRIM_SepareLaLigneFixeEtLesDiagnostics()
        {
            // RPS : 140 caractères jusqu'au DP, DP (8), nombre de diagnostics (2), diagnostics de 8
            string fixe = "750712184750100018P17" + "00000000000000012345" + "15031980" + "1" + "75001" + "01"
                        + "SEJ-2025-0001".PadRight(20) + "01072025" + "8" + "1" + "15072025" + "8" + "1" + "0001" + "75G01"
                        + "1" + "1" + "01072025" + "15072025" + "015" + "000" + "000" + "111111" + "1" + "F200    ";
            string dossier = Dossiers.Nouveau();
            File.WriteAllLines(dossier + "rps.txt", new[]
            {
                fixe + "02" + "F102    " + "Z560    ",
                "",
                fixe + "03" + "F102    " + "Z560    ",
            });

            DecoupRIM decoupe = new DecoupRIM();
            decoupe.FileToProcess = dossier + "rps.txt";
            decoupe.OutputDir = dossier;
            decoupe.LogFile = dossier + "decoupe.log";
            decoupe.DecoupRPS();

            Assert.Equal(new[] { 3, 1, 1, 1 }, new[] { decoupe.NbLu, decoupe.NbOK, decoupe.NbKO, decoupe.NbIgnore });
            // The accepted record is prefixed with 00000001 and keeps its fixed part up to and
            // including the diagnostic count "02".
            Assert.Equal(new[] { "00000001" + fixe + "02" }, File.ReadAllLines(dossier + Chemin.RPS));
            // Each diagnostic becomes its own line: the 8-digit prefix, its 2-digit rank (01, 02),
            // then the 8-character code.
            Assert.Equal(new[] { "0000000101F102    ", "0000000102Z560    " }, File.ReadAllLines(dossier + Chemin.RPS_VAR));
            Assert.StartsWith("Ligne 3 rejetée", File.ReadAllText(dossier + "decoupe.log"));
        }
        #endregion
    }
}
