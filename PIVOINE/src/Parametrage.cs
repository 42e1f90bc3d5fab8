using System;
using System.Windows.Forms;
using Quatevia.Commun.ParametrageRepertoire;

namespace Quatevia.PIVOINE
{
    public partial class Parametrage : Form
    {
        /// <summary>
        /// Ancien repertoire sauvegarde nécessaire à la recopie des fichiers relatifs à la semaine
        /// </summary>
        private string rep_ancien = "";
        /// <summary>
        /// Constructeur
        /// </summary>
        public Parametrage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; set it before OK is clicked, since the copy decision compares against it.
        /// </summary>
        public string RepAncien
        {
            set
            {
                rep_ancien = value;
            }
        }

        // evenements

        /// <summary>
        /// Chargement de la form => chargement des valeurs par défaut
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Parametrage_Load(object o, EventArgs e)
        {
            this.textBoxBackup.Text = global::Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireSauvegarde;
            this.textBoxTravail.Text = global::Quatevia.Commun.ParametrageRepertoire.Properties.Settings.Default.RepertoireTravail;
        }

        /// <summary>
        /// Recherche du répertoire de travail
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Btn_repertoireTravail_Click(object o, EventArgs e)
        {
            try
            {
                if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Rejecting by throwing reuses the catch's error box; the text box keeps its
                    // previous value.
                    if (ParamRepertoire.VerifAuthorisationRep(this.folderBrowserDialog1.SelectedPath) == true)
                        this.textBoxTravail.Text = this.folderBrowserDialog1.SelectedPath;
                    else
                        throw new Exception(Message.NOT_AUTHORISATION);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recherche du répertoire de sauvegarde
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Btn_repertoiresauve_Click(object o, EventArgs e)
        {
            try
            {
                if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (ParamRepertoire.VerifAuthorisationRep(this.folderBrowserDialog1.SelectedPath) == true)
                        this.textBoxBackup.Text = this.folderBrowserDialog1.SelectedPath;
                    else
                        throw new Exception(Message.NOT_AUTHORISATION);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enregistrement des chemins
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Btn_ok_Click(object o, EventArgs e)
        {
            this.Cursor = Cursors.AppStarting;
            try
            {
                // Paths are saved before the copy, so if the copy throws, the new settings are
                // kept while the form stays open on the error.
                ParamRepertoire.SaveParamRepertoire(this.textBoxTravail.Text, this.textBoxBackup.Text);
                // Files are copied only when the working path differs from the one given through
                // RepAncien; the comparison is ordinal and case-sensitive, so a change of letter
                // case alone still triggers a copy.
                if (this.rep_ancien != this.textBoxTravail.Text) // Il faut recopier les fichiers vers le nouveau répertoire
                {
                    ParamRepertoire.CopierVersRepertoire(this.rep_ancien, this.textBoxTravail.Text);
                }
                MessageBox.Show(Message.PARAM_REP_OK, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Ends the whole application, not only this form.
                Application.Exit();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The reset inside the try is skipped when an exception is thrown, so it is
                // repeated here.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Erreur !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ferme la form
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Btn_annuler_Click(object o, EventArgs e)
        {
            // Closes without saving or copying anything.
            this.Close();
        }
    }
}
