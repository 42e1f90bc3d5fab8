// Tient lieu de Quatevia.ePOP3.Interface.Client.ConfigurationInterface, le contrôle de paramétrage du
// client ePOP e-PMSI de l'ATIH. Substitut (stand-in) : le vrai client ne peut pas être obtenu ; seuls les
// membres qu'appelle PIVOINE (onglet ePOP de frmOptions) y figurent.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Quatevia.ePOP3.Interface.Client
{
    /// <summary>
    /// Contrôle qui affiche et modifie une EPOPClientConfiguration.
    /// </summary>
    public class ConfigurationInterface : UserControl
    {
        #region Donnees
        private EPOPClientConfiguration configuration = new EPOPClientConfiguration();
        #endregion

        #region Fenetre
        private TextBox tbServeur;
        private TextBox tbPort;
        private TextBox tbProxy;
        private TextBox tbPortProxy;
        private TextBox tbUrl;
        private TextBox tbUtilisateur;
        private TextBox tbReception;
        #endregion

        #region Constructeur
        public ConfigurationInterface()
        {
            InitializeComponent();
        }
        #endregion

        #region Proprietes
        /// <summary>
        /// Configuration affichée et modifiée.
        /// </summary>
        public EPOPClientConfiguration Configuration
        {
            get { return configuration; }
            set { configuration = value; }
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Lit la configuration dans son fichier.
        /// </summary>
        public void ConfigurationFromFile()
        {
            configuration.LoadFromFile();
        }

        /// <summary>
        /// Ecrit la configuration dans son fichier.
        /// </summary>
        public void ConfigurationToFile()
        {
            configuration.SaveToFile();
        }

        /// <summary>
        /// Affiche la configuration dans les zones de saisie.
        /// </summary>
        public void ConfigurationToScreen()
        {
            tbServeur.Text = configuration.EpopServerIP;
            tbPort.Text = configuration.EpopServerPort.ToString(CultureInfo.InvariantCulture);
            tbProxy.Text = configuration.ProxyHost;
            tbPortProxy.Text = configuration.ProxyPort.ToString(CultureInfo.InvariantCulture);
            tbUrl.Text = configuration.EpmsiURL;
            tbUtilisateur.Text = configuration.EpmsiUser;
            tbReception.Text = configuration.ReceptionPath;
        }

        /// <summary>
        /// Reporte les zones de saisie dans la configuration.
        /// </summary>
        public void ConfigurationFromScreen()
        {
            configuration.EpopServerPort = LirePort(tbPort.Text, "Port du serveur ePOP");
            configuration.ProxyPort = LirePort(tbPortProxy.Text, "Port du proxy");
            configuration.EpopServerIP = tbServeur.Text.Trim();
            configuration.ProxyHost = tbProxy.Text.Trim();
            configuration.EpmsiURL = tbUrl.Text.Trim();
            configuration.EpmsiUser = tbUtilisateur.Text.Trim();
            configuration.ReceptionPath = tbReception.Text.Trim();
        }

        private static int LirePort(string texte, string libelle)
        {
            int port;
            if (texte.Trim().Length == 0)
            {
                return 0;
            }
            if (!int.TryParse(texte.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out port) || port < 0 || port > 65535)
            {
                throw new FormatException(libelle + " invalide : " + texte);
            }
            return port;
        }

        private TextBox AjouteLigne(string libelle, int ligne)
        {
            Label etiquette = new Label();
            etiquette.AutoSize = true;
            etiquette.Location = new Point(3, 9 + ligne * 30);
            etiquette.Text = libelle;

            TextBox zone = new TextBox();
            zone.Location = new Point(150, 6 + ligne * 30);
            zone.Size = new Size(245, 20);
            zone.TabIndex = ligne;

            this.Controls.Add(etiquette);
            this.Controls.Add(zone);
            return zone;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.tbServeur = AjouteLigne("Serveur ePOP :", 0);
            this.tbPort = AjouteLigne("Port du serveur :", 1);
            this.tbProxy = AjouteLigne("Proxy :", 2);
            this.tbPortProxy = AjouteLigne("Port du proxy :", 3);
            this.tbUrl = AjouteLigne("URL e-PMSI :", 4);
            this.tbUtilisateur = AjouteLigne("Utilisateur e-PMSI :", 5);
            this.tbReception = AjouteLigne("Dossier de réception :", 6);
            this.Name = "ConfigurationInterface";
            this.Size = new Size(403, 241);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
