/*
 * Main window that collects the period, year, funding status and input file paths, runs the RPS
 * and RPA processing steps, packages their results into an archive and a backup, and opens the
 * resulting reports. On load it resolves the working folder, compares a signature of the program
 * libraries with the configured version, fills the period and year lists, refreshes reference
 * files and restores the last saved parameters. The Lancer handler cleans the work folders, saves
 * the parameters, runs RPS and then RPA, and builds the archive only when neither step threw. The
 * fields `_RepTrav`, `_ZipFileName`, `_traitementSansErreur` and the three log datasets are shared
 * between handlers: export and transmit use the archive path left by the last run, and the report
 * viewers read the logs it filled.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using GestionArchivePop;
using UtilPOP;
using System.Collections;
using System.Windows.Forms;

using Quatevia.Commun.ParametrageRepertoire;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.SERVICE;
using Quatevia.ePOP3;
using Quatevia.ePOP3.Interface.Client;
using AboutDialogs;

namespace Quatevia.PIVOINE
{
	/// <summary>
	/// Window state lives in the fields below: load sets the folders and version, a run sets the
	/// logs, archive path and success flag, and the other handlers only read them.
	/// </summary>
	public class frmPivoine : System.Windows.Forms.Form
	{
		#region Data
		/// <summary>
		/// Success flag of the last run. Load sets it to false, Lancer sets it to true before
		/// processing, and the RPS or RPA catch block resets it to false. It stays true when
		/// neither input file exists, because both steps are then skipped. A failure in the final
		/// archive step does not change it. It controls the archive build, the extra reports and
		/// export.
		/// </summary>
		private bool						_traitementSansErreur;
		/// <summary>
		/// Folder of the executable. VersionLib builds its library paths from it, and
		/// ControleRepertoire reads the DB, REF, GRP and CTL folders that sit beside it.
		/// </summary>
		private string						_RepProgramme;
		/// <summary>
		/// Working root, which always ends with "/" after load. Every sub-folder path is formed by
		/// appending a configured folder name to it directly.
		/// </summary>
		private string						_RepTrav;
		
		/// <summary>
		/// Control log shown by the CTLS viewer. It starts as an empty dataset and is replaced by
		/// the log of the RPS step after a run.
		/// </summary>
		private ErrorReportDataSet			_CtlsLog			= new ErrorReportDataSet();
		/// <summary>
		/// CTLA log from the RPA step, read by the RASL viewer. It is empty until a run has
		/// processed an RPA file.
		/// </summary>
		private dsCtla						_CtlaLog			= new dsCtla();
		/// <summary>
		/// Anonymisation log from the RPS step, read by the ANO viewer.
		/// </summary>
		private AnoDataSet					_AnoLog				= new AnoDataSet();
		
		/// <summary>
		/// Full path of the archive, assigned in `crea_zipArchivePop`. Export and transmit both put
		/// this file into a basket. It stays null until the first run reaches the archive step.
		/// </summary>
		private string						_ZipFileName;
		/// <summary>
		/// Client configuration. It is loaded from file at startup and loaded again on each
		/// transmit, which overwrites the user and password fields with freshly entered values.
		/// </summary>
		private EPOPClientConfiguration		_EPOPConfig;
		
		/// <summary>
		/// Basket used for transmission. It is rebuilt on every click and holds only the current
		/// archive.
		/// </summary>
		private Basket						_maBasket;
		/// <summary>
		/// Library signature computed at load. It must equal the configured version for setup to
		/// continue, and the About box displays it.
		/// </summary>
		private string						_Version;
		
		#region Window	
        private IContainer components;
        private GroupBox grpbxPeriode;
        private GroupBox grpbxGestionnaire;
        private GroupBox gbParamRPS;
        private GroupBox gbParamRPA;
        private GroupBox gbParamAno;
        private Button btnQuitter;
        private Button btnTransmettre;
        private Button btnExporter;
        private Button btnLancer;
        private RadioButton rbDGF;
        private RadioButton rbOQN;
        private ComboBox cmbPeriode;
        private ComboBox cmbAnnee;
        private Label lbFichierRPS;
        private Button btnSelectFichierRPS;
        private TextBox txtFileRPS;
        private Label lbFichierRPA;
        private Button btnSelectFichierRPA;
        private TextBox txtFileRPA;
        private Label lbFichierAno;
        private Label lbFichierHospPmsi;
        private Button btnSelectFichierAno;
        private TextBox txtFileAno;
        private Button btnSelectFichierHospPmsi;
        private TextBox txtFileHospPmsi;
        private OpenFileDialog dlgOpen;
        private MenuStrip mnuPrincipal;
        private ToolStripMenuItem mnuFichier;
        private ToolStripMenuItem mnuRPS_Rapports;
        private ToolStripMenuItem mnuRPS_Rapport1;
        private ToolStripMenuItem mnuRPS_Rapport2;
        private ToolStripMenuItem mnuRPS_Rapport3;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuRPS_Controles;
        private ToolStripMenuItem mnuRPS_Controle1;
        private ToolStripMenuItem mnuRPS_Controle2;
        private ToolStripMenuItem mnuRPS_Chainage;
        private ToolStripMenuItem mnuRPS_Chainage1;
        private ToolStripMenuItem mnuRPS_Chainage2;
        private ToolStripMenuItem mnuRENSA;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuRPA_Rapports;
        private ToolStripMenuItem mnuRPA_Rapport1;
        private ToolStripMenuItem mnuRPA_Rapport2;
        private ToolStripMenuItem mnuRPA_Controles;
        private ToolStripMenuItem mnuRPA_Controle1;
        private ToolStripMenuItem mnuRPA_Controle2;
        private ToolStripMenuItem mnuRPA_RASL;
        private ToolStripMenuItem plusDaide;
        private ToolStripMenuItem informationsSurLappliToolStripMenuItem;
        private ToolStripMenuItem mnuBaseDonnees;
        private FolderBrowserDialog folderExport;
        private ToolStripMenuItem mnuOutils;
        private ToolStripMenuItem mnuOptions;
        private Label lbFINESS;
        private TextBox txtFINESS;
        private ToolStripMenuItem mnuRPS_ANO;
        private PictureBox pbFrance;
        private Button btnMasquer;
        private ToolStripMenuItem mnuAfficherLogo;
        private ToolTip toolTip1;
		#endregion
			#endregion
			
			#region Constructeur
			/// <summary>
			/// Builds the controls only. All runtime setup happens in `frmPivoine_Load`, so the
			/// fields above stay unset until the form is shown.
			/// </summary>
			public frmPivoine()
			{
				//
				// Requis pour la prise en charge du concepteur Windows Forms
				//
				InitializeComponent();
			}
			 #endregion
			
			#region Evenements
        /// <summary>
        /// Sends the archive of the last run. It builds a basket containing `_ZipFileName`, asks
        /// for credentials, stores them in the freshly loaded configuration and transmits. The
        /// `finally` block runs before the outer catch, so the form is re-enabled and brought to
        /// front before any error message box appears.
        /// </summary>
        private void btnTransmettre_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    _EPOPConfig = new EPOPClientConfiguration();
                    _EPOPConfig.LoadFromFile();
                    string epmsiLogin = string.Empty;
                    string epmsiPwd = string.Empty;

                    // New empty basket for each click, so repeated transmissions never accumulate
                    // earlier files.
                    _maBasket = new Basket("");
                    _maBasket.AddFile(this._ZipFileName);
                    Basket.CalculateEpopSigning();
                    // The login and password start empty and are filled through the ref parameters
                    // by the login dialog. Whatever it returns is written into the configuration
                    // unchanged.
                    EPMSILoginForm.Identify(ref epmsiLogin, ref epmsiPwd);
                    _EPOPConfig.EpmsiUser = epmsiLogin;
                    _EPOPConfig.EpmsiPassword = epmsiPwd;
                    ClientTransmitter.TransmitBasket(_maBasket, _EPOPConfig);
                }
                catch (Exception ex)
                {
                    // Rethrown so that the outer catch reports the error, but only after the
                    // `finally` block below has restored the window.
                    throw ex;
                }
                finally
                {
                    // This runs on success and on failure alike, so the window never stays
                    // disabled or with a busy cursor after a transmit attempt.
                    this.Enabled = true;
                    this.Cursor = Cursors.Default;
                    this.Focus();
                    this.BringToFront();
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
			
        /// <summary>
        /// Procedure lancée pendant le load du form.
        /// </summary>
        private void frmPivoine_Load(object sender, EventArgs e)
        {
            // All startup errors end in the single catch at the bottom, which shows the message
            // while the form still opens. Any step after the failing one is skipped.
            try
            {
                // Détermine le rep où sont les dll
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                _RepProgramme = fi.DirectoryName;

                // An empty working-folder setting means the default: the roaming application-data
                // folder plus the data folder name from app settings. Otherwise the configured
                // path is used as is.
                if (string.IsNullOrEmpty(Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireTravail))
                {
                    _RepTrav = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ConfigurationSettings.AppSettings[KeyDefaultParam.NomRepDonnees];
                }
                else
                {
                    _RepTrav = Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireTravail;
                }
                // A working folder equal to the bare application-data root plus "/" gets a fixed
                // sub-folder name appended. For example, "<AppData>/" becomes
                // "<AppData>/170_PIVOINE", and the next step then adds the trailing "/".
                if (_RepTrav == Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/")
                {
                    _RepTrav += @"170_PIVOINE";
                }
                // Guarantees a trailing "/", because later paths are built by plain concatenation.
                // For example, "D:/work" becomes "D:/work/". Only "/" is tested, so a path ending
                // in "\" also gets "/" appended.
                if (_RepTrav.LastIndexOf("/") != (_RepTrav.Length - 1))
                {
                    _RepTrav += "/";
                }
                // Passes the working folder to Utils before any of the parameter reads and writes
                // below.
                Utils.RepTrav = _RepTrav;
                // The signature of the 25 libraries must match the configured version. On a
                // mismatch a fatal log entry is written and the exception stops the rest of setup:
                // the lists stay empty and no parameters are restored.
                _Version = this.VersionLib();
                if (_Version != ConfigurationSettings.AppSettings[KeyDefaultParam.VersionPivoine])
                {
                    PivoineManager.fatal("Version controlled Application = " + _Version);
                    throw (new Exception(Message.VERSION_INCORRECT));
                }
                // Both lists must be filled before `RetrieveParams`, which selects entries by
                // index and would fail on empty lists.
                InitCombo_Trimestre();
                InitCombo_Annee();
                // Starts as false so that Exporter refuses to act until a run has completed in
                // this session.
                this._traitementSansErreur = false; // Pour le controle de l'emplacement du travail 
                // Creates the folder tree and copies reference files before the parameters are
                // read or any processing runs.
                ControleRepertoire();
                RetrieveParams();
                AfficheLot();
                // An empty file name after loading is taken to mean no client configuration exists
                // yet. In that case the options window opens modally with the client section
                // shown.
                _EPOPConfig = new EPOPClientConfiguration();
                _EPOPConfig.LoadFromFile();
                if (string.IsNullOrEmpty(_EPOPConfig.FileName))
                {
                    frmOptions lFrm = new frmOptions();
                    lFrm.RepAncien = _RepTrav;
                    lFrm.AfficheParamEPop = true;
                    lFrm.ShowDialog();
                }
            }
            catch (Exception error)
            {
                // Reports any startup failure, including the version mismatch raised above.
                MessageBox.Show(error.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lancement du traitement des fichiers RPS et RPA.
        /// </summary>
        private void btnLancer_Click(object sender, System.EventArgs e)
        {
            // Runs the whole processing chain: cleanup, parameter save, RPS step, RPA step,
            // archive and backup build, then reports. Each step has its own catch, so an RPS
            // failure still lets RPA run, and the reports in the `finally` block open even after a
            // failure.
            try
            {
                // Deletes the log file in the default data location under application data, not
                // under `_RepTrav`. It is removed only if it exists.
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ConfigurationSettings.AppSettings[KeyDefaultParam.NomRepDonnees] + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FichierLog]))
                {
                    File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ConfigurationSettings.AppSettings[KeyDefaultParam.NomRepDonnees] + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FichierLog]);
                }
                // Cleanup must come before processing so that files from an earlier run never end
                // up in the new archive. `Renommer` then saves the selected period, year and
                // status.
                NettoyerDossierTravail();
                Renommer();
                // Optimistic flag. Either processing catch below can reset it to false.
                this._traitementSansErreur = true;
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;

                // Summary shown at the end. Any caught error replaces it with the error text.
                string msg = Message.TRAITEMENT_OK;

                //Traitement RPS
                try
                {
                    // The RPS step runs only when the path points to an existing file. An empty or
                    // wrong path skips it without any message.
                    if (System.IO.File.Exists(this.txtFileRPS.Text))
                    {
                        PivoineManager.trace("Début du traitement du RPS...");
                        TraitementRPS tRPS = new TraitementRPS();
                        tRPS.IsBdgfEnabled = this.rbDGF.Checked;
                        // When no year is selected, SelectedItem is null and
                        // `Convert.ToInt32(null)` returns 0, so the step receives year 0 rather
                        // than an error.
                        tRPS.Annee = Convert.ToInt32(this.cmbAnnee.SelectedItem);
                        tRPS.FichierAnoHosp = txtFileAno.Text;
                        tRPS.FichierHospPmsi = this.txtFileHospPmsi.Text;
                        tRPS.FichierRPS = txtFileRPS.Text;
                        // The raw zero-based index of the period list is passed, not the period
                        // number that `Renommer` computed.
                        tRPS.IndexCombo = this.cmbPeriode.SelectedIndex;
                        tRPS.RepTrav = _RepTrav;
                        PivoineManager.trace("Chargement des référentiels...");

                        // Loads the reference data. This must happen before the HOSP-PMSI file can
                        // be created and before anonymisation.
                        tRPS.Tt_Preli_RPS();

                        // When the HOSP-PMSI file is missing, the user chooses. Yes creates it and
                        // shows its new path in the text box. No keeps the typed path, which does
                        // not exist.
                        if (!System.IO.File.Exists(this.txtFileHospPmsi.Text))
                        {
                            if (MessageBox.Show(Message.HOSP_PMSI_NON_TROUVE, Message.CONF_OPERATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                tRPS.Creer_HOSP_PMSI();
                                this.txtFileHospPmsi.Text = tRPS.FichierHospPmsi;
                            }
                            else tRPS.FichierHospPmsi = this.txtFileHospPmsi.Text;
                        }
                        PivoineManager.trace("Fin du chargement des référentiels.");
                        PivoineManager.trace("Anonymisation des données RPS...");

                        // Anonymisation must come before chaining, which works on its output.
                        tRPS.Anonymiser_RPS();

                        PivoineManager.trace("Anonymisation des données RPS : Fin du traitement.");
                        PivoineManager.trace("Traitement des groupages concernant les CCAM/GHM...");

                        tRPS.Chainer_RPS();

                        PivoineManager.trace("Fin du chargement des groupages.");
                        // Copies the logs so the viewers opened at the end show this run. They
                        // keep their previous contents when the RPS step is skipped or throws
                        // before this point.
                        this._CtlsLog = tRPS.CtlsLog;
                        this._AnoLog = tRPS.AnoLog;
                        PivoineManager.trace("Fin du traitement du RPS.");
                    }
                }
                catch (Exception error)
                {
                    // Marks the run as failed but does not stop it: the RPA step still runs, and
                    // the archive step is then skipped.
                    msg = Message.TRAIT_ERRONE;
                    this._traitementSansErreur = false;
                    MessageBox.Show(Message.PROB_TRAITEMENT + Environment.NewLine + error.Message, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Traitement RPA
                try
                {
                    // The RPA step runs independently of the RPS result, and only when its file
                    // exists.
                    if (System.IO.File.Exists(txtFileRPA.Text))
                    {
                        PivoineManager.trace("Début du traitement du RPA...");
                        TraitementRPA tRPA = new TraitementRPA();
                        tRPA.RepTrav = _RepTrav;
                        tRPA.FichierRPA = txtFileRPA.Text;
                        tRPA.Annee = Convert.ToInt32(cmbAnnee.SelectedItem);
                        tRPA.IsBdgfEnabled = rbDGF.Checked;
                        // The RPA step also receives the zero-based period index.
                        tRPA.IndexComboTrimestre = cmbPeriode.SelectedIndex;

                        tRPA.RepTrav = _RepTrav;

                        PivoineManager.trace("Chargement des référentiels...");
                        // Loads the reference data before RPA anonymisation.
                        tRPA.Tt_Preli_RPA();

                        PivoineManager.trace("Chargement des référentiels : Fin du traitement.");
                        PivoineManager.trace("Anonymisation des données RPA...");

                        tRPA.Anonymiser_RPA();

                        PivoineManager.trace("Anonymisation des données RPA : Fin du traitement.");

                        // Only the CTLA log is taken from the RPA step.
                        this._CtlaLog = tRPA.CtlaLog;
                        PivoineManager.trace("Fin du traitement du RPA.");
                    }
                }
                catch (Exception error)
                {
                    // Same handling as for RPS: the summary message changes and the final archive
                    // step is skipped.
                    MessageBox.Show(Message.PROB_TRAITEMENT + Environment.NewLine + error.Message, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    msg = Message.TRAIT_ERRONE;
                    this._traitementSansErreur = false;
                }

                // Etape finale
                try
                {
                    // The archive and backup are built only when neither processing step threw.
                    if (_traitementSansErreur)
                    {
                        // Moves the reference files to their output names, then builds the archive
                        // and then the backup. The backup step reads copies that the archive step
                        // left in the save folder.
                        RenommerReferentiels();
                        crea_zipArchivePop();
                        crea_zipOut_avec_params();
                    }
                }
                catch (Exception error)
                {
                    // An error here changes the summary but leaves the success flag unchanged, so
                    // Exporter still accepts the run.
                    MessageBox.Show(Message.PROB_TRAITEMENT + Environment.NewLine + error.Message, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    msg = Message.TRAIT_ERRONE;
                }
                finally
                {
                    // Runs in every case. It is called a second time here, but each move is
                    // guarded by File.Exists, so files already moved are skipped. Afterwards every
                    // non-CSV file in the save folder is deleted, which is why this must come
                    // after the archive and backup are built.
                    RenommerReferentiels();
                    netoie_REP_INTxt();
                    // Reports are opened by simulating menu clicks. The RPS ones open whenever a
                    // path was typed, even if no file exists; `OuvrirRapport` then shows a "not
                    // generated" message. The CTLS and anonymisation viewers open only after a
                    // successful run.
                    if (txtFileRPS.Text.Trim() != "")
                    {
                        mnuRPS_Chainage1.PerformClick();
                        mnuRPS_Controle1.PerformClick();
                        mnuRPS_Rapport1.PerformClick();
                        if (_traitementSansErreur)
                        {
                            mnuRENSA.PerformClick();
                            mnuRPS_ANO.PerformClick();
                        }
                    }
                    // The same applies to RPA: its control report and the CTLA viewer open
                    // whenever a path was typed, and the first RPA report opens only after
                    // success.
                    if (txtFileRPA.Text.Trim() != "")
                    {
                        mnuRPA_Controle1.PerformClick();
                        if (_traitementSansErreur)
                        {
                            mnuRPA_Rapport1.PerformClick();
                        }
                        mnuRPA_RASL.PerformClick();
                    }
                }
                PivoineManager.trace("Fin.");
                // The summary appears after the report windows have been opened.
                MessageBox.Show(msg, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception error)
            {
                // Catches what the inner blocks do not, such as a cleanup or parameter-save
                // failure before processing starts.
                MessageBox.Show(error.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Affichage des informations sur l'application.
        /// </summary>
        private void informationsSurLappliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the signing value computed by Basket and the library signature found at load.
            try
            {
                AboutForm about = new AboutForm();
                about.SetEpopSignature(Basket.CalculateEpopSigning());
                about.SetProgramVersion(_Version);
                about.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the archive of the last successful run into a folder the user chooses.
        /// </summary>
        void btnExporter_Click(object sender, EventArgs e)
        {
            // Built only to show the file name in the success message. The file actually exported
            // is `_ZipFileName`.
            string param = _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + Utils.ReturnParams() + KeyDefaultParam.DlfArchivePop;
            try
            {
                // Refuses to export until a run has completed without a processing error in this
                // session.
                if (this._traitementSansErreur)
                {
                    FileInfo f = new FileInfo(param);
                    this.folderExport.Description = Message.ENREGISTREMENT_EXPORT;
                    // Cancel leaves without the final message. OK exports and then falls through
                    // to it. Any other dialog result skips the export but still shows the final
                    // message.
                    switch (folderExport.ShowDialog(this))
                    {
                        case DialogResult.Cancel:
                            MessageBox.Show(Message.EXPORT_ANNULE);
                            return;
                        case DialogResult.OK:
                            // A fresh basket holding only the current archive, exported to the
                            // chosen folder.
                            Basket b = new Basket("");
                            b.AddFile(this._ZipFileName);
                            b.Export(this.folderExport.SelectedPath);
                            MessageBox.Show(string.Format(Message.EXPORT_OK, f.Name, (this.folderExport.SelectedPath)), Message.EXPORT, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                }
                else
                {
                    MessageBox.Show(Message.TRAIT_EXPORT_INVALIDE, Message.AVERTISSEMENT, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                MessageBox.Show(Message.EXPORT_TERMINE, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Message.PROB_EXPORT + Environment.NewLine + ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnQuitter_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each report menu item opens the generated file whose name is stored under its own
        /// app-settings key.
        /// </summary>
        private void mnuRPS_Rapport1_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.RapportRPS1]);
        }

        private void mnuRPS_Rapport2_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.RapportRPS2]);
        }

        private void mnuRPS_Rapport3_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.RapportRPS3]);
        }

        private void mnuRPS_Controle1_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.ControleRPS1]);
        }

        private void mnuRPS_Controle2_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.ControleRPS2]);
        }

        private void mnuRPS_Chainage1_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.ChainageRPS1]);
        }

        private void mnuRPS_Chainage2_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.ChainageRPS2]);
        }

        /// <summary>
        /// Affichage du rapport CTLS.      
        /// </summary>
        private void mnuRENSA_Click(object sender, System.EventArgs e)
        {
            // Opens the CTLS viewer on the RPS control log, table "O_RENSA". The viewer is shown
            // non-modally, so the cursor is restored as soon as the window appears.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The dataset and table name must match, because the viewer is given both
                // separately.
                frmReportView ReportFrm = new frmReportView();
                ReportFrm.ModuleRapport = frmReportView.Module.ControlStandard;
                ReportFrm.RepertoireTravail = _RepTrav;
                ReportFrm.TitreReport = Message.RAPPORT_CTLS;
                ReportFrm.DataSetXml = _CtlsLog;
                ReportFrm.NomDataTable = "O_RENSA";
                ReportFrm.Show();
            }
            catch (Exception ex)
            {
                // Shown when the viewer cannot be built from the current log, for example before
                // any run has filled it.
                MessageBox.Show(ex.Message, "Données O_RENSA non valables", MessageBoxButtons.OK);
            }

            this.Cursor = Cursors.Default;
        }

        private void mnuRPA_Rapport1_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.RapportRPA1]);
        }

        private void mnuRPA_Rapport2_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.RapportRPA2]);
        }

        private void mnuRPA_Controle1_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.ControleRPA1]);
        }

        private void mnuRPA_Controle2_Click(object sender, EventArgs e)
        {
            OuvrirRapport(ConfigurationSettings.AppSettings[KeyDefaultParam.ControleRPA2]);
        }

        private void mnuRPA_RASL_Click(object sender, EventArgs e)
        {
            // Opens the CTLA viewer on the RPA log, table "RPA". It follows the same pattern as
            // the CTLS viewer.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // affichage du rapport "CTLA_RPA"
                frmReportView ReportFrm = new frmReportView();
                ReportFrm.ModuleRapport = frmReportView.Module.Ctla;
                ReportFrm.RepertoireTravail = _RepTrav;
                ReportFrm.TitreReport = Message.RAPPORT_CTLA;
                ReportFrm.DataSetXml = _CtlaLog;
                ReportFrm.NomDataTable = "RPA";
                ReportFrm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Données RPA non valables", MessageBoxButtons.OK);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the options non-modally here, unlike the modal window shown at load. The current
        /// working folder is passed as the old folder.
        /// </summary>
        private void mnuOptions_Click(object sender, EventArgs e)
        {
            frmOptions lFrm = new frmOptions();
            lFrm.RepAncien = _RepTrav;
            lFrm.Show();
        }

        /// <summary>
        /// Exports the parameter folder into the chosen folder plus "\". The key constant itself is
        /// passed as the source, while the success message builds its path from the application
        /// setting.
        /// </summary>
        private void ExporterParametre_Click(object sender, EventArgs e)
        {
            if (folderExport.ShowDialog() == DialogResult.OK)
            {
                if (ParamRepertoire.ExporterParametre(KeyDefaultParam.DossierParametre, folderExport.SelectedPath + @"\"))
                {
                    MessageBox.Show(string.Format(Message.EXPORT_PARAM_OK, (folderExport.SelectedPath + Properties.Settings.Default.DossierParametre)), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                MessageBox.Show(Message.EXPORT_PARAM_KO, "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Imports a chosen parameter file into a fixed sub-folder of the local application-data
        /// folder. Success and failure come from the boolean returned by the import.
        /// </summary>
        private void ImporterParametre_Click(object sender, EventArgs e)
        {
            // Affiche une boite de dialog pour permettre une importation de parametre d'utilisateur
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                if (ParamRepertoire.ImporterParametre(dlgOpen.FileName, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Atih\"))
                {
                    MessageBox.Show(Message.IMPORT_PARAM_OK, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                MessageBox.Show(Message.IMPORT_PARAM_KO, "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the database file of the working folder with its associated program.
        /// </summary>
        private void mnuBaseDonnees_Click(object sender, EventArgs e)
        {
            try
            {
                // The shell association decides which program opens the file. If it is missing or
                // the start fails, the catch below shows an information message.
                if (System.IO.File.Exists(_RepTrav + "/" + "Db.mdb"))
                    System.Diagnostics.Process.Start(_RepTrav + "/" + "Db.mdb");
                else
                    MessageBox.Show("Il n'y a pas de base d", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show("Le programme n'a pas pu" + Environment.NewLine + "Le support suivant doit être installé : http://www.microsoft.com/downloads/details.aspx?familyid=a171fe49-e3db-4289-9675-6c84bbb4a8e4&displaylang=fr", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Ouverture du rapport d'Anonymisation.
        /// </summary>
        private void mnuRPS_ANO_Click(object sender, EventArgs e)
        {
            // Opens the anonymisation viewer on `_AnoLog`, table "ERREURS_ANO".
            this.Cursor = Cursors.WaitCursor;

            try
            {
                frmReportView ReportFrm = new frmReportView();
                ReportFrm.ModuleRapport = frmReportView.Module.Anomalies;
                ReportFrm.RepertoireTravail = _RepTrav;
                ReportFrm.TitreReport = Message.CONTROL_FICHIER_ANO;
                ReportFrm.DataSetXml = _AnoLog;
                ReportFrm.NomDataTable = "ERREURS_ANO";
                ReportFrm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Données ERREURS_ANO non valables", MessageBoxButtons.OK);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hides the logo, its button and all tooltips together. The menu item below restores all
        /// three.
        /// </summary>
        private void btnMasquer_Click(object sender, EventArgs e)
        {
            pbFrance.Visible = false;
            btnMasquer.Visible = false;
            toolTip1.Active = false;
        }

        private void mnuAfficherLogo_Click(object sender, EventArgs e)
        {
            pbFrance.Visible = true;
            btnMasquer.Visible = true;
            toolTip1.Active = true;
        }

			/// <summary>
			/// Stores the chosen RPS path, then reads the FINESS number from its first line. If
			/// reading fails, the text box is cleared, so a later run skips the RPS step instead of
			/// using an unreadable file.
			/// </summary>
			private void selectFichierRPS_Click(object sender, System.EventArgs e)
			{
				try
				{
					if (this.dlgOpen.ShowDialog() == DialogResult.OK)
					{
						this.txtFileRPS.Text = dlgOpen.FileName;	
						this.ConversionFINESS(this.txtFileRPS.Text);
					}
				}
				catch (Exception ex)
				{
					this.txtFileRPS.Clear();
					MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		
			/// <summary>
			/// Same as for RPS: a chosen RPA file also sets the saved FINESS, so the last file
			/// selected decides which number is kept.
			/// </summary>
			private void selectFichierRPA_Click(object sender, System.EventArgs e)
			{
				// Sélection du fichier RPA.
				try
				{
					if (this.dlgOpen.ShowDialog() == DialogResult.OK)
					{
						this.txtFileRPA.Text = dlgOpen.FileName;	
						this.ConversionFINESS(this.txtFileRPA.Text);
					}
				}
				catch (Exception ex)
				{
					this.txtFileRPA.Clear();
					MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

        /// <summary>
        /// Sélection du fichier d'anonymisation.
        /// </summary>
        private void selectFichierAno_Click(object sender, EventArgs e)
        {
            // No FINESS is read from the anonymisation file. Its path is just stored.
            try
            {
                if (this.dlgOpen.ShowDialog() == DialogResult.OK)
                {
                    this.txtFileAno.Text = dlgOpen.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sélection du fichier HOSP-PMSI.
        /// </summary>
        private void selectFichierHospPmsi_Click(object sender, EventArgs e)
        {
            // Same as above for the HOSP-PMSI file. The run can create this file if it is missing.
            try
            {
                if (this.dlgOpen.ShowDialog() == DialogResult.OK)
                {
                    this.txtFileHospPmsi.Text = dlgOpen.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Ouverture d'un rapport généré dans le dossier de travail.
        /// </summary>
        private void OuvrirRapport(string fichier)
        {
            // Reports are looked up under the monitoring folder of the working root. On Unix the
            // quoted path is opened with xdg-open, otherwise through the shell association. A
            // missing file produces the "not generated" message instead of an error.
            if (File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierMonitorage] + fichier))
            {
                string rapport = _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierMonitorage] + fichier;
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + rapport + "\""); else Process.Start(rapport);
                return;
            }
            MessageBox.Show(Message.RAPPORT_NON_GENERER, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Procedure statique pour le chargement de la liste des années dispo.
        /// </summary>
        private void InitCombo_Annee()
        {
            try
            {
                // Values come from the ANNEE_DISPO group of the embedded parameter resource and
                // are added in order. Their order decides the fallback to index 0 in
                // `RetrieveParams`.
                UtileConfig cfg = new UtileConfig(Quatevia.PIVOINE.Properties.Resources.Parametre);
                string[] aGroupeValeur = cfg.GetGroupeValeur(Parametre.ANNEE_DISPO);
                foreach (string item in aGroupeValeur)
                {
                    this.cmbAnnee.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "InitCombo_Annee");
            }
        }

        /// <summary>
        /// Procedure statique pour le chargement de la liste des trimestres dispo.
        /// </summary>
        private void InitCombo_Trimestre()
        {
            try
            {
                // Values come from the LISTE_TRIMESTRE group. `RetrieveParams` maps a saved period
                // of 1–4 to index 0–3 and "3014" to index 4, so this list needs at least five
                // entries for those values.
                UtileConfig cfg = new UtileConfig(Quatevia.PIVOINE.Properties.Resources.Parametre);
                string[] aGroupeValeur = cfg.GetGroupeValeur(Parametre.LISTE_TRIMESTRE);
                foreach (string item in aGroupeValeur)
                {
                    this.cmbPeriode.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "InitCombo_Trimestre");
            }
        }

        /// <summary>
        ///  Procedure qui va recopier les fichiers des repertoires statiques
        ///  vers le repertoires complet de travail avec le chemin.
        /// </summary>
        private void ControleRepertoire()
        {
            try
            {
                // Creates the working root and each configured sub-folder if it is missing.
                // Existing folders and their contents are kept.
                if (!Directory.Exists(_RepTrav))
                {
                    Directory.CreateDirectory(_RepTrav);
                }

                if (!Directory.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre]))
                {
                    Directory.CreateDirectory(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre]);
                }

                if (!Directory.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierSauvegarde]))
                {
                    Directory.CreateDirectory(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierSauvegarde]);
                }

                if (!Directory.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA0]))
                {
                    Directory.CreateDirectory(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA0]);
                }
                if (!Directory.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA1]))
                {
                    Directory.CreateDirectory(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA1]);
                }
                if (!Directory.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA2]))
                {
                    Directory.CreateDirectory(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA2]);
                }
                if (!Directory.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA3]))
                {
                    Directory.CreateDirectory(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA3]);
                }
                if (!Directory.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive]))
                {
                    Directory.CreateDirectory(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive]);
                }
                if (!Directory.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierEnvoi]))
                {
                    Directory.CreateDirectory(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierEnvoi]);
                }
                if (!Directory.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierMonitorage]))
                {
                    Directory.CreateDirectory(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierMonitorage]);
                }

                // Every file in the DB folder beside the program is copied into the parameter
                // folder. An existing copy is deleted first, so the installed version replaces it
                // on each start.
                if (Directory.Exists(_RepProgramme + @"/../DB"))
                {
                    FileInfo f;
                    foreach (string file in Directory.GetFiles(_RepProgramme + @"/../DB"))
                    {
                        f = new FileInfo(file);
                        if (!File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name))
                            File.Copy(f.FullName, _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name, true);
                        else
                        {
                            File.Delete(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name);
                            File.Copy(f.FullName, _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name, true);
                        }
                    }
                }
                // Same refresh for the REF folder beside the program.
                if (Directory.Exists(_RepProgramme + @"/../REF"))
                {
                    FileInfo f;
                    foreach (string file in Directory.GetFiles(_RepProgramme + @"/../REF"))
                    {
                        f = new FileInfo(file);
                        if (!File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name))
                            File.Copy(f.FullName, _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name, true);
                        else
                        {
                            File.Delete(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name);
                            File.Copy(f.FullName, _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name, true);
                        }
                    }
                }
                // Same refresh for the GRP folder beside the program.
                if (Directory.Exists(_RepProgramme + @"/../GRP"))
                {
                    FileInfo f;
                    foreach (string file in Directory.GetFiles(_RepProgramme + @"/../GRP"))
                    {
                        f = new FileInfo(file);
                        if (!File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name))
                            File.Copy(f.FullName, _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name, true);
                        else
                        {
                            File.Delete(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name);
                            File.Copy(f.FullName, _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + f.Name, true);
                        }
                    }
                }

                // The archive folder is emptied recursively and recreated, then filled from the
                // CTL folder. The delete cannot fail for a missing folder, because the folder was
                // created above.
                Directory.Delete(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive], true);
                if (!Directory.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive]))
                {
                    Directory.CreateDirectory(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive]);
                }
                if (Directory.Exists(_RepProgramme + @"/../CTL"))
                {
                    FileInfo f;
                    foreach (string file in Directory.GetFiles(_RepProgramme + @"/../CTL"))
                    {
                        f = new FileInfo(file);
                        if (!File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive] + f.Name))
                            File.Copy(f.FullName, _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive] + f.Name, true);
                        else
                        {
                            File.Delete(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive] + f.Name);
                            File.Copy(f.FullName, _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive] + f.Name, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "ControleRepertoire");
            }
        }

        /// <summary>
        /// Procedure qui va lire les paramètres saisis
        /// </summary>
        private void RetrieveParams()
        {
            try
            {
                // Maps the saved period to a list index: empty gives -1 (no selection), "3014"
                // gives 4, and any other value is converted to a number minus one, so "2" gives 1.
                // A non-numeric value throws and is wrapped below.
                string sTrimestre = Utils.LireTRIMESTRE();

                if ((string.IsNullOrEmpty(sTrimestre)))
                {
                    cmbPeriode.SelectedIndex = -1;
                }
                else if ((sTrimestre == "3014"))
                {
                    cmbPeriode.SelectedIndex = 4;
                }
                else
                {
                    cmbPeriode.SelectedIndex = (Convert.ToInt32(sTrimestre) - 1);
                }

                // Looks for the saved year by exact string match in the list. For example, with
                // the list ["2011","2012"], "2012" gives index 1, a year not in the list falls
                // back to index 0, and an empty value gives -1.
                string sAnnee = Utils.LireANNEE();

                if ((string.IsNullOrEmpty(sAnnee)))
                {
                    cmbAnnee.SelectedIndex = -1;
                }
                else
                {
                    int idx = 0;
                    while (idx < cmbAnnee.Items.Count && string.Compare(sAnnee, cmbAnnee.Items[idx].ToString()) != 0)
                    {
                        idx++;
                    }
                    if (idx < cmbAnnee.Items.Count)
                    {
                        cmbAnnee.SelectedIndex = idx;
                    }
                    else
                    {
                        cmbAnnee.SelectedIndex = 0;
                    }
                }

                // Checks the radio matching the saved status code. Any other code leaves both
                // radios as the designer set them.
                int statut = Utils.LireStatut();
                if (statut.ToString() == Parametre.STATUT_DGF)
                {
                    this.rbDGF.Checked = true;
                    this.rbOQN.Checked = false;
                }
                else if (statut.ToString() == Parametre.STATUT_OQN)
                {
                    this.rbDGF.Checked = false;
                    this.rbOQN.Checked = true;
                }

                // Resets the saved FINESS, so the title shows no number until a file is selected
                // again.
                Utils.RAZ_FINESS();

                AfficheLot();
                // Writes the parameters back as just read. For example, a saved "3014" becomes
                // index 4 and is saved as 5, an empty period is saved as 0, and a missing year is
                // saved as 0.
                Utils.SaveParams(this.cmbPeriode.SelectedIndex + 1, Convert.ToInt32(this.cmbAnnee.SelectedItem), statut);
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "RetrieveParams");
            }
        }

        private void AfficheLot()
        {

            // Puts the product name and version in the window title, followed by the saved FINESS
            // when it is not blank. A blank value leaves the FINESS text box unchanged.
            string sLot = Utils.LireFINESS();
            if ((sLot.Trim() == "") || (sLot == null))
            {
                this.Text = Application.ProductName + " - Version " + Application.ProductVersion;
                return;
            }

            this.Text = Application.ProductName + " - Version " + Application.ProductVersion + " - " + sLot;
            this.txtFINESS.Text = sLot;
        }

        private void ConversionFINESS(string FichierAnalyse)
        {
            System.IO.StreamReader StrIn = null;
            try
            {
                // Uses the system default encoding to read the header line of the selected file.
                StrIn = new StreamReader(FichierAnalyse, System.Text.Encoding.Default);
                string Lot;
                string FINESSpmsi;
                string FINESSgf;
                string ligne;
                ligne = StrIn.ReadLine();
                // The first line holds two 9-character fields: characters 0–8 are the PMSI FINESS
                // and 9–17 the GF FINESS. For example, "123456789987654321…" gives "123456789" and
                // "987654321". A line shorter than 18 characters, or an empty file, throws here.
                FINESSpmsi = ligne.Substring(0, 9);
                FINESSgf = ligne.Substring(9, 9);

                // The funding status at the moment of selection decides which number is kept: PMSI
                // for DGF, GF otherwise. Changing the status afterwards does not read the file
                // again.
                if (this.rbDGF.Checked)
                    Lot = FINESSpmsi;
                else
                    Lot = FINESSgf;
                // The kept number must be exactly nine digits. Otherwise the error message shows
                // the value and the file path.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Lot, @"^\d{9}$"))
                {
                    throw (new Exception(string.Format(Message.FORMAT_FINESS_INCORRECT, Lot) + Environment.NewLine + FichierAnalyse));
                }
                else
                {
                    // Saves the kept number and both raw fields, then refreshes the title and the
                    // FINESS box.
                    Utils.SaveFINESS(Lot, FINESSpmsi, FINESSgf);
                    AfficheLot();
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.DETERMINATION_FINESS_IMP);
            }
            finally
            {
                // Closes the reader on success and on failure. It stays null when opening the file
                // itself failed.
                if (StrIn != null)
                    StrIn.Close();
            }
        }

        /// <summary>
        /// Procedure nettoyage du dossier de travail pour ne conserver qu'un jeu par periode.
        /// </summary>
        private void NettoyerDossierTravail()
        {
            // Empties the save and send folders, points the logging manager at the working root
            // and reconfigures it, then empties the monitoring folder and deletes its log file.
            // File.Delete does not throw if that file is already gone.
            try
            {
                // Suppression des anciens fichiers
                ViderRepertoire(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierSauvegarde]);
                ViderRepertoire(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierEnvoi]);
                PivoineManager.RepTrav = _RepTrav;
                PivoineManager.ReConfigure();
                ViderRepertoire(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierMonitorage]);
                File.Delete(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierMonitorage] + ConfigurationSettings.AppSettings[KeyDefaultParam.FichierLog]);
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Sauvegarde");
            }
        }
			    /// <summary>
        /// Suppression des fichiers du repertoire indiqué.
        /// </summary>
        private void ViderRepertoire(string folder)
        {
            // Deletes only the files directly in the folder. Sub-folders stay. The file list is
            // read outside the try, so a missing folder throws an unwrapped exception.
            DirectoryInfo di = new DirectoryInfo(folder);
            FileInfo[] files = di.GetFiles();
            try
            {
                for (int i = 0; i < files.Length; i++)
                {
                    files[i].Delete();
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "ControleRepertoire");
            }
        }

        /// <summary>
        /// Saves the parameters taken from the form: the status code (DGF unless OQN is checked),
        /// the period number computed from the list index, and the selected year. The title is then
        /// refreshed.
        /// </summary>
        private void Renommer()
        {
            int statut;
            int noTrimestre = 0;

            try
            {
                statut = Convert.ToInt32(Parametre.STATUT_DGF);
                if (this.rbOQN.Checked)
                    statut = Convert.ToInt32(Parametre.STATUT_OQN);
                // The period number comes back through the out parameter and starts at 0 if the
                // call sets nothing.
                Utils.CalcNoTrimestre(out noTrimestre, this.cmbPeriode.SelectedIndex);

                Utils.SaveParams(noTrimestre, Convert.ToInt32(cmbAnnee.SelectedItem), statut);
                AfficheLot();
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Renommer");
            }
        }

        /// <summary>
        /// Renames four reference files in the parameter folder from their input names to their
        /// output names. Each move happens only if the input exists. File.Move throws if the output
        /// name already exists, so a leftover output from an earlier run stops the moves that
        /// follow.
        /// </summary>
        private void RenommerReferentiels()
        {
            Utils.ReturnParams();

            if (File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.RepAncien]))
            {
                File.Move(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.RepAncien]
                             , _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.RepRefer]);
            }
            if (File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FileMDBCimIn]))
            {
                File.Move(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FileMDBCimIn]
                          , _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FileMDBCimOut]);
            }
            if (File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FileMDBCcamIn]))
            {
                File.Move(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FileMDBCcamIn]
                             , _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FileMDBCcamOut]);
            }
            if (File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FileGCHMGrp]))
            {
                File.Move(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FileGCHMGrp]
                             , _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierParametre] + ConfigurationSettings.AppSettings[KeyDefaultParam.FileGCHMGrpOut]);
            }
        }


        /// <summary>
        /// Builds the path list of the 25 program libraries and returns one signature over them, as
        /// computed by ControlIntegrite. The array is sized for exactly 25 entries, so adding a
        /// library means resizing it. Load and the archive step both call this method.
        /// </summary>
        private string VersionLib()
        {
            // Liste des bibliothèques dont on calcule la signature
            string[] EnsDesDll = new string[25];

            int cpt = 0;

            try
            {

                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll1;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll2;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll3;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll4;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll5;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll6;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll7;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll8;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll9;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll10;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll11;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll12;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll13;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll14;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll15;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll16;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll17;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll18;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll19;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll20;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll21;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll22;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll23;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll24;
                EnsDesDll[cpt++] = _RepProgramme + KeyDefaultParam.Dll25;

                return ControlIntegrite.CalculVersion(EnsDesDll);
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "VersionLib");
            }
        }

        /// <summary>
        /// Builds the transmission archive from the outputs of the run and sets `_ZipFileName`.
        /// Each output found is copied with the parameter prefix, the copies are signed, and the
        /// archive is built and checked.
        /// </summary>
        private void crea_zipArchivePop()
        {
            // Prefix derived from the saved parameters. It names the archive and every copied
            // file.
            string param = Utils.ReturnParams();
            string strNomFichier = "";
            string strNomFichier2 = "";
            // Sorties du traitement, relatives au dossier de sauvegarde : RPS anonymisé et son index, chaînage ; RPA anonymisé et résultats XML des contrôles (REPERTOIRE_VERSION)
            string[] dedans = new string[] { ".B3AP", KeyDefaultParam.FichierRPSA, "FichResultHospPMSI", ".." + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + KeyDefaultParam.FichierRPA, ".." + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLS_FICHIER_RESULT_XML"], ".." + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLA_FICHIER_RESULT_XML"] };
            string dStatut;
            string dTypeArchive;

            // Assigned before the try, so the path is set even if building the archive fails
            // later.
            _ZipFileName = _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive] + param + KeyDefaultParam.DlfArchivePop;

            // The status code is DGF unless OQN is checked. The archive type is always "DGF".
            dStatut = KeyDefaultParam.DgfOut;
            dTypeArchive = "DGF";
            if (this.rbDGF.Checked)
                dStatut = KeyDefaultParam.DgfOut;
            else if (this.rbOQN.Checked)
                dStatut = KeyDefaultParam.OgdOut;

            try
            {
                // On supprime tous les fichiers du repertoire
                ViderRepertoire(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive]);

                ePOPArchive arc = new ePOPArchive();
                arc.Annee = Utils.LireANNEE();
                arc.Finess = Utils.LireFINESS();
                // The saved period number times three, for example "2" gives "6".
                arc.Periode = Convert.ToString(Convert.ToInt32(Utils.LireTRIMESTRE()) * 3);
                // param archive
                arc.ArchiveFilePath = _ZipFileName;			// Chemin complet du fichier qui sera généré
                arc.Statut = dStatut;							// code <MONO|OQN|OQS|DGF>
                arc.ApplicationCible = KeyDefaultParam.AppCibleRPS;				// code correspondant au tableau Tprog du PMSI
                arc.ChampPMSI = "00000000000";					// Si RPS ou RPA : A renseigner
                arc.TypeArchive = dTypeArchive;					// code <DA|DP|RA|RP>
                arc.ApplicationGeneratrice = Application.ProductName + " " + Application.ProductVersion;				// Identification applicative du generateur
                arc.SignatureApplicationGeneratrice = VersionLib();	// Signature de la DLL generatrice
                arc.NbPartiesArchive = "1";
                arc.NumeroArchive = "1";
                arc.DatafileName = "";

                ArrayList fichiersAjoutes = new ArrayList(dedans.Length);
                // Each candidate is looked for under the save folder. The entries that start with
                // ".." plus the version folder point outside it.
                foreach (string s in dedans)
                {
                    strNomFichier2 = "";
                    FileInfo fi = new FileInfo(s);
                    strNomFichier = _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierSauvegarde] + s;
                    if (File.Exists(strNomFichier))
                    {
                        // A ".txt" file is copied as prefix + "zip". Any other file is copied as
                        // prefix + "_" + name, so ".B3AP" with prefix PREF becomes "PREF_.B3AP".
                        if (fi.Extension == ".txt")
                        {
                            strNomFichier2 = "zip";
                        }
                        else
                        {
                            strNomFichier2 = "_" + fi.Name;
                        }
                        strNomFichier2 = _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierSauvegarde] + param + strNomFichier2;
                        File.Copy(strNomFichier, strNomFichier2, true);
                        fichiersAjoutes.Add(strNomFichier2);
                        //Permet d=ajouter un fichier dans une archive
                        arc.ajoutFichier(strNomFichier2);
                    }
                }

                // calcul checksum archive
                fichiersAjoutes.TrimToSize();
                // Copies the list of added files into an array, because the signature call needs
                // one. The archive ID is the signature over exactly the copies added to the
                // archive.
                string[] fichiersAChecksummer = new string[fichiersAjoutes.Count];
                int j = 0;
                foreach (string str in fichiersAjoutes)
                {
                    fichiersAChecksummer[j] = str;
                    j++;
                }
                fichiersAjoutes.Clear();
                arc.ArchiveID = ControlIntegrite.CalculVersion(fichiersAChecksummer);

                // Builds the archive in the send folder, checks it at `_ZipFileName`, then resets
                // the archive object.
                arc.RepertoireTemporaire = _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierEnvoi];
                arc.construitArchive();
                arc.verifieArchive(_ZipFileName);
                arc.razArchive();

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "crea_zipArchivePop");
            }
        }

        private void crea_zipOut_avec_params()
        {
            // Builds a backup of the run's inputs and outputs with OSauvegarde. The object is
            // disposed in the `finally` block, which also removes three intermediate files from
            // the ExpA2 folder.
            OSauvegarde sauv_inOutAR = new OSauvegarde();

            try
            {
                try
                {
                    string repSauvegarde = "";
                    string repTravail = "";
                    string zipFileName = string.Empty;

                    // Without a configured backup folder, backups go to the archive folder and the
                    // files are read from the save folder. Otherwise both paths come from the
                    // settings.
                    if (string.IsNullOrEmpty(Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde))
                    {
                        repSauvegarde = _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpArchive];
                        repTravail = _RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierSauvegarde];
                    }
                    else
                    {
                        repSauvegarde = Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde;
                        repTravail = Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireTravail;
                    }
                    // A path equal to the bare application-data root plus "/" falls back to the
                    // working root, or to its Sauvegarde sub-folder for backups.
                    if (repTravail == Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/")
                    {
                        repTravail = _RepTrav;
                    }
                    if (repSauvegarde == Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/")
                    {
                        repSauvegarde = _RepTrav + @"/Sauvegarde";
                    }
                    // Trailing "/" is added the same way as for the working root, because file
                    // names are appended directly.
                    if (repTravail.LastIndexOf("/") != (repTravail.Length - 1))
                    {
                        repTravail += "/";
                    }
                    if (repSauvegarde.LastIndexOf("/") != (repSauvegarde.Length - 1))
                    {
                        repSauvegarde += "/";
                    }

                    sauv_inOutAR.MajParam(repSauvegarde, Utils.ReturnParams());
                    string param = Utils.ReturnParams();

                    // on ajoute les fichiers IN
                    if (File.Exists(txtFileRPS.Text))
                    {
                        zipFileName = repTravail + param + "_RPS" + ConfigurationSettings.AppSettings[KeyDefaultParam.ExtZip];
                        if (File.Exists(zipFileName))
                            File.Delete(zipFileName);

                        File.Copy(txtFileRPS.Text, zipFileName);
                        sauv_inOutAR.AjoutZipIn(zipFileName);
                    }
                    if (File.Exists(txtFileRPA.Text))
                    {
                        zipFileName = repTravail + param + "_RPA" + ConfigurationSettings.AppSettings[KeyDefaultParam.ExtZip];
                        if (File.Exists(zipFileName))
                            File.Delete(zipFileName);

                        File.Copy(txtFileRPA.Text, zipFileName);
                        sauv_inOutAR.AjoutZipIn(zipFileName);
                    }
                    if (File.Exists(txtFileAno.Text))
                    {
                        zipFileName = repTravail + param + "_ANO" + ConfigurationSettings.AppSettings[KeyDefaultParam.ExtZip];
                        if (File.Exists(zipFileName))
                            File.Delete(zipFileName);

                        File.Copy(txtFileAno.Text, zipFileName);
                        sauv_inOutAR.AjoutZipIn(zipFileName);
                    }
                    if (File.Exists(txtFileHospPmsi.Text))
                    {
                        zipFileName = repTravail + param + "_HOSP_PMSI" + ConfigurationSettings.AppSettings[KeyDefaultParam.ExtZip];
                        if (File.Exists(zipFileName))
                            File.Delete(zipFileName);

                        File.Copy(txtFileHospPmsi.Text, zipFileName);
                        sauv_inOutAR.AjoutZipIn(zipFileName);
                    }

                    // anonymisation
                    if (File.Exists(repTravail + KeyDefaultParam.FichierAnoXml))
                    {
                        sauv_inOutAR.AjoutZipIn(repTravail + KeyDefaultParam.FichierAnoXml);
                    }

                    // Fichiers de consommations et at-fet
                    if (File.Exists(repTravail + KeyDefaultParam.FichierRPSA))
                    {
                        sauv_inOutAR.AjoutZipIn(repTravail + KeyDefaultParam.FichierRPSA);
                    }

                    if (File.Exists(repTravail + KeyDefaultParam.FichierRPA))
                    {
                        sauv_inOutAR.AjoutZipIn(repTravail + KeyDefaultParam.FichierRPA);
                    }

                    // on ajoute les fichiers out
                    foreach (string s in Directory.GetFiles(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierSauvegarde]))
                    {
                        if (!s.EndsWith(ConfigurationSettings.AppSettings[KeyDefaultParam.CSV]))
                            sauv_inOutAR.AjoutZipOut(s, false);
                    }

                    foreach (string s in Directory.GetFiles(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierSauvegarde]))
                    {
                        sauv_inOutAR.AjoutZipOut(s, true);
                    }

                    // The anonymised RPS is also added as an output with true.
                    if (File.Exists(repTravail + KeyDefaultParam.FichierRPSA))
                    {
                        sauv_inOutAR.AjoutZipOut(repTravail + KeyDefaultParam.FichierRPSA, true);
                    }

                    // Writes the backup from all the entries added above.
                    sauv_inOutAR.CreaSauvegarde();
                }
                catch (Exception ex)
                {
                    throw new PivoineException(ex.Message, ex, "crea_zipOut_avec_params");
                }
            }
            finally
            {
                // Runs even when the backup fails, so the three intermediate files never remain in
                // the ExpA2 folder.
                sauv_inOutAR.Dispose();

                if (File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA2] + KeyDefaultParam.FichierAnoXml))
                {
                    File.Delete(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA2] + KeyDefaultParam.FichierAnoXml);
                }
                if (File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA2] + KeyDefaultParam.FichierRPSA))
                {
                    File.Delete(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA2] + KeyDefaultParam.FichierRPSA);
                }
                if (File.Exists(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA2] + KeyDefaultParam.FichierRPA))
                {
                    File.Delete(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierExpA2] + KeyDefaultParam.FichierRPA);
                }
            }
        }

        /// <summary>
        /// Deletes every file in the save folder whose extension differs from the CSV setting.
        /// FileInfo.Extension includes the leading dot, so the setting must include it too for CSV
        /// files to be kept.
        /// </summary>
        private void netoie_REP_INTxt()
        {
            foreach (string s in Directory.GetFiles(_RepTrav + ConfigurationSettings.AppSettings[KeyDefaultParam.DossierSauvegarde]))
            {
                FileInfo fi = new FileInfo(s);
                if (fi.Extension != ConfigurationSettings.AppSettings[KeyDefaultParam.CSV])
                {
                    File.Delete(s);
                }
            }
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Every event handler is attached here, so a new handler does
        /// nothing until its += line is added. The FINESS box is disabled and limited to 9
        /// characters, so it only displays the number read from a file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPivoine));
            this.grpbxGestionnaire = new System.Windows.Forms.GroupBox();
            this.rbOQN = new System.Windows.Forms.RadioButton();
            this.rbDGF = new System.Windows.Forms.RadioButton();
            this.grpbxPeriode = new System.Windows.Forms.GroupBox();
            this.cmbAnnee = new System.Windows.Forms.ComboBox();
            this.cmbPeriode = new System.Windows.Forms.ComboBox();
            this.gbParamRPS = new System.Windows.Forms.GroupBox();
            this.btnSelectFichierRPS = new System.Windows.Forms.Button();
            this.txtFileRPS = new System.Windows.Forms.TextBox();
            this.lbFichierRPS = new System.Windows.Forms.Label();
            this.gbParamRPA = new System.Windows.Forms.GroupBox();
            this.btnSelectFichierRPA = new System.Windows.Forms.Button();
            this.txtFileRPA = new System.Windows.Forms.TextBox();
            this.lbFichierRPA = new System.Windows.Forms.Label();
            this.gbParamAno = new System.Windows.Forms.GroupBox();
            this.btnSelectFichierHospPmsi = new System.Windows.Forms.Button();
            this.txtFileHospPmsi = new System.Windows.Forms.TextBox();
            this.lbFichierHospPmsi = new System.Windows.Forms.Label();
            this.btnSelectFichierAno = new System.Windows.Forms.Button();
            this.txtFileAno = new System.Windows.Forms.TextBox();
            this.lbFichierAno = new System.Windows.Forms.Label();
            this.btnLancer = new System.Windows.Forms.Button();
            this.btnExporter = new System.Windows.Forms.Button();
            this.btnTransmettre = new System.Windows.Forms.Button();
            this.btnQuitter = new System.Windows.Forms.Button();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.mnuPrincipal = new System.Windows.Forms.MenuStrip();
            this.mnuFichier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPS_Rapports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPS_Rapport1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPS_Rapport2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPS_Rapport3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRPS_Controles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPS_Controle1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPS_Controle2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPS_Chainage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPS_Chainage1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPS_Chainage2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRENSA = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRPA_Rapports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPA_Rapport1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPA_Rapport2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPA_Controles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPA_Controle1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPA_Controle2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPA_RASL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPS_ANO = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutils = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.plusDaide = new System.Windows.Forms.ToolStripMenuItem();
            this.informationsSurLappliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBaseDonnees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAfficherLogo = new System.Windows.Forms.ToolStripMenuItem();
            this.folderExport = new System.Windows.Forms.FolderBrowserDialog();
            this.lbFINESS = new System.Windows.Forms.Label();
            this.txtFINESS = new System.Windows.Forms.TextBox();
            this.pbFrance = new System.Windows.Forms.PictureBox();
            this.btnMasquer = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpbxGestionnaire.SuspendLayout();
            this.grpbxPeriode.SuspendLayout();
            this.gbParamRPS.SuspendLayout();
            this.gbParamRPA.SuspendLayout();
            this.gbParamAno.SuspendLayout();
            this.mnuPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFrance)).BeginInit();
            this.SuspendLayout();
            // 
            // grpbxGestionnaire
            // 
            this.grpbxGestionnaire.Controls.Add(this.rbOQN);
            this.grpbxGestionnaire.Controls.Add(this.rbDGF);
            this.grpbxGestionnaire.Location = new System.Drawing.Point(12, 66);
            this.grpbxGestionnaire.Name = "grpbxGestionnaire";
            this.grpbxGestionnaire.Size = new System.Drawing.Size(200, 100);
            this.grpbxGestionnaire.TabIndex = 0;
            this.grpbxGestionnaire.TabStop = false;
            this.grpbxGestionnaire.Text = "Statut";
            this.toolTip1.SetToolTip(this.grpbxGestionnaire, "Statut de financement de l'établissement.");
            // 
            // rbOQN
            // 
            this.rbOQN.AutoSize = true;
            this.rbOQN.Location = new System.Drawing.Point(24, 65);
            this.rbOQN.Name = "rbOQN";
            this.rbOQN.Size = new System.Drawing.Size(63, 17);
            this.rbOQN.TabIndex = 1;
            this.rbOQN.TabStop = true;
            this.rbOQN.Text = "OQN";
            this.toolTip1.SetToolTip(this.rbOQN, "Etablissement sous OQN.");
            this.rbOQN.UseVisualStyleBackColor = true;
            // 
            // rbDGF
            // 
            this.rbDGF.AutoSize = true;
            this.rbDGF.Location = new System.Drawing.Point(24, 30);
            this.rbDGF.Name = "rbDGF";
            this.rbDGF.Size = new System.Drawing.Size(61, 17);
            this.rbDGF.TabIndex = 0;
            this.rbDGF.TabStop = true;
            this.rbDGF.Text = "DGF";
            this.toolTip1.SetToolTip(this.rbDGF, "Etablissement sous DGF.");
            this.rbDGF.UseVisualStyleBackColor = true;
            // 
            // grpbxPeriode
            // 
            this.grpbxPeriode.Controls.Add(this.cmbAnnee);
            this.grpbxPeriode.Controls.Add(this.cmbPeriode);
            this.grpbxPeriode.Location = new System.Drawing.Point(234, 65);
            this.grpbxPeriode.Name = "grpbxPeriode";
            this.grpbxPeriode.Size = new System.Drawing.Size(244, 100);
            this.grpbxPeriode.TabIndex = 1;
            this.grpbxPeriode.TabStop = false;
            this.grpbxPeriode.Text = "Période";
            this.toolTip1.SetToolTip(this.grpbxPeriode, resources.GetString("grpbxPeriode.ToolTip"));
            // 
            // cmbAnnee
            // 
            this.cmbAnnee.FormattingEnabled = true;
            this.cmbAnnee.Location = new System.Drawing.Point(159, 45);
            this.cmbAnnee.Name = "cmbAnnee";
            this.cmbAnnee.Size = new System.Drawing.Size(79, 21);
            this.cmbAnnee.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmbAnnee, "Année des données.");
            // 
            // cmbPeriode
            // 
            this.cmbPeriode.FormattingEnabled = true;
            this.cmbPeriode.Location = new System.Drawing.Point(6, 45);
            this.cmbPeriode.Name = "cmbPeriode";
            this.cmbPeriode.Size = new System.Drawing.Size(147, 21);
            this.cmbPeriode.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmbPeriode, "Période des données.");
            // 
            // gbParamRPS
            // 
            this.gbParamRPS.Controls.Add(this.btnSelectFichierRPS);
            this.gbParamRPS.Controls.Add(this.txtFileRPS);
            this.gbParamRPS.Controls.Add(this.lbFichierRPS);
            this.gbParamRPS.Location = new System.Drawing.Point(12, 172);
            this.gbParamRPS.Name = "gbParamRPS";
            this.gbParamRPS.Size = new System.Drawing.Size(839, 100);
            this.gbParamRPS.TabIndex = 2;
            this.gbParamRPS.TabStop = false;
            this.gbParamRPS.Text = "RPS";
            // 
            // btnSelectFichierRPS
            // 
            this.btnSelectFichierRPS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectFichierRPS.Image = Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnSelectFichierRPS.Location = new System.Drawing.Point(802, 31);
            this.btnSelectFichierRPS.Name = "btnSelectFichierRPS";
            this.btnSelectFichierRPS.Size = new System.Drawing.Size(31, 34);
            this.btnSelectFichierRPS.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnSelectFichierRPS, "Sélection du fichier RPS.");
            this.btnSelectFichierRPS.UseVisualStyleBackColor = true;
            this.btnSelectFichierRPS.Click += new System.EventHandler(this.selectFichierRPS_Click);
            // 
            // txtFileRPS
            // 
            this.txtFileRPS.Location = new System.Drawing.Point(98, 34);
            this.txtFileRPS.Name = "txtFileRPS";
            this.txtFileRPS.Size = new System.Drawing.Size(698, 20);
            this.txtFileRPS.TabIndex = 1;
            // 
            // lbFichierRPS
            // 
            this.lbFichierRPS.AutoSize = true;
            this.lbFichierRPS.Location = new System.Drawing.Point(7, 42);
            this.lbFichierRPS.Name = "lbFichierRPS";
            this.lbFichierRPS.Size = new System.Drawing.Size(78, 13);
            this.lbFichierRPS.TabIndex = 0;
            this.lbFichierRPS.Text = "Fichier RPS :";
            // 
            // gbParamRPA
            // 
            this.gbParamRPA.Controls.Add(this.btnSelectFichierRPA);
            this.gbParamRPA.Controls.Add(this.txtFileRPA);
            this.gbParamRPA.Controls.Add(this.lbFichierRPA);
            this.gbParamRPA.Location = new System.Drawing.Point(11, 278);
            this.gbParamRPA.Name = "gbParamRPA";
            this.gbParamRPA.Size = new System.Drawing.Size(840, 100);
            this.gbParamRPA.TabIndex = 3;
            this.gbParamRPA.TabStop = false;
            this.gbParamRPA.Text = "RPA";
            // 
            // btnSelectFichierRPA
            // 
            this.btnSelectFichierRPA.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectFichierRPA.Image = Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnSelectFichierRPA.Location = new System.Drawing.Point(803, 36);
            this.btnSelectFichierRPA.Name = "btnSelectFichierRPA";
            this.btnSelectFichierRPA.Size = new System.Drawing.Size(31, 34);
            this.btnSelectFichierRPA.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnSelectFichierRPA, "Sélection du fichier RPA.");
            this.btnSelectFichierRPA.UseVisualStyleBackColor = true;
            this.btnSelectFichierRPA.Click += new System.EventHandler(this.selectFichierRPA_Click);
            // 
            // txtFileRPA
            // 
            this.txtFileRPA.Location = new System.Drawing.Point(99, 44);
            this.txtFileRPA.Name = "txtFileRPA";
            this.txtFileRPA.Size = new System.Drawing.Size(698, 20);
            this.txtFileRPA.TabIndex = 3;
            // 
            // lbFichierRPA
            // 
            this.lbFichierRPA.AutoSize = true;
            this.lbFichierRPA.Location = new System.Drawing.Point(6, 47);
            this.lbFichierRPA.Name = "lbFichierRPA";
            this.lbFichierRPA.Size = new System.Drawing.Size(78, 13);
            this.lbFichierRPA.TabIndex = 1;
            this.lbFichierRPA.Text = "Fichier RPA :";
            // 
            // gbParamAno
            // 
            this.gbParamAno.Controls.Add(this.btnSelectFichierHospPmsi);
            this.gbParamAno.Controls.Add(this.txtFileHospPmsi);
            this.gbParamAno.Controls.Add(this.lbFichierHospPmsi);
            this.gbParamAno.Controls.Add(this.btnSelectFichierAno);
            this.gbParamAno.Controls.Add(this.txtFileAno);
            this.gbParamAno.Controls.Add(this.lbFichierAno);
            this.gbParamAno.Location = new System.Drawing.Point(12, 384);
            this.gbParamAno.Name = "gbParamAno";
            this.gbParamAno.Size = new System.Drawing.Size(839, 143);
            this.gbParamAno.TabIndex = 3;
            this.gbParamAno.TabStop = false;
            this.gbParamAno.Text = "Anonymisation";
            // 
            // btnSelectFichierHospPmsi
            // 
            this.btnSelectFichierHospPmsi.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectFichierHospPmsi.Image = Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnSelectFichierHospPmsi.Location = new System.Drawing.Point(802, 82);
            this.btnSelectFichierHospPmsi.Name = "btnSelectFichierHospPmsi";
            this.btnSelectFichierHospPmsi.Size = new System.Drawing.Size(31, 34);
            this.btnSelectFichierHospPmsi.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnSelectFichierHospPmsi, "Sélection du fichier HOSP-PMSI.");
            this.btnSelectFichierHospPmsi.UseVisualStyleBackColor = true;
            this.btnSelectFichierHospPmsi.Click += new System.EventHandler(this.selectFichierHospPmsi_Click);
            // 
            // txtFileHospPmsi
            // 
            this.txtFileHospPmsi.Location = new System.Drawing.Point(110, 90);
            this.txtFileHospPmsi.Name = "txtFileHospPmsi";
            this.txtFileHospPmsi.Size = new System.Drawing.Size(686, 20);
            this.txtFileHospPmsi.TabIndex = 6;
            // 
            // lbFichierHospPmsi
            // 
            this.lbFichierHospPmsi.AutoSize = true;
            this.lbFichierHospPmsi.Location = new System.Drawing.Point(7, 93);
            this.lbFichierHospPmsi.Name = "lbFichierHospPmsi";
            this.lbFichierHospPmsi.Size = new System.Drawing.Size(100, 13);
            this.lbFichierHospPmsi.TabIndex = 5;
            this.lbFichierHospPmsi.Text = "Fichier HOSP-PMSI :";
            // 
            // btnSelectFichierAno
            // 
            this.btnSelectFichierAno.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectFichierAno.Image = Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.btnSelectFichierAno.Location = new System.Drawing.Point(802, 15);
            this.btnSelectFichierAno.Name = "btnSelectFichierAno";
            this.btnSelectFichierAno.Size = new System.Drawing.Size(31, 34);
            this.btnSelectFichierAno.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnSelectFichierAno, "Sélection du fichier d'anonymisation.");
            this.btnSelectFichierAno.UseVisualStyleBackColor = true;
            this.btnSelectFichierAno.Click += new System.EventHandler(this.selectFichierAno_Click);
            // 
            // txtFileAno
            // 
            this.txtFileAno.Location = new System.Drawing.Point(110, 23);
            this.txtFileAno.Name = "txtFileAno";
            this.txtFileAno.Size = new System.Drawing.Size(686, 20);
            this.txtFileAno.TabIndex = 4;
            // 
            // lbFichierAno
            // 
            this.lbFichierAno.AutoSize = true;
            this.lbFichierAno.Location = new System.Drawing.Point(7, 30);
            this.lbFichierAno.Name = "lbFichierAno";
            this.lbFichierAno.Size = new System.Drawing.Size(97, 13);
            this.lbFichierAno.TabIndex = 4;
            this.lbFichierAno.Text = "Fichier ANO :";
            // 
            // btnLancer
            // 
            this.btnLancer.Location = new System.Drawing.Point(11, 533);
            this.btnLancer.Name = "btnLancer";
            this.btnLancer.Size = new System.Drawing.Size(75, 23);
            this.btnLancer.TabIndex = 4;
            this.btnLancer.Text = "Lancer";
            this.toolTip1.SetToolTip(this.btnLancer, "Lancement du traitement des fichiers sélectionnés.");
            this.btnLancer.UseVisualStyleBackColor = true;
            this.btnLancer.Click += new System.EventHandler(this.btnLancer_Click);
            // 
            // btnExporter
            // 
            this.btnExporter.Location = new System.Drawing.Point(92, 533);
            this.btnExporter.Name = "btnExporter";
            this.btnExporter.Size = new System.Drawing.Size(75, 23);
            this.btnExporter.TabIndex = 5;
            this.btnExporter.Text = "Exporter";
            this.toolTip1.SetToolTip(this.btnExporter, resources.GetString("btnExporter.ToolTip"));
            this.btnExporter.UseVisualStyleBackColor = true;
            this.btnExporter.Click += new System.EventHandler(this.btnExporter_Click);
            // 
            // btnTransmettre
            // 
            this.btnTransmettre.Location = new System.Drawing.Point(173, 533);
            this.btnTransmettre.Name = "btnTransmettre";
            this.btnTransmettre.Size = new System.Drawing.Size(120, 23);
            this.btnTransmettre.TabIndex = 6;
            this.btnTransmettre.Text = "Transmettre";
            this.toolTip1.SetToolTip(this.btnTransmettre, resources.GetString("btnTransmettre.ToolTip"));
            this.btnTransmettre.UseVisualStyleBackColor = true;
            this.btnTransmettre.Click += new System.EventHandler(this.btnTransmettre_Click);
            // 
            // btnQuitter
            // 
            this.btnQuitter.Location = new System.Drawing.Point(776, 533);
            this.btnQuitter.Name = "btnQuitter";
            this.btnQuitter.Size = new System.Drawing.Size(75, 23);
            this.btnQuitter.TabIndex = 7;
            this.btnQuitter.Text = "Quitter";
            this.toolTip1.SetToolTip(this.btnQuitter, "Fermeture de l'application.");
            this.btnQuitter.UseVisualStyleBackColor = true;
            this.btnQuitter.Click += new System.EventHandler(this.btnQuitter_Click);
            // 
            // mnuPrincipal
            // 
            this.mnuPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFichier,
            this.mnuOutils,
            this.plusDaide});
            this.mnuPrincipal.Location = new System.Drawing.Point(0, 0);
            this.mnuPrincipal.Name = "mnuPrincipal";
            this.mnuPrincipal.Size = new System.Drawing.Size(864, 24);
            this.mnuPrincipal.TabIndex = 11;
            this.mnuPrincipal.Text = "mnuPrincipal";
            // 
            // mnuFichier
            // 
            this.mnuFichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRPS_Rapports,
            this.toolStripMenuItem2,
            this.mnuRPS_Controles,
            this.mnuRPS_Chainage,
            this.mnuRENSA,
            this.toolStripSeparator1,
            this.mnuRPA_Rapports,
            this.mnuRPA_Controles,
            this.mnuRPA_RASL,
            this.mnuRPS_ANO});
            this.mnuFichier.Name = "mnuFichier";
            this.mnuFichier.Size = new System.Drawing.Size(63, 20);
            this.mnuFichier.Text = "Fichier";
            // 
            // mnuRPS_Rapports
            // 
            this.mnuRPS_Rapports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRPS_Rapport1,
            this.mnuRPS_Rapport2,
            this.mnuRPS_Rapport3});
            this.mnuRPS_Rapports.Name = "mnuRPS_Rapports";
            this.mnuRPS_Rapports.Size = new System.Drawing.Size(231, 22);
            this.mnuRPS_Rapports.Text = "Rapports RPS";
            // 
            // mnuRPS_Rapport1
            // 
            this.mnuRPS_Rapport1.Name = "mnuRPS_Rapport1";
            this.mnuRPS_Rapport1.Size = new System.Drawing.Size(178, 22);
            this.mnuRPS_Rapport1.Text = "Rapport RPS 1";
            this.mnuRPS_Rapport1.Click += new System.EventHandler(this.mnuRPS_Rapport1_Click);
            // 
            // mnuRPS_Rapport2
            // 
            this.mnuRPS_Rapport2.Name = "mnuRPS_Rapport2";
            this.mnuRPS_Rapport2.Size = new System.Drawing.Size(178, 22);
            this.mnuRPS_Rapport2.Text = "Rapport RPS 2";
            this.mnuRPS_Rapport2.Click += new System.EventHandler(this.mnuRPS_Rapport2_Click);
            // 
            // mnuRPS_Rapport3
            // 
            this.mnuRPS_Rapport3.Name = "mnuRPS_Rapport3";
            this.mnuRPS_Rapport3.Size = new System.Drawing.Size(178, 22);
            this.mnuRPS_Rapport3.Text = "Rapport RPS 3";
            this.mnuRPS_Rapport3.Click += new System.EventHandler(this.mnuRPS_Rapport3_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(228, 6);
            // 
            // mnuRPS_Controles
            // 
            this.mnuRPS_Controles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRPS_Controle1,
            this.mnuRPS_Controle2});
            this.mnuRPS_Controles.Name = "mnuRPS_Controles";
            this.mnuRPS_Controles.Size = new System.Drawing.Size(231, 22);
            this.mnuRPS_Controles.Text = "Contrôles RPS";
            // 
            // mnuRPS_Controle1
            // 
            this.mnuRPS_Controle1.Name = "mnuRPS_Controle1";
            this.mnuRPS_Controle1.Size = new System.Drawing.Size(256, 22);
            this.mnuRPS_Controle1.Text = "Contrôle RPS 1";
            this.mnuRPS_Controle1.Click += new System.EventHandler(this.mnuRPS_Controle1_Click);
            // 
            // mnuRPS_Controle2
            // 
            this.mnuRPS_Controle2.Name = "mnuRPS_Controle2";
            this.mnuRPS_Controle2.Size = new System.Drawing.Size(256, 22);
            this.mnuRPS_Controle2.Text = "Contrôle RPS 2";
            this.mnuRPS_Controle2.Click += new System.EventHandler(this.mnuRPS_Controle2_Click);
            // 
            // mnuRPS_Chainage
            // 
            this.mnuRPS_Chainage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRPS_Chainage1,
            this.mnuRPS_Chainage2});
            this.mnuRPS_Chainage.Name = "mnuRPS_Chainage";
            this.mnuRPS_Chainage.Size = new System.Drawing.Size(231, 22);
            this.mnuRPS_Chainage.Text = "Chaînage RPS";
            // 
            // mnuRPS_Chainage1
            // 
            this.mnuRPS_Chainage1.Name = "mnuRPS_Chainage1";
            this.mnuRPS_Chainage1.Size = new System.Drawing.Size(256, 22);
            this.mnuRPS_Chainage1.Text = "Chaînage RPS 1";
            this.mnuRPS_Chainage1.Click += new System.EventHandler(this.mnuRPS_Chainage1_Click);
            // 
            // mnuRPS_Chainage2
            // 
            this.mnuRPS_Chainage2.Name = "mnuRPS_Chainage2";
            this.mnuRPS_Chainage2.Size = new System.Drawing.Size(256, 22);
            this.mnuRPS_Chainage2.Text = "Chaînage RPS 2";
            this.mnuRPS_Chainage2.Click += new System.EventHandler(this.mnuRPS_Chainage2_Click);
            // 
            // mnuRENSA
            // 
            this.mnuRENSA.Name = "mnuRENSA";
            this.mnuRENSA.Size = new System.Drawing.Size(231, 22);
            this.mnuRENSA.Text = "Rapport CTLS";
            this.mnuRENSA.Click += new System.EventHandler(this.mnuRENSA_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(228, 6);
            // 
            // mnuRPA_Rapports
            // 
            this.mnuRPA_Rapports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRPA_Rapport1,
            this.mnuRPA_Rapport2});
            this.mnuRPA_Rapports.Name = "mnuRPA_Rapports";
            this.mnuRPA_Rapports.Size = new System.Drawing.Size(231, 22);
            this.mnuRPA_Rapports.Text = "Rapports RPA";
            // 
            // mnuRPA_Rapport1
            // 
            this.mnuRPA_Rapport1.Name = "mnuRPA_Rapport1";
            this.mnuRPA_Rapport1.Size = new System.Drawing.Size(256, 22);
            this.mnuRPA_Rapport1.Text = "Rapport RPA 1";
            this.mnuRPA_Rapport1.Click += new System.EventHandler(this.mnuRPA_Rapport1_Click);
            // 
            // mnuRPA_Rapport2
            // 
            this.mnuRPA_Rapport2.Name = "mnuRPA_Rapport2";
            this.mnuRPA_Rapport2.Size = new System.Drawing.Size(256, 22);
            this.mnuRPA_Rapport2.Text = "Rapport RPA 2";
            this.mnuRPA_Rapport2.Click += new System.EventHandler(this.mnuRPA_Rapport2_Click);
            // 
            // mnuRPA_Controles
            // 
            this.mnuRPA_Controles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRPA_Controle1,
            this.mnuRPA_Controle2});
            this.mnuRPA_Controles.Name = "mnuRPA_Controles";
            this.mnuRPA_Controles.Size = new System.Drawing.Size(231, 22);
            this.mnuRPA_Controles.Text = "Contrôles RPA";
            // 
            // mnuRPA_Controle1
            // 
            this.mnuRPA_Controle1.Name = "mnuRPA_Controle1";
            this.mnuRPA_Controle1.Size = new System.Drawing.Size(256, 22);
            this.mnuRPA_Controle1.Text = "Contrôle RPA 1";
            this.mnuRPA_Controle1.Click += new System.EventHandler(this.mnuRPA_Controle1_Click);
            // 
            // mnuRPA_Controle2
            // 
            this.mnuRPA_Controle2.Name = "mnuRPA_Controle2";
            this.mnuRPA_Controle2.Size = new System.Drawing.Size(256, 22);
            this.mnuRPA_Controle2.Text = "Contrôle RPA 2";
            this.mnuRPA_Controle2.Click += new System.EventHandler(this.mnuRPA_Controle2_Click);
            // 
            // mnuRPA_RASL
            // 
            this.mnuRPA_RASL.Name = "mnuRPA_RASL";
            this.mnuRPA_RASL.Size = new System.Drawing.Size(231, 22);
            this.mnuRPA_RASL.Text = "Rapport CTLA";
            this.mnuRPA_RASL.Click += new System.EventHandler(this.mnuRPA_RASL_Click);
            // 
            // mnuRPS_ANO
            // 
            this.mnuRPS_ANO.Name = "mnuRPS_ANO";
            this.mnuRPS_ANO.Size = new System.Drawing.Size(231, 22);
            this.mnuRPS_ANO.Text = "Rapport d'anonymisation";
            this.mnuRPS_ANO.Click += new System.EventHandler(this.mnuRPS_ANO_Click);
            // 
            // mnuOutils
            // 
            this.mnuOutils.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOptions});
            this.mnuOutils.Name = "mnuOutils";
            this.mnuOutils.Size = new System.Drawing.Size(81, 20);
            this.mnuOutils.Text = "Outils";
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new System.Drawing.Size(147, 22);
            this.mnuOptions.Text = "Options";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // plusDaide
            // 
            this.plusDaide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.informationsSurLappliToolStripMenuItem,
            this.mnuBaseDonnees,
            this.mnuAfficherLogo});
            this.plusDaide.Name = "plusDaide";
            this.plusDaide.Size = new System.Drawing.Size(24, 20);
            this.plusDaide.Text = "?";
            // 
            // informationsSurLappliToolStripMenuItem
            // 
            this.informationsSurLappliToolStripMenuItem.Name = "informationsSurLappliToolStripMenuItem";
            this.informationsSurLappliToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.informationsSurLappliToolStripMenuItem.Text = "A propos";
            this.informationsSurLappliToolStripMenuItem.Click += new System.EventHandler(this.informationsSurLappliToolStripMenuItem_Click);
            // 
            // mnuBaseDonnees
            // 
            this.mnuBaseDonnees.Name = "mnuBaseDonnees";
            this.mnuBaseDonnees.Size = new System.Drawing.Size(175, 22);
            this.mnuBaseDonnees.Text = "Base de données";
            this.mnuBaseDonnees.Click += new System.EventHandler(this.mnuBaseDonnees_Click);
            // 
            // mnuAfficherLogo
            // 
            this.mnuAfficherLogo.Name = "mnuAfficherLogo";
            this.mnuAfficherLogo.Size = new System.Drawing.Size(175, 22);
            this.mnuAfficherLogo.Text = "Afficher le logo";
            this.mnuAfficherLogo.Click += new System.EventHandler(this.mnuAfficherLogo_Click);
            // 
            // lbFINESS
            // 
            this.lbFINESS.AutoSize = true;
            this.lbFINESS.Location = new System.Drawing.Point(9, 36);
            this.lbFINESS.Name = "lbFINESS";
            this.lbFINESS.Size = new System.Drawing.Size(45, 13);
            this.lbFINESS.TabIndex = 12;
            this.lbFINESS.Text = "FINESS";
            // 
            // txtFINESS
            // 
            this.txtFINESS.Enabled = false;
            this.txtFINESS.Location = new System.Drawing.Point(60, 33);
            this.txtFINESS.MaxLength = 9;
            this.txtFINESS.Name = "txtFINESS";
            this.txtFINESS.Size = new System.Drawing.Size(107, 20);
            this.txtFINESS.TabIndex = 13;
            this.toolTip1.SetToolTip(this.txtFINESS, "Numéro FINESS lu dans le fichier sélectionné.");
            // 
            // pbFrance
            // 
            this.pbFrance.Image = ((System.Drawing.Image)(resources.GetObject("pbFrance.Image")));
            this.pbFrance.Location = new System.Drawing.Point(749, 46);
            this.pbFrance.Name = "pbFrance";
            this.pbFrance.Size = new System.Drawing.Size(102, 99);
            this.pbFrance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFrance.TabIndex = 14;
            this.pbFrance.TabStop = false;
            this.toolTip1.SetToolTip(this.pbFrance, "PIVOINE");
            // 
            // btnMasquer
            // 
            this.btnMasquer.Location = new System.Drawing.Point(749, 142);
            this.btnMasquer.Name = "btnMasquer";
            this.btnMasquer.Size = new System.Drawing.Size(102, 24);
            this.btnMasquer.TabIndex = 16;
            this.btnMasquer.Text = "Masquer";
            this.btnMasquer.UseVisualStyleBackColor = true;
            this.btnMasquer.Click += new System.EventHandler(this.btnMasquer_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 3000;
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 600;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // frmPivoine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(864, 591);
            this.Controls.Add(this.btnMasquer);
            this.Controls.Add(this.pbFrance);
            this.Controls.Add(this.txtFINESS);
            this.Controls.Add(this.lbFINESS);
            this.Controls.Add(this.mnuPrincipal);
            this.Controls.Add(this.btnQuitter);
            this.Controls.Add(this.btnTransmettre);
            this.Controls.Add(this.btnExporter);
            this.Controls.Add(this.btnLancer);
            this.Controls.Add(this.gbParamAno);
            this.Controls.Add(this.gbParamRPA);
            this.Controls.Add(this.gbParamRPS);
            this.Controls.Add(this.grpbxPeriode);
            this.Controls.Add(this.grpbxGestionnaire);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPivoine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PIVOINE";
            this.Load += new System.EventHandler(this.frmPivoine_Load);
            this.grpbxGestionnaire.ResumeLayout(false);
            this.grpbxGestionnaire.PerformLayout();
            this.grpbxPeriode.ResumeLayout(false);
            this.gbParamRPS.ResumeLayout(false);
            this.gbParamRPS.PerformLayout();
            this.gbParamRPA.ResumeLayout(false);
            this.gbParamRPA.PerformLayout();
            this.gbParamAno.ResumeLayout(false);
            this.gbParamAno.PerformLayout();
            this.mnuPrincipal.ResumeLayout(false);
            this.mnuPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFrance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
