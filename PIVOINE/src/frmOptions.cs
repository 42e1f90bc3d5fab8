/*
 * Options dialog that edits a working directory, a backup directory and the ePOP client
 * configuration, and exports or imports parameters. On load, the text boxes take the stored
 * settings and fall back to RepAncien when empty, while the ePOP control reads its configuration
 * from file onto the screen. The folder buttons accept a folder only if
 * ParamRepertoire.VerifAuthorisationRep approves it. OK saves both paths, copies from the old
 * working directory if it changed, writes the ePOP configuration back to file, then either exits
 * the application or only closes the form.
 */
using System;
using System.Windows.Forms;
using Quatevia.ePOP3;
using ParametrageRepertoire = Quatevia.Commun.ParametrageRepertoire;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Classe de gestion du formulaire des options
    /// </summary>
    public partial class frmOptions : Form
    {
        #region Propriete privee
        /// <summary>
        /// Working directory in use when the dialog opens: the fallback on load, and the reference
        /// that OK compares against to decide on copying and exiting.
        /// </summary>
        private String repAncien;
        /// <summary>
        /// Read only in frmOptions_Load; when true, the ePOP client tab is selected instead of the
        /// first tab.
        /// </summary>
        private Boolean afficherParamEPop;
        #endregion

        #region Propriete
        /// <summary>
        /// Parametrage du Repertorie tampon
        /// </summary>
        public String RepAncien
        {
            get { return repAncien; }
            set { repAncien = value; }
        }

        /// <summary>
        /// Fixer la visibilite de l'onglet parametrage EPOP Client
        /// </summary>
        public Boolean AfficheParamEPop
        {
            // Write-only, and read only during Load, so it must be set before the form is shown to
            // have any effect.
            set { afficherParamEPop = value; }
        }
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public frmOptions()
        {
            InitializeComponent();
        }

        #region Evenements
        ///<summary>
        /// Click sur le bouton exporter
        ///</summary>
        private void btExporter_Click(object sender, EventArgs e)
        {
            if (fbdSelectRep.ShowDialog() == DialogResult.OK)
            {
                // The export target is the chosen folder path concatenated with a fixed suffix;
                // cancelling the folder dialog skips the export and shows no message.
                if (ParametrageRepertoire.ParamRepertoire.ExporterParametre(Localization.StringTable.DecryptString(15422), fbdSelectRep.SelectedPath + Localization.StringTable.DecryptString(15440)) == true)
                {
                    MessageBox.Show(string.Format(Message.EXPORT_PARAM_OK, fbdSelectRep.SelectedPath + Localization.StringTable.DecryptString(15466)), Localization.StringTable.DecryptString(15492), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Message.EXPORT_PARAM_KO, Localization.StringTable.DecryptString(15518), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Click sur le bouton importer
        /// </summary>
        private void btImporter_Click(object sender, EventArgs e)
        {
            if (ofdBDDParam.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is imported to a target under the user's local application data
                // folder; the boolean result selects the success or error message.
                if (ParametrageRepertoire.ParamRepertoire.ImporterParametre(ofdBDDParam.FileName, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Localization.StringTable.DecryptString(15534)) == true)
                {
                    MessageBox.Show(Message.IMPORT_PARAM_OK, Localization.StringTable.DecryptString(15550), MessageBoxButtons.OK, MessageBoxIcon.Information);
                } 
                else
                {
                    MessageBox.Show(Message.IMPORT_PARAM_KO, Localization.StringTable.DecryptString(15576), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
           
        /// <summary>
        /// Chargement du formulaire
        /// </summary>
        private void frmOptions_Load(object sender, EventArgs e)
        {
            tbRepertoireSauvegarde.Text = ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde;
            tbRepertoireTravail.Text = ParametrageRepertoire.Properties.Settings.Default.RepertoireTravail;

            // A null or empty stored working directory falls back to RepAncien; for example, an
            // empty setting with RepAncien "D:\Work" shows "D:\Work".
            if (String.IsNullOrEmpty(tbRepertoireTravail.Text))
            {
                tbRepertoireTravail.Text = repAncien;
            }

            if (String.IsNullOrEmpty(tbRepertoireSauvegarde.Text))
            {
                // The default backup path is built from repAncien plus a fixed suffix, not from
                // the working directory text box, even if that box was just filled from a setting.
                tbRepertoireSauvegarde.Text = repAncien + Localization.StringTable.DecryptString(15592);
            }

            if (afficherParamEPop == true) 
            {
                // Index 1 is tpEPOPClient, the second page added to tcOptions in
                // InitializeComponent.
                tcOptions.SelectedTab = tcOptions.TabPages[1];
            }

            // A new configuration replaces the one set in InitializeComponent; the file must be
            // read before ConfigurationToScreen so the fields show the stored values.
            cicEPOPClient.Configuration = new EPOPClientConfiguration();
            cicEPOPClient.ConfigurationFromFile();
            cicEPOPClient.ConfigurationToScreen();

        }

        /// <summary>
        /// Click sur le bouton de change du repertoire de Sauvegarde
        /// </summary>
        private void btRepertoireSauvegarde_Click(object sender, EventArgs e)
        {
            try
            {
                if (fbdSelectRep.ShowDialog() == DialogResult.OK)
                {
                    // A refused folder throws, and the catch below shows the message; the text box
                    // keeps its previous value.
                    if (ParametrageRepertoire.ParamRepertoire.VerifAuthorisationRep(fbdSelectRep.SelectedPath) == true)
                    {
                        tbRepertoireSauvegarde.Text = fbdSelectRep.SelectedPath;
                    }
                    else
                    {
                        throw new Exception(Message.NOT_AUTHORISATION);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Localization.StringTable.DecryptString(15634), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Click sur le bouton de changer du repertoire de Travail
        /// </summary>
        private void btRepertoireTravail_Click(object sender, EventArgs e)
        {
            try
            {
                if (fbdSelectRep.ShowDialog() == DialogResult.OK)
                {
                    // Same check as for the backup folder; a refused folder leaves
                    // tbRepertoireTravail unchanged.
                    if (ParametrageRepertoire.ParamRepertoire.VerifAuthorisationRep(fbdSelectRep.SelectedPath) == true)
                    {
                        tbRepertoireTravail.Text = fbdSelectRep.SelectedPath;
                    } 
                    else
                    {
                        throw new Exception(Message.NOT_AUTHORISATION);
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, Localization.StringTable.DecryptString(15618), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Click sur le bouton ok
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                // Paths are saved first; if this throws, the copy and the ePOP save are skipped
                // and the catch shows the error.
                ParametrageRepertoire.ParamRepertoire.SaveParamRepertoire(tbRepertoireTravail.Text, tbRepertoireSauvegarde.Text); //Sauvegarde

                // String != is an ordinal, case-sensitive comparison, so "C:\Data" and "c:\data"
                // count as different and trigger the copy.
                if (repAncien != tbRepertoireTravail.Text)
                {
                    ParametrageRepertoire.ParamRepertoire.CopierVersRepertoire(repAncien, tbRepertoireTravail.Text);
                }

                Cursor = Cursors.Default;

                // Screen values must be read into the configuration before it is written,
                // otherwise the file would get the values loaded at open.
                cicEPOPClient.ConfigurationFromScreen();
                cicEPOPClient.ConfigurationToFile();

                // If either directory changed, the whole application exits after the message;
                // otherwise only this form closes.
                if ((ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde != tbRepertoireSauvegarde.Text) || (repAncien != tbRepertoireTravail.Text))
                {
                    MessageBox.Show(Message.PARAM_REP_OK, Localization.StringTable.DecryptString(15650), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Application.Exit();
                } 
                else
                {
                    MessageBox.Show(Message.PARAM_ENREGISTRER_OK, Localization.StringTable.DecryptString(15676), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
            }
            catch(Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, Localization.StringTable.DecryptString(15702), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Click sur le bouton annuler
        /// </summary>
        private void btAnnuler_Click(object sender, EventArgs e)
        {
            // Closes without calling any save, so edits in the text boxes and the ePOP control are
            // not written by this handler.
            Close();
        }
        #endregion
    }
}
