/*
 * Builds and shows one of three HTML reports and exports tabular data as CSV. Callers set the
 * module, working directory, DataSet, table name and title through write-only properties before
 * showing the form, because the Load handler and the export read those fields. On load, the chosen
 * module selects an XSL stylesheet and a pair of configured file names. The result XML is
 * transformed into an HTML file under the working directory, and the embedded browser is pointed
 * at that file. Printing uses the browser's own print dialog, while CSV export works only from the
 * supplied DataSet.
 */
using System;
using System.Xml.Xsl;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Configuration;

namespace Quatevia.PIVOINE
{
    #region classe publique frmReportView

    /// <summary>
    /// Permet d'afficher les comptes-rendus html
    /// </summary>
    public partial class frmReportView : Form
    {
        #region enumérateur module

        /// <summary>
        /// sélection du module (switch pour cas spécifique)
        /// </summary>
        public enum Module { ControlStandard, Ctla, Anomalies };

        #endregion

       #region constructeur

        /// <summary>
        /// Constructeur de la classe par défaut
        /// </summary>
        public frmReportView()
        {
            InitializeComponent();
        }

        #endregion
 
        #region proprietes

        /// <summary>
        /// Assigne une valeur au module à afficher.
        /// </summary>
        public Module ModuleRapport
        {
            // If this is never set, the field keeps the enum's default value 0, so the Load
            // handler builds the ControlStandard report.
            set { this.module = value; }
        }

        /// <summary>
        /// Assigne une valeur au répertoire de travail.
        /// </summary>
        public string RepertoireTravail
        {
            // The value is concatenated directly with the REPERTOIRE_VERSION setting and then a
            // file name, with no separator inserted, so any separator must already be part of
            // these values. It must be an absolute path, or the Uri built in the Load handler
            // fails.
            set { this.repertoiretravail = value; }
        }

        /// <summary>
        /// Assigne une valeur au DataSetXml.
        /// </summary>
        public DataSet DataSetXml
        {
            // Read only by the CSV export; when it or the named table is missing, the export fails
            // and shows its error in a message box.
            set { this.Dataset_xml = value; }
        }

        /// <summary>
        /// Assigne une valeur au nom de la table du DataSetXml.
        /// </summary>
        public string NomDataTable
        {
            set { this.nomdatatable = value; }
        }

        /// <summary>
        /// Assigne une valeur au titre du rapport
        /// </summary>
        public string TitreReport
        {
            // Replaces the caption "Compte-rendu" that the designer sets.
            set { this.Text = value; }
        }

        #endregion

        #region evenements classe frmReportView

        /// <summary>
        /// Action sur le bouton d'impression de la page html
        /// </summary>
        /// <param name="o">Bouton d'impression</param>
        /// <param name="e">Evenement de clic</param>
        private void ToolStripButtonPrint_Click(object o, EventArgs e)
        {
            // Prints whatever page the browser currently holds, which is the report loaded in the
            // Load handler.
            this.webBrowser1.ShowPrintDialog();
        }

        /// <summary>
        /// Action sur le bouton de sauvegarde
        /// </summary>
        /// <param name="o">Menu d'export csv</param>
        /// <param name="e">Evenement de clic</param>
        private void Bouton_sauver_click(object o, EventArgs e)
        {
            // Variables locales
            StreamWriter output = null;
            try
            {
                // Clearing the name stops the dialog from proposing the file chosen in a previous
                // export.
                this.saveFileDialog1.FileName = "";
                this.saveFileDialog1.DefaultExt = "csv";
                this.saveFileDialog1.Filter = "export csv |*.csv";
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The StreamWriter(string) constructor creates or overwrites the chosen file.
                    output = new StreamWriter(this.saveFileDialog1.FileName);
                    try
                    {
                        foreach (DataRow line in this.Dataset_xml.Tables[this.nomdatatable].Rows)
                        {
                            object[] champult = new object[line.ItemArray.Length];
                            string ch = "";
                            for (int i = 0; i < line.ItemArray.Length; i++)
                            {
                                string valeur = Convert.ToString(line[i]);
                                // A value containing a semicolon, quote, CR or LF is wrapped in
                                // quotes with inner quotes doubled, so a"b;c is written as
                                // "a""b;c". Other values are written unchanged.
                                champult[i] = valeur.IndexOfAny(new char[] { ';', '"', '\r', '\n' }) >= 0 ? "\"" + valeur.Replace("\"", "\"\"") + "\"" : valeur;
                                // Builds the line template, so a three-column row gives
                                // "{0};{1};{2};" and every line ends with a semicolon. Because the
                                // values are passed as format arguments, braces inside data are
                                // not parsed as placeholders.
                                ch = ch + "{" + i.ToString() + "};";
                            }
                            output.WriteLine(string.Format(ch, champult));
                        }
                    }
                    catch (Exception Err)
                    {
                        throw Err;
                    }
                    finally
                    {
                        // Runs even when a row fails, so the file is closed and keeps the rows
                        // already written; the exception then reaches the outer catch.
                        output.Flush();
                        output.Close();
                    }
                    // Reached only after every row has been written without error.
                    MessageBox.Show(Message.EXPORT_CSV_OK, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "Error LogView", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Action au chargement de la form
        /// </summary>
        /// <param name="o">this</param>
        /// <param name="e">Charge</param>
        private void frmReportView_Load(object o, EventArgs e)
        {
            try
            {
                // The three branches differ only in the stylesheet name and in the settings keys
                // for the result XML and the report file.
                switch (this.module)
                {
                    case Module.ControlStandard:
                        // The previous report is deleted first, so a failing transform leaves no
                        // report from an earlier run at that path.
                        if (File.Exists(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLS_FICHIER_RAPPORT"]))
                            File.Delete(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLS_FICHIER_RAPPORT"]);
                        XslCompiledTransform xslt = new XslCompiledTransform();
                        // The stylesheet comes from the application's startup folder, not from the
                        // working directory.
                        xslt.Load(Application.StartupPath + @"/Ctls.xsl");
                        // Reads the result XML and writes the HTML report beside it in the same
                        // versioned folder.
                        xslt.Transform(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLS_FICHIER_RESULT_XML"], this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLS_FICHIER_RAPPORT"]);
                        // Shows the freshly written file. The Uri constructor needs an absolute
                        // path here.
                        this.webBrowser1.Url = new Uri(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLS_FICHIER_RAPPORT"]);
                        break;
                    case Module.Ctla:
                        if (File.Exists(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLA_FICHIER_RAPPORT"]))
                            File.Delete(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLA_FICHIER_RAPPORT"]);
                        XslCompiledTransform xslt1 = new XslCompiledTransform();
                        xslt1.Load(Application.StartupPath + @"/Ctla.xsl");
                        xslt1.Transform(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLA_FICHIER_RESULT_XML"], this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLA_FICHIER_RAPPORT"]);
                        this.webBrowser1.Url = new Uri(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["CTLA_FICHIER_RAPPORT"]);
                        break;
                    case Module.Anomalies:
                        if (File.Exists(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["ANO_FICHIER_RAPPORT"]))
                            File.Delete(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["ANO_FICHIER_RAPPORT"]);
                        XslCompiledTransform xslt2 = new XslCompiledTransform();
                        xslt2.Load(Application.StartupPath + @"/Ano.xsl");
                        xslt2.Transform(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["ANO_FICHIER_RESULT_XML"], this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["ANO_FICHIER_RAPPORT"]);
                        this.webBrowser1.Url = new Uri(this.repertoiretravail + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"] + ConfigurationSettings.AppSettings["ANO_FICHIER_RAPPORT"]);
                        break;
                }
            }
            catch (Exception Err)
            {
                // Any failure, such as a missing stylesheet or result XML, is only reported; the
                // form stays open with an empty browser.
                MessageBox.Show(Err.Message, "Error LogView", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }

    #endregion
}
