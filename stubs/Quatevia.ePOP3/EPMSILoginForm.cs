// Tient lieu de Quatevia.ePOP3.EPMSILoginForm, la fenêtre d'identification e-PMSI du client ePOP de l'ATIH.
// Substitut (stand-in) : le vrai client ne peut pas être obtenu ; seuls les membres qu'appelle PIVOINE
// y figurent.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatevia.ePOP3
{
    /// <summary>
    /// Fenêtre de saisie de l'identifiant et du mot de passe e-PMSI.
    /// </summary>
    public class EPMSILoginForm : Form
    {
        #region Fenetre
        private Label lblLogin;
        private Label lblPassword;
        private TextBox tbLogin;
        private TextBox tbPassword;
        private Button btOK;
        private Button btAnnuler;
        #endregion

        #region Constructeur
        private EPMSILoginForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Affiche la fenêtre d'identification. Validée, elle rend l'identifiant et le mot de passe saisis ;
        /// annulée, elle les rend vides.
        /// </summary>
        public static void Identify(ref string login, ref string password)
        {
            using (EPMSILoginForm fenetre = new EPMSILoginForm())
            {
                fenetre.tbLogin.Text = login;
                if (fenetre.ShowDialog() == DialogResult.OK)
                {
                    login = fenetre.tbLogin.Text.Trim();
                    password = fenetre.tbPassword.Text;
                }
                else
                {
                    login = string.Empty;
                    password = string.Empty;
                }
            }
        }

        private void InitializeComponent()
        {
            this.lblLogin = new Label();
            this.lblPassword = new Label();
            this.tbLogin = new TextBox();
            this.tbPassword = new TextBox();
            this.btOK = new Button();
            this.btAnnuler = new Button();
            this.SuspendLayout();
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new Point(12, 15);
            this.lblLogin.Text = "Identifiant e-PMSI :";
            // 
            // tbLogin
            // 
            this.tbLogin.Location = new Point(130, 12);
            this.tbLogin.Size = new Size(180, 20);
            this.tbLogin.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 45);
            this.lblPassword.Text = "Mot de passe :";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new Point(130, 42);
            this.tbPassword.Size = new Size(180, 20);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(154, 78);
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "OK";
            // 
            // btAnnuler
            // 
            this.btAnnuler.DialogResult = DialogResult.Cancel;
            this.btAnnuler.Location = new Point(235, 78);
            this.btAnnuler.Size = new Size(75, 23);
            this.btAnnuler.TabIndex = 3;
            this.btAnnuler.Text = "Annuler";
            // 
            // EPMSILoginForm
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btAnnuler;
            this.ClientSize = new Size(324, 113);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.tbLogin);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btAnnuler);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Identification e-PMSI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
