namespace Quatevia.PIVOINE
{
    partial class frmReportView
    {
        /// <summary>
        /// Conteneur des composants
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonSauver;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCsv;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.PrintDialog printDialog1;

        /// <summary>
        /// Module du rapport à afficher
        /// </summary>
        private frmReportView.Module module;
        /// <summary>
        /// Répertoire de travail
        /// </summary>
        private string repertoiretravail;
        /// <summary>
        /// Données du rapport
        /// </summary>
        private System.Data.DataSet Dataset_xml;
        /// <summary>
        /// Nom de la table des données du rapport
        /// </summary>
        private string nomdatatable;

        /// <summary>
        /// Libère les ressources utilisées
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportView));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSplitButtonSauver = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButtonSauver,
            this.toolStripButtonPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(806, 55);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSplitButtonSauver
            // 
            this.toolStripSplitButtonSauver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonSauver.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCsv});
            this.toolStripSplitButtonSauver.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonSauver.Image")));
            this.toolStripSplitButtonSauver.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButtonSauver.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonSauver.Name = "toolStripSplitButtonSauver";
            this.toolStripSplitButtonSauver.Size = new System.Drawing.Size(64, 52);
            this.toolStripSplitButtonSauver.Text = "Sauvegarder";
            // 
            // toolStripMenuItemCsv
            // 
            this.toolStripMenuItemCsv.Image = global::Quatevia.PIVOINE.Properties.Resources.csv;
            this.toolStripMenuItemCsv.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemCsv.Name = "toolStripMenuItemCsv";
            this.toolStripMenuItemCsv.Size = new System.Drawing.Size(186, 56);
            this.toolStripMenuItemCsv.Text = "CSV";
            this.toolStripMenuItemCsv.ToolTipText = "Export au format csv";
            this.toolStripMenuItemCsv.Click += new System.EventHandler(this.Bouton_sauver_click);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrint.Image = global::Quatevia.PIVOINE.Properties.Resources.printer;
            this.toolStripButtonPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(36, 52);
            this.toolStripButtonPrint.Text = "Imprimer";
            this.toolStripButtonPrint.ToolTipText = "Imprimer";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.ToolStripButtonPrint_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 55);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(806, 545);
            this.webBrowser1.TabIndex = 2;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // frmReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 600);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmReportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Compte-rendu";
            this.Load += new System.EventHandler(this.frmReportView_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
