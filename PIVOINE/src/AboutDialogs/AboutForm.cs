/*
 * A modal About dialog that shows the running assembly's title, product name and version, several
 * clickable links, and two caller-supplied strings. The constructor builds the controls and fills
 * in the assembly details. The caller passes the program version and the epop signature through
 * setters, and the Load handler copies them into their text boxes once. Each link click opens a
 * target through xdg-open on Unix and through Process.Start elsewhere.
 */
using Quatevia.PIVOINE.Properties;
using Localization;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace AboutDialogs
{
    internal class AboutForm : Form
    {
        /// <summary>
        /// The null check lets disposal go on when no components container was ever created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an eight-row, two-column table with a fixed 301-pixel right column, and the left
        /// column takes the rest. The logo spans rows 0–4 on the left, and rows 6 and 7 pair each
        /// caption label with its text box. The OK button is both AcceptButton and a Cancel-result
        /// button, so Enter and a click both close the dialog with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.logoPictureBox = new PictureBox();
            this.productNameLabel = new Label();
            this.versionLabel = new Label();
            this.contactGroupBox = new GroupBox();
            this.contactLinkLabel = new LinkLabel();
            this.contactLabel = new Label();
            this.okButton = new Button();
            this.websiteLinkLabel = new LinkLabel();
            this.infoGroupBox = new GroupBox();
            this.infoLabel = new Label();
            this.infoLinkLabel = new LinkLabel();
            this.noticeLabel = new Label();
            this.programVersionLabel = new Label();
            this.epopSignatureLabel = new Label();
            this.programVersionTextBox = new TextBox();
            this.epopSignatureTextBox = new TextBox();
            this.mainTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)this.logoPictureBox).BeginInit();
            this.contactGroupBox.SuspendLayout();
            this.infoGroupBox.SuspendLayout();
            base.SuspendLayout();
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 301f));
            this.mainTableLayoutPanel.Controls.Add(this.logoPictureBox, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.productNameLabel, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.versionLabel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.contactGroupBox, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.okButton, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.websiteLinkLabel, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.infoGroupBox, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.programVersionLabel, 0, 6);
            this.mainTableLayoutPanel.Controls.Add(this.epopSignatureLabel, 0, 7);
            this.mainTableLayoutPanel.Controls.Add(this.programVersionTextBox, 1, 6);
            this.mainTableLayoutPanel.Controls.Add(this.epopSignatureTextBox, 1, 7);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(9, 9);
            this.mainTableLayoutPanel.Name = StringTable.DecryptString(13898);
            this.mainTableLayoutPanel.RowCount = 8;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 9.925065f));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10.2459f));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 147f));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50.37594f));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 13.1579f));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.mainTableLayoutPanel.Size = new Size(416, 533);
            this.mainTableLayoutPanel.TabIndex = 0;
            this.logoPictureBox.Dock = DockStyle.Fill;
            this.logoPictureBox.Image = Resources.quatevia_logo;
            this.logoPictureBox.Location = new Point(3, 3);
            this.logoPictureBox.Name = StringTable.DecryptString(13934);
            this.mainTableLayoutPanel.SetRowSpan(this.logoPictureBox, 5);
            this.logoPictureBox.Size = new Size(109, 455);
            this.logoPictureBox.TabIndex = 12;
            this.logoPictureBox.TabStop = false;
            this.productNameLabel.Dock = DockStyle.Fill;
            this.productNameLabel.Location = new Point(121, 0);
            this.productNameLabel.Margin = new Padding(6, 0, 3, 0);
            this.productNameLabel.MaximumSize = new Size(0, 17);
            this.productNameLabel.Name = StringTable.DecryptString(13966);
            this.productNameLabel.Size = new Size(292, 17);
            this.productNameLabel.TabIndex = 19;
            this.productNameLabel.Text = StringTable.DecryptString(13998);
            this.productNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.versionLabel.Dock = DockStyle.Fill;
            this.versionLabel.Location = new Point(121, 37);
            this.versionLabel.Margin = new Padding(6, 0, 3, 0);
            this.versionLabel.MaximumSize = new Size(0, 17);
            this.versionLabel.Name = StringTable.DecryptString(14026);
            this.versionLabel.Size = new Size(292, 17);
            this.versionLabel.TabIndex = 0;
            this.versionLabel.Text = StringTable.DecryptString(14050);
            this.versionLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.versionLabel.Click += new EventHandler(this.versionLabel_Click);
            this.contactGroupBox.Controls.Add(this.contactLinkLabel);
            this.contactGroupBox.Controls.Add(this.contactLabel);
            this.contactGroupBox.Location = new Point(118, 225);
            this.contactGroupBox.Name = StringTable.DecryptString(14068);
            this.contactGroupBox.Size = new Size(287, 100);
            this.contactGroupBox.TabIndex = 28;
            this.contactGroupBox.TabStop = false;
            this.contactGroupBox.Text = StringTable.DecryptString(14086);
            this.contactLinkLabel.AutoSize = true;
            this.contactLinkLabel.Location = new Point(3, 67);
            this.contactLinkLabel.Name = StringTable.DecryptString(14098);
            this.contactLinkLabel.Size = new Size(59, 13);
            this.contactLinkLabel.TabIndex = 1;
            this.contactLinkLabel.TabStop = true;
            this.contactLinkLabel.Text = StringTable.DecryptString(14116);
            this.contactLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.contactLinkLabel_LinkClicked);
            this.contactLabel.Location = new Point(3, 16);
            this.contactLabel.Name = StringTable.DecryptString(14148);
            this.contactLabel.Size = new Size(264, 38);
            this.contactLabel.TabIndex = 0;
            this.contactLabel.Text = StringTable.DecryptString(14166);
            this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.okButton.DialogResult = DialogResult.Cancel;
            this.okButton.Location = new Point(338, 464);
            this.okButton.Name = StringTable.DecryptString(14346);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 24;
            this.okButton.Text = StringTable.DecryptString(14366);
            this.websiteLinkLabel.Location = new Point(118, 412);
            this.websiteLinkLabel.Name = StringTable.DecryptString(14376);
            this.websiteLinkLabel.Size = new Size(295, 22);
            this.websiteLinkLabel.TabIndex = 29;
            this.websiteLinkLabel.TabStop = true;
            this.websiteLinkLabel.Text = StringTable.DecryptString(14394);
            this.websiteLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.websiteLinkLabel_LinkClicked);
            this.infoGroupBox.Controls.Add(this.infoLabel);
            this.infoGroupBox.Controls.Add(this.infoLinkLabel);
            this.infoGroupBox.Controls.Add(this.noticeLabel);
            this.infoGroupBox.Location = new Point(118, 78);
            this.infoGroupBox.Name = StringTable.DecryptString(14490);
            this.infoGroupBox.Size = new Size(287, 141);
            this.infoGroupBox.TabIndex = 30;
            this.infoGroupBox.TabStop = false;
            this.infoLabel.Location = new Point(6, 28);
            this.infoLabel.Name = StringTable.DecryptString(14510);
            this.infoLabel.Size = new Size(240, 38);
            this.infoLabel.TabIndex = 25;
            this.infoLabel.Text = StringTable.DecryptString(14532);
            this.infoLinkLabel.AutoSize = true;
            this.infoLinkLabel.Location = new Point(6, 66);
            this.infoLinkLabel.Name = StringTable.DecryptString(14658);
            this.infoLinkLabel.Size = new Size(162, 13);
            this.infoLinkLabel.TabIndex = 26;
            this.infoLinkLabel.TabStop = true;
            this.infoLinkLabel.Text = StringTable.DecryptString(14678);
            this.infoLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.infoLinkLabel_LinkClicked);
            this.noticeLabel.Location = new Point(6, 93);
            this.noticeLabel.Name = StringTable.DecryptString(14744);
            this.noticeLabel.Size = new Size(275, 41);
            this.noticeLabel.TabIndex = 27;
            this.noticeLabel.Text = StringTable.DecryptString(14766);
            this.programVersionLabel.AutoSize = true;
            this.programVersionLabel.Location = new Point(3, 490);
            this.programVersionLabel.Name = StringTable.DecryptString(14930);
            this.programVersionLabel.Size = new Size(98, 13);
            this.programVersionLabel.TabIndex = 31;
            this.programVersionLabel.Text = StringTable.DecryptString(14972);
            this.epopSignatureLabel.AutoSize = true;
            this.epopSignatureLabel.Location = new Point(3, 510);
            this.epopSignatureLabel.Name = StringTable.DecryptString(15010);
            this.epopSignatureLabel.Size = new Size(81, 13);
            this.epopSignatureLabel.TabIndex = 32;
            this.epopSignatureLabel.Text = StringTable.DecryptString(15046);
            this.programVersionTextBox.Location = new Point(118, 493);
            this.programVersionTextBox.Name = StringTable.DecryptString(15078);
            this.programVersionTextBox.Size = new Size(295, 20);
            this.programVersionTextBox.TabIndex = 33;
            this.epopSignatureTextBox.Location = new Point(118, 513);
            this.epopSignatureTextBox.Name = StringTable.DecryptString(15120);
            this.epopSignatureTextBox.Size = new Size(295, 20);
            this.epopSignatureTextBox.TabIndex = 34;
            base.AcceptButton = this.okButton;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(434, 551);
            base.Controls.Add(this.mainTableLayoutPanel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = StringTable.DecryptString(15138);
            base.Padding = new Padding(9);
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.DecryptString(15156);
            base.Load += new EventHandler(this.AboutForm_Load);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)this.logoPictureBox).EndInit();
            this.contactGroupBox.ResumeLayout(false);
            this.contactGroupBox.PerformLayout();
            this.infoGroupBox.ResumeLayout(false);
            this.infoGroupBox.PerformLayout();
            base.ResumeLayout(false);
        }

        public AboutForm()
        {
            // This must run first, because the three lines below overwrite texts that
            // InitializeComponent assigns.
            this.InitializeComponent();
            this.Text = string.Format(StringTable.DecryptString(15176), this.GetAssemblyTitle());
            this.productNameLabel.Text = this.GetAssemblyProduct();
            this.versionLabel.Text = string.Format(StringTable.DecryptString(15206), this.GetAssemblyVersion());
        }

        public string GetProgramVersion()
        {
            return this.programVersion;
        }

        /// <summary>
        /// The value is read only in AboutForm_Load, so it must be set before the form is shown to
        /// appear on screen.
        /// </summary>
        public void SetProgramVersion(string value)
        {
            this.programVersion = value;
        }

        public string GetEpopSignature()
        {
            return this.epopSignature;
        }

        /// <summary>
        /// As with the program version, this must be set before the form loads, or the text box
        /// keeps its earlier text.
        /// </summary>
        public void SetEpopSignature(string value)
        {
            this.epopSignature = value;
        }

        /// <summary>
        /// If the title attribute is missing or empty, this falls back to the assembly file name
        /// without its extension, so a code base ending in "/App.exe" yields "App".
        /// </summary>
        public string GetAssemblyTitle()
        {
            object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if (customAttributes.Length > 0)
            {
                AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)customAttributes[0];
                if (assemblyTitleAttribute.Title != "")
                {
                    return assemblyTitleAttribute.Title;
                }
            }
            return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
        }

        public string GetAssemblyVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public string GetAssemblyDescription()
        {
            object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            if (customAttributes.Length == 0)
            {
                return "";
            }
            return ((AssemblyDescriptionAttribute)customAttributes[0]).Description;
        }

        public string GetAssemblyProduct()
        {
            object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (customAttributes.Length == 0)
            {
                return "";
            }
            return ((AssemblyProductAttribute)customAttributes[0]).Product;
        }

        public string GetAssemblyCopyright()
        {
            object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (customAttributes.Length == 0)
            {
                return "";
            }
            return ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
        }

        public string GetAssemblyCompany()
        {
            object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            if (customAttributes.Length == 0)
            {
                return "";
            }
            return ((AssemblyCompanyAttribute)customAttributes[0]).Company;
        }

        /// <summary>
        /// On Unix the target is wrapped in quotes and passed to xdg-open, so the desktop's default
        /// handler opens it. Elsewhere the string goes straight to Process.Start.
        /// </summary>
        private void infoLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + StringTable.DecryptString(15232) + "\""); else Process.Start(StringTable.DecryptString(15232));
        }

        private void contactLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + StringTable.DecryptString(15304) + "\""); else Process.Start(StringTable.DecryptString(15304));
        }

        private void websiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + StringTable.DecryptString(15368) + "\""); else Process.Start(StringTable.DecryptString(15368));
        }

        /// <summary>
        /// Copies the stored fields once, at load time. A null field leaves its text box empty, and
        /// later setter calls do not refresh it.
        /// </summary>
        private void AboutForm_Load(object sender, EventArgs e)
        {
            this.programVersionTextBox.Text = this.programVersion;
            this.epopSignatureTextBox.Text = this.epopSignature;
        }

        private void versionLabel_Click(object sender, EventArgs e)
        {
        }

        private IContainer components;

        private TableLayoutPanel mainTableLayoutPanel;

        private PictureBox logoPictureBox;

        private LinkLabel websiteLinkLabel;

        private Label productNameLabel;

        private Label versionLabel;

        private GroupBox contactGroupBox;

        private LinkLabel contactLinkLabel;

        private Label contactLabel;

        private Button okButton;

        private GroupBox infoGroupBox;

        private Label infoLabel;

        private LinkLabel infoLinkLabel;

        private Label noticeLabel;

        private Label programVersionLabel;

        private Label epopSignatureLabel;

        private TextBox programVersionTextBox;

        private TextBox epopSignatureTextBox;

        /// <summary>
        /// Stays null until SetProgramVersion is called.
        /// </summary>
        private string programVersion;

        private string epopSignature;
    }
}
