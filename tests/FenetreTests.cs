/*
 * Drives the main window's final steps through reflection, then checks the library calls behind
 * its other commands: export, transmission, archive checking, option import and export, folder
 * rights and the About box. The helpers read private fields and call private methods by name, so a
 * renamed member in the window fails here at run time, not at compile time. FenetreApresTraitement
 * fills a working folder with the files an error-free RPS and RPA run leaves. It points the static
 * Utils at that folder, saves FINESS and period, and returns a window set to work there. The other
 * tests use their own folders and call the static Utils, ePOP and option APIs directly.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GestionArchivePop;
using ICSharpCode.SharpZipLib.Zip;
using Quatevia.Commun.ParametrageRepertoire;
using Quatevia.ePOP3;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Les autres travaux de la fenêtre : archive ePOP et sauvegardes, export, transmission,
    /// paramétrage des options, A propos.
    /// </summary>
    public class FenetreTests
    {
        #region Outils
        /// <summary>
        /// Test data folder next to the test binaries. The RPS and RPA input paths put into the
        /// window's text boxes are built from it.
        /// </summary>
        private static readonly string Donnees = AppDomain.CurrentDomain.BaseDirectory + "/Donnees/fenetre/";

        /// <summary>
        /// Reads a non-public instance field by name. GetField returns null for an unknown name, so
        /// a wrong name fails here with a NullReferenceException.
        /// </summary>
        private static object Champ(object objet, string nom)
        {
            return objet.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objet);
        }

        /// <summary>
        /// Calls a non-public instance method by name, with the arguments in declaration order.
        /// </summary>
        private static void Appel(object objet, string nom, params object[] arguments)
        {
            try
            {
                objet.GetType().GetMethod(nom, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(objet, arguments);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the method's own exception instead of the reflection wrapper, so
                // Assert.Throws and the test output see the original exception type.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Returns entry names in the order the zip lists them, and Assert.Equal on arrays compares
        /// them position by position. ToArray materialises the names before the ZipFile is
        /// disposed.
        /// </summary>
        private static string[] Entrees(string zip)
        {
            using (ZipFile z = new ZipFile(zip))
            {
                return z.Cast<ZipEntry>().Select(e => e.Name).ToArray();
            }
        }

        /// <summary>
        /// Dossier de travail après un traitement RPS et RPA sans erreur (T1 2026, DGF, FINESS 750000001),
        /// avec les fichiers que les traitements écrivent, et la fenêtre qui l'a lancé.
        /// </summary>
        private static frmPivoine FenetreApresTraitement(out string repTrav)
        {
            repTrav = Dossiers.Nouveau();
            foreach (string dossier in new[] { "/Parametre/", "/Resultat/", "/Envoi/", "/Archive/", "/ExpA2/" })
            {
                Directory.CreateDirectory(repTrav + dossier);
            }
            // Utils.RepTrav is static, and SaveFINESS and SaveParams write under it, so it must be
            // set before those calls.
            Utils.RepTrav = repTrav;
            Utils.SaveFINESS("750000001", "750000001", "750000002");
            // Quarter 1 and status 1 (DGF). The archive and backup names checked by the test come
            // from these saved values and the FINESS above.
            Utils.SaveParams(1, 2026, 1);

            // Sorties RPS et chaînage (PathAno, PathResult), sorties RPA et XML des contrôles (REPERTOIRE_VERSION)
            File.WriteAllText(repTrav + "/Resultat/.B3AP", "750000001P01P17...\r\n");
            File.WriteAllText(repTrav + "/Resultat/RPSA.ANO", "0000010010000000000000000100105/01/2026\r\n");
            File.WriteAllText(repTrav + "/Resultat/FichResultHospPMSI", "750000001750000002A17...\r\n");
            File.WriteAllText(repTrav + "/Resultat/QUATEVIA-MCOIADE-.ERR", "\r\n");
            File.WriteAllText(repTrav + "/Envoi/RPA.ANO", "750000001P01P07...\r\n");
            File.WriteAllText(repTrav + "/Envoi/CTLs.CTLS", "<ErrorReportDataSet />");
            File.WriteAllText(repTrav + "/Envoi/CTLa.xml", "<dsCtla />");

            frmPivoine fenetre = new frmPivoine();
            // The window takes its working folder from the private _RepTrav field. Setting it
            // directly makes the window work in this test folder without running its own setup.
            typeof(frmPivoine).GetField("_RepTrav", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fenetre, repTrav);
            ((RadioButton)Champ(fenetre, "rbDGF")).Checked = true;
            ((TextBox)Champ(fenetre, "txtFileRPS")).Text = Donnees + "RPS_T1_2026.txt";
            ((TextBox)Champ(fenetre, "txtFileRPA")).Text = Donnees + "RPA_T1_2026.txt";
            return fenetre;
        }
        #endregion

        [Fact]
        public void Lancer_ArchiveEtSauvegardes_PuisExportEtTransmission()
        {
            string repTrav;
            // Paramètres de l'utilisateur (Properties.Settings, interne à PIVOINE), changés en mémoire seulement
            ApplicationSettingsBase reglages = (ApplicationSettingsBase)typeof(ParamRepertoire).Assembly
                .GetType("Quatevia.Commun.ParametrageRepertoire.Properties.Settings").GetProperty("Default").GetValue(null);
            // The previous values are kept so the finally block can restore them and later tests
            // see the original settings.
            object travailAvant = reglages["RepertoireTravail"];
            object sauvegardeAvant = reglages["RepertoireSauvegarde"];
            using (frmPivoine fenetre = FenetreApresTraitement(out repTrav))
            {
                // Répertoires qu'Options propose à la première ouverture (frmOptions_Load), validés tels quels
                reglages["RepertoireTravail"] = repTrav;
                reglages["RepertoireSauvegarde"] = repTrav + "/Sauvegarde";
                // The three private steps run in the window's order. The archive and the OUT
                // backup take files from Resultat, and the cleanup that empties Resultat comes
                // last.
                try
                {
                    // Etape finale de Lancer, dans l'ordre de la fenêtre
                    Appel(fenetre, "crea_zipArchivePop");
                    Appel(fenetre, "crea_zipOut_avec_params");
                    Appel(fenetre, "netoie_REP_INTxt");
                }
                finally
                {
                    reglages["RepertoireTravail"] = travailAvant;
                    reglages["RepertoireSauvegarde"] = sauvegardeAvant;
                }

                // After the first step, _ZipFileName holds this path, and the export below reads
                // it from there.
                string archive = repTrav + "/Archive/750000001-2026-3.rimp.zip";
                Assert.Equal(archive, (string)Champ(fenetre, "_ZipFileName"));
                // Each working file is stored under the name prefix plus an underscore, followed
                // by the description entry. The .ERR file written during setup is not expected
                // among the entries.
                Assert.Equal(new[] { "750000001-2026-3_.B3AP", "750000001-2026-3_RPSA.ANO", "750000001-2026-3_FichResultHospPMSI",
                                     "750000001-2026-3_RPA.ANO", "750000001-2026-3_CTLs.CTLS", "750000001-2026-3_CTLa.xml", "DescriptionArchive.xml" },
                             Entrees(archive));
                // Les XML des contrôles restent où les rapports les lisent
                Assert.True(File.Exists(repTrav + "/Envoi/CTLs.CTLS"));
                Assert.True(File.Exists(repTrav + "/Envoi/CTLa.xml"));

                // Sauvegardes IN et OUT gardées dans le répertoire de sauvegarde ; le dossier des fichiers du traitement est vidé
                string[] entreesIn = Entrees(repTrav + "/Sauvegarde/750000001-2026-3.in.zip");
                Assert.Contains("750000001-2026-3_RPS.zip", entreesIn);
                Assert.Contains("750000001-2026-3_RPA.zip", entreesIn);
                Assert.Contains("750000001-2026-3_RPSA.ANO", Entrees(repTrav + "/Sauvegarde/750000001-2026-3.out.zip"));
                Assert.Empty(Directory.GetFiles(repTrav + "/Resultat/"));

                // Exporter : le panier de l'archive copié dans le dossier choisi
                string export = Dossiers.Nouveau();
                // The basket is built with an empty argument and given the single archive, as the
                // export command does. Export copies the archive byte for byte under its own file
                // name.
                Basket panier = new Basket("");
                panier.AddFile((string)Champ(fenetre, "_ZipFileName"));
                panier.Export(export);
                Assert.Equal(File.ReadAllBytes(archive), File.ReadAllBytes(export + "750000001-2026-3.rimp.zip"));

                // Transmettre : refusé sans identifiant, déposé dans le dossier de réception sinon
                EPOPClientConfiguration configuration = new EPOPClientConfiguration();
                configuration.ReceptionPath = Dossiers.Nouveau();
                configuration.EpmsiUser = string.Empty;
                // An empty EpmsiUser makes TransmitBasket throw UnauthorizedAccessException. The
                // next assertion checks that nothing reached the reception folder.
                Assert.Throws<UnauthorizedAccessException>(() => ClientTransmitter.TransmitBasket(panier, configuration));
                Assert.Empty(Directory.GetFiles(configuration.ReceptionPath));
                configuration.EpmsiUser = "dim750000001";
                // Once a user name is set, the same basket is transmitted and the archive lands in
                // ReceptionPath under its own name.
                ClientTransmitter.TransmitBasket(panier, configuration);
                Assert.True(File.Exists(configuration.ReceptionPath + "750000001-2026-3.rimp.zip"));
            }
        }

        [Fact]
        public void VerifieArchive_RefuseUneArchiveEndommageeOuIncomplete()
        {
            string dossier = Dossiers.Nouveau();
            // A single file of 4000 repeated characters gives a small archive that the first
            // verification accepts.
            File.WriteAllText(dossier + "RPSA.ANO", new string('1', 4000));
            ePOPArchive arc = new ePOPArchive();
            arc.ArchiveFilePath = dossier + "lot.rimp.zip";
            arc.RepertoireTemporaire = dossier;
            arc.ajoutFichier(dossier + "RPSA.ANO");
            arc.construitArchive();
            // Verification first passes on the intact archive, so the later failures come from the
            // changes made after it.
            arc.verifieArchive(arc.ArchiveFilePath);

            // Un fichier ajouté qui manque à l'archive
            arc.ajoutFichier(dossier + "RPA.ANO");
            Assert.ThrowsAny<Exception>(() => arc.verifieArchive(arc.ArchiveFilePath));

            // Un octet des données compressées altéré
            byte[] octets = File.ReadAllBytes(arc.ArchiveFilePath);
            // XOR with 0xFF flips all eight bits of the byte at offset 40. The damaged copy goes
            // to another file and the intact archive stays as it was.
            octets[40] ^= 0xFF;
            File.WriteAllBytes(dossier + "abime.rimp.zip", octets);
            // A fresh instance with no files added, so the failure comes from the damaged bytes
            // and not from a listed file.
            ePOPArchive relue = new ePOPArchive();
            Assert.ThrowsAny<Exception>(() => relue.verifieArchive(dossier + "abime.rimp.zip"));
        }

        [Fact]
        public void Options_ExportePuisImporteLeParametrage()
        {
            // SaveParams writes Parametre/IniFile under Utils.RepTrav, and that is the file the
            // export copies.
            Utils.RepTrav = Dossiers.Nouveau();
            Directory.CreateDirectory(Utils.RepTrav + "/Parametre/");
            Utils.SaveParams(2, 2026, 1);

            // Comme frmOptions.btExporter_Click, vers le dossier choisi
            string choisi = Dossiers.Nouveau().TrimEnd('/');
            Assert.True(ParamRepertoire.ExporterParametre(Localization.StringTable.DecryptString(15422), choisi + Localization.StringTable.DecryptString(15440)));
            Assert.Equal(File.ReadAllText(Utils.RepTrav + "/Parametre/IniFile"), File.ReadAllText(choisi + "/Parametre/IniFile"));

            // Comme frmOptions.btImporter_Click, le fichier choisi revient dans le dossier d'import
            string import = Dossiers.Nouveau() + "Atih/";
            // ImporterParametre copies the chosen file into the import folder and returns true.
            // For a source that does not exist it returns false.
            Assert.True(ParamRepertoire.ImporterParametre(choisi + "/Parametre/IniFile", import));
            Assert.Equal(File.ReadAllText(choisi + "/Parametre/IniFile"), File.ReadAllText(import + "IniFile"));
            Assert.False(ParamRepertoire.ImporterParametre(choisi + "/Parametre/Absent.ini", import));
        }

        [Fact]
        public void VerifAuthorisationRep_RefuseUnDossierOuLOnNePeutPasEcrire()
        {
            // Returns true for a fresh folder, false where file creation fails, and false for a
            // folder that does not exist.
            Assert.True(ParamRepertoire.VerifAuthorisationRep(Dossiers.Nouveau()));
            // /proc refuse la création de fichiers, même à root
            Assert.False(ParamRepertoire.VerifAuthorisationRep("/proc"));
            Assert.False(ParamRepertoire.VerifAuthorisationRep(Dossiers.Nouveau() + "absent/"));
        }

        [Fact]
        public void APropos_AfficheProduitVersionEtSignatures()
        {
            // The form type is found by name in the window's assembly. CreateInstance with
            // nonPublic set to true also accepts a non-public constructor.
            Type type = typeof(frmPivoine).Assembly.GetType("AboutDialogs.AboutForm");
            using (Form about = (Form)Activator.CreateInstance(type, true))
            {
                // Comme informationsSurLappliToolStripMenuItem_Click
                type.GetMethod("SetEpopSignature").Invoke(about, new object[] { Basket.CalculateEpopSigning() });
                type.GetMethod("SetProgramVersion").Invoke(about, new object[] { "0123456789ABCDEF0123456789ABCDEF" });
                // The form is never shown, so its Load handler is called directly, with the form
                // as sender, to fill the labels.
                Appel(about, "AboutForm_Load", about, EventArgs.Empty);

                Assert.Equal("PIVOINE", ((Label)Champ(about, "productNameLabel")).Text);
                Assert.Equal("Version " + typeof(frmPivoine).Assembly.GetName().Version, ((Label)Champ(about, "versionLabel")).Text);
                Assert.Equal("0123456789ABCDEF0123456789ABCDEF", ((TextBox)Champ(about, "programVersionTextBox")).Text);
                // The computed signature must be exactly 32 uppercase hexadecimal characters.
                Assert.Matches("^[0-9A-F]{32}$", ((TextBox)Champ(about, "epopSignatureTextBox")).Text);
            }
        }
    }
}
