namespace Quatevia.PIVOINE
{
    partial class Parametrage
    {
        /// <summary>
        /// Conteneur des composants
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox textBoxBackup;
        private System.Windows.Forms.Label labelBackup;
        private System.Windows.Forms.Label labelTravail;
        private System.Windows.Forms.TextBox textBoxTravail;
        private System.Windows.Forms.Button buttonRepertoireTravail;
        private System.Windows.Forms.Button buttonRepertoireSauve;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonAnnuler;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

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
            this.textBoxBackup = new System.Windows.Forms.TextBox();
            this.labelBackup = new System.Windows.Forms.Label();
            this.labelTravail = new System.Windows.Forms.Label();
            this.textBoxTravail = new System.Windows.Forms.TextBox();
            this.buttonRepertoireTravail = new System.Windows.Forms.Button();
            this.buttonRepertoireSauve = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonAnnuler = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // textBoxBackup
            // 
            this.textBoxBackup.Location = new System.Drawing.Point(149, 47);
            this.textBoxBackup.Name = "textBoxBackup";
            this.textBoxBackup.Size = new System.Drawing.Size(378, 20);
            this.textBoxBackup.TabIndex = 5;
            // 
            // labelBackup
            // 
            this.labelBackup.AutoSize = true;
            this.labelBackup.Location = new System.Drawing.Point(13, 50);
            this.labelBackup.Name = "labelBackup";
            this.labelBackup.Size = new System.Drawing.Size(130, 13);
            this.labelBackup.TabIndex = 4;
            this.labelBackup.Text = "Répertoire de sauvegarde";
            // 
            // labelTravail
            // 
            this.labelTravail.AutoSize = true;
            this.labelTravail.Location = new System.Drawing.Point(13, 15);
            this.labelTravail.Name = "labelTravail";
            this.labelTravail.Size = new System.Drawing.Size(102, 13);
            this.labelTravail.TabIndex = 1;
            this.labelTravail.Text = "Répertoire de travail";
            // 
            // textBoxTravail
            // 
            this.textBoxTravail.Location = new System.Drawing.Point(149, 12);
            this.textBoxTravail.Name = "textBoxTravail";
            this.textBoxTravail.Size = new System.Drawing.Size(378, 20);
            this.textBoxTravail.TabIndex = 2;
            // 
            // buttonRepertoireTravail
            // 
            this.buttonRepertoireTravail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonRepertoireTravail.Image = global::Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.buttonRepertoireTravail.Location = new System.Drawing.Point(540, 4);
            this.buttonRepertoireTravail.Name = "buttonRepertoireTravail";
            this.buttonRepertoireTravail.Size = new System.Drawing.Size(31, 34);
            this.buttonRepertoireTravail.TabIndex = 3;
            this.buttonRepertoireTravail.UseVisualStyleBackColor = true;
            this.buttonRepertoireTravail.Click += new System.EventHandler(this.Btn_repertoireTravail_Click);
            // 
            // buttonRepertoireSauve
            // 
            this.buttonRepertoireSauve.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonRepertoireSauve.Image = global::Quatevia.PIVOINE.Properties.Resources.folder_view3;
            this.buttonRepertoireSauve.Location = new System.Drawing.Point(540, 44);
            this.buttonRepertoireSauve.Name = "buttonRepertoireSauve";
            this.buttonRepertoireSauve.Size = new System.Drawing.Size(31, 34);
            this.buttonRepertoireSauve.TabIndex = 6;
            this.buttonRepertoireSauve.UseVisualStyleBackColor = true;
            this.buttonRepertoireSauve.Click += new System.EventHandler(this.Btn_repertoiresauve_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(415, 94);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.Btn_ok_Click);
            // 
            // buttonAnnuler
            // 
            this.buttonAnnuler.Location = new System.Drawing.Point(496, 94);
            this.buttonAnnuler.Name = "buttonAnnuler";
            this.buttonAnnuler.Size = new System.Drawing.Size(75, 23);
            this.buttonAnnuler.TabIndex = 8;
            this.buttonAnnuler.Text = "Annuler";
            this.buttonAnnuler.UseVisualStyleBackColor = true;
            this.buttonAnnuler.Click += new System.EventHandler(this.Btn_annuler_Click);
            // 
            // Parametrage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 129);
            this.Controls.Add(this.buttonAnnuler);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonRepertoireSauve);
            this.Controls.Add(this.buttonRepertoireTravail);
            this.Controls.Add(this.textBoxTravail);
            this.Controls.Add(this.labelTravail);
            this.Controls.Add(this.labelBackup);
            this.Controls.Add(this.textBoxBackup);
            this.Name = "Parametrage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Paramétrage des répertoires";
            this.Load += new System.EventHandler(this.Parametrage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
