namespace Quatevia.PIVOINE
{
    partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code genere par le Concepteur Windows Form

        private void InitializeComponent()
        {
            Quatevia.ePOP3.EPOPClientConfiguration epopClientConfiguration1 = new Quatevia.ePOP3.EPOPClientConfiguration();
            this.tcOptions = new System.Windows.Forms.TabControl();
            this.tpRepertoires = new System.Windows.Forms.TabPage();
            this.btImporter = new System.Windows.Forms.Button();
            this.btExporter = new System.Windows.Forms.Button();
            this.btRepertoireSauvegarde = new System.Windows.Forms.Button();
            this.btRepertoireTravail = new System.Windows.Forms.Button();
            this.tbRepertoireTravail = new System.Windows.Forms.TextBox();
            this.lblRepertoireTravail = new System.Windows.Forms.Label();
            this.lblRepertoireSauvegarde = new System.Windows.Forms.Label();
            this.tbRepertoireSauvegarde = new System.Windows.Forms.TextBox();
            this.tpEPOPClient = new System.Windows.Forms.TabPage();
            this.btOK = new System.Windows.Forms.Button();
            this.btAnnuler = new System.Windows.Forms.Button();
            this.fbdSelectRep = new System.Windows.Forms.FolderBrowserDialog();
            this.ofdBDDParam = new System.Windows.Forms.OpenFileDialog();
            this.cicEPOPClient = new Quatevia.ePOP3.Interface.Client.ConfigurationInterface();
            this.tcOptions.SuspendLayout();
            this.tpRepertoires.SuspendLayout();
            this.tpEPOPClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcOptions
            // 
            this.tcOptions.Controls.Add(this.tpRepertoires);
            this.tcOptions.Controls.Add(this.tpEPOPClient);
            this.tcOptions.Location = new System.Drawing.Point(12, 12);
            this.tcOptions.Name = Localization.StringTable.DecryptString(15718);
            this.tcOptions.SelectedIndex = 0;
            this.tcOptions.Size = new System.Drawing.Size(784, 539);
            this.tcOptions.TabIndex = 0;
            // 
            // tpRepertoires
            // 
            this.tpRepertoires.Controls.Add(this.btImporter);
            this.tpRepertoires.Controls.Add(this.btExporter);
            this.tpRepertoires.Controls.Add(this.btRepertoireSauvegarde);
            this.tpRepertoires.Controls.Add(this.btRepertoireTravail);
            this.tpRepertoires.Controls.Add(this.tbRepertoireTravail);
            this.tpRepertoires.Controls.Add(this.lblRepertoireTravail);
            this.tpRepertoires.Controls.Add(this.lblRepertoireSauvegarde);
            this.tpRepertoires.Controls.Add(this.tbRepertoireSauvegarde);
            this.tpRepertoires.Location = new System.Drawing.Point(4, 22);
            this.tpRepertoires.Name = Localization.StringTable.DecryptString(15742);
            this.tpRepertoires.Padding = new System.Windows.Forms.Padding(3);
            this.tpRepertoires.Size = new System.Drawing.Size(776, 513);
            this.tpRepertoires.TabIndex = 0;
            this.tpRepertoires.Text = Localization.StringTable.DecryptString(15782);
            this.tpRepertoires.UseVisualStyleBackColor = true;
            // 
            // btImporter
            // 
            this.btImporter.Location = new System.Drawing.Point(624, 481);
            this.btImporter.Name = Localization.StringTable.DecryptString(15830);
            this.btImporter.Size = new System.Drawing.Size(138, 23);
            this.btImporter.TabIndex = 14;
            this.btImporter.Text = Localization.StringTable.DecryptString(15856);
            this.btImporter.UseVisualStyleBackColor = true;
            this.btImporter.Click += new System.EventHandler(this.btImporter_Click);
            // 
            // btExporter
            // 
            this.btExporter.Location = new System.Drawing.Point(493, 481);
            this.btExporter.Name = Localization.StringTable.DecryptString(15900);
            this.btExporter.Size = new System.Drawing.Size(125, 23);
            this.btExporter.TabIndex = 13;
            this.btExporter.Text = Localization.StringTable.DecryptString(15926);
            this.btExporter.UseVisualStyleBackColor = true;
            this.btExporter.Click += new System.EventHandler(this.btExporter_Click);
            // 
            // btRepertoireSauvegarde
            // 
            this.btRepertoireSauvegarde.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btRepertoireSauvegarde.Image = Properties.Resources.folder_view3;
            this.btRepertoireSauvegarde.Location = new System.Drawing.Point(731, 58);
            this.btRepertoireSauvegarde.Name = Localization.StringTable.DecryptString(15970);
            this.btRepertoireSauvegarde.Size = new System.Drawing.Size(31, 34);
            this.btRepertoireSauvegarde.TabIndex = 12;
            this.btRepertoireSauvegarde.UseVisualStyleBackColor = true;
            this.btRepertoireSauvegarde.Click += new System.EventHandler(this.btRepertoireSauvegarde_Click);
            // 
            // btRepertoireTravail
            // 
            this.btRepertoireTravail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btRepertoireTravail.Image = Properties.Resources.folder_view3;
            this.btRepertoireTravail.Location = new System.Drawing.Point(731, 8);
            this.btRepertoireTravail.Name = Localization.StringTable.DecryptString(16006);
            this.btRepertoireTravail.Size = new System.Drawing.Size(31, 34);
            this.btRepertoireTravail.TabIndex = 9;
            this.btRepertoireTravail.UseVisualStyleBackColor = true;
            this.btRepertoireTravail.Click += new System.EventHandler(this.btRepertoireTravail_Click);
            // 
            // tbRepertoireTravail
            // 
            this.tbRepertoireTravail.Location = new System.Drawing.Point(142, 21);
            this.tbRepertoireTravail.Name = Localization.StringTable.DecryptString(16036);
            this.tbRepertoireTravail.Size = new System.Drawing.Size(583, 20);
            this.tbRepertoireTravail.TabIndex = 8;
            // 
            // lblRepertoireTravail
            // 
            this.lblRepertoireTravail.AutoSize = true;
            this.lblRepertoireTravail.Location = new System.Drawing.Point(6, 24);
            this.lblRepertoireTravail.Name = Localization.StringTable.DecryptString(16066);
            this.lblRepertoireTravail.Size = new System.Drawing.Size(102, 13);
            this.lblRepertoireTravail.TabIndex = 7;
            this.lblRepertoireTravail.Text = Localization.StringTable.DecryptString(16096);
            // 
            // lblRepertoireSauvegarde
            // 
            this.lblRepertoireSauvegarde.AutoSize = true;
            this.lblRepertoireSauvegarde.Location = new System.Drawing.Point(6, 69);
            this.lblRepertoireSauvegarde.Name = Localization.StringTable.DecryptString(16142);
            this.lblRepertoireSauvegarde.Size = new System.Drawing.Size(130, 13);
            this.lblRepertoireSauvegarde.TabIndex = 10;
            this.lblRepertoireSauvegarde.Text = Localization.StringTable.DecryptString(16178);
            // 
            // tbRepertoireSauvegarde
            // 
            this.tbRepertoireSauvegarde.Location = new System.Drawing.Point(142, 66);
            this.tbRepertoireSauvegarde.Name = Localization.StringTable.DecryptString(16230);
            this.tbRepertoireSauvegarde.Size = new System.Drawing.Size(583, 20);
            this.tbRepertoireSauvegarde.TabIndex = 11;
            // 
            // tpEPOPClient
            // 
            this.tpEPOPClient.Controls.Add(this.cicEPOPClient);
            this.tpEPOPClient.Location = new System.Drawing.Point(4, 22);
            this.tpEPOPClient.Name = Localization.StringTable.DecryptString(16266);
            this.tpEPOPClient.Padding = new System.Windows.Forms.Padding(3);
            this.tpEPOPClient.Size = new System.Drawing.Size(776, 513);
            this.tpEPOPClient.TabIndex = 1;
            this.tpEPOPClient.Text = Localization.StringTable.DecryptString(16294);
            this.tpEPOPClient.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(640, 557);
            this.btOK.Name = Localization.StringTable.DecryptString(16330);
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = Localization.StringTable.DecryptString(16354);
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btAnnuler
            // 
            this.btAnnuler.Location = new System.Drawing.Point(721, 557);
            this.btAnnuler.Name = Localization.StringTable.DecryptString(16374);
            this.btAnnuler.Size = new System.Drawing.Size(75, 23);
            this.btAnnuler.TabIndex = 2;
            this.btAnnuler.Text = Localization.StringTable.DecryptString(16396);
            this.btAnnuler.UseVisualStyleBackColor = true;
            this.btAnnuler.Click += new System.EventHandler(this.btAnnuler_Click);
            // 
            // ofdBDDParam
            // 
            this.ofdBDDParam.FileName = Localization.StringTable.DecryptString(16414);
            // 
            // cicEPOPClient
            // 
            this.cicEPOPClient.BackColor = System.Drawing.Color.Transparent;
            epopClientConfiguration1.DirectConnect = false;
            epopClientConfiguration1.EncryptTransmission = false;
            epopClientConfiguration1.EpmsiPassword = "";
            epopClientConfiguration1.EpmsiURL = "";
            epopClientConfiguration1.EpmsiUser = "";
            epopClientConfiguration1.EpopServerIP = "";
            epopClientConfiguration1.EpopServerPort = 3358;
            epopClientConfiguration1.FileName = Localization.StringTable.DecryptString(16438);
            epopClientConfiguration1.ProxyHost = "";
            epopClientConfiguration1.ProxyPassword = "";
            epopClientConfiguration1.ProxyPort = 0;
            epopClientConfiguration1.ProxyUser = "";
            epopClientConfiguration1.TempPath = "";
            epopClientConfiguration1.UseProxy = false;
            epopClientConfiguration1.UseProxyAutentification = false;
            this.cicEPOPClient.Configuration = epopClientConfiguration1;
            this.cicEPOPClient.Location = new System.Drawing.Point(15, 16);
            this.cicEPOPClient.Name = Localization.StringTable.DecryptString(16614);
            this.cicEPOPClient.Size = new System.Drawing.Size(403, 241);
            this.cicEPOPClient.TabIndex = 0;
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 584);
            this.Controls.Add(this.btAnnuler);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tcOptions);
            this.Name = Localization.StringTable.DecryptString(16640);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Localization.StringTable.DecryptString(16664);
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.tcOptions.ResumeLayout(false);
            this.tpRepertoires.ResumeLayout(false);
            this.tpRepertoires.PerformLayout();
            this.tpEPOPClient.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tcOptions;
        private System.Windows.Forms.TabPage tpRepertoires;
        private System.Windows.Forms.TabPage tpEPOPClient;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btAnnuler;
        private System.Windows.Forms.Button btRepertoireSauvegarde;
        private System.Windows.Forms.Button btRepertoireTravail;
        private System.Windows.Forms.TextBox tbRepertoireTravail;
        private System.Windows.Forms.Label lblRepertoireTravail;
        private System.Windows.Forms.Label lblRepertoireSauvegarde;
        private System.Windows.Forms.TextBox tbRepertoireSauvegarde;
        private System.Windows.Forms.Button btImporter;
        private System.Windows.Forms.Button btExporter;
        private System.Windows.Forms.FolderBrowserDialog fbdSelectRep;
        private System.Windows.Forms.OpenFileDialog ofdBDDParam;
        private Quatevia.ePOP3.Interface.Client.ConfigurationInterface cicEPOPClient;
    }
}
