// Tient lieu de Quatevia.ePOP3.EPOPClientConfiguration, la configuration du client ePOP e-PMSI de l'ATIH.
// Substitut (stand-in) : le vrai client ne peut pas être obtenu ; seuls les membres qu'appelle PIVOINE
// y figurent. La configuration est lue et écrite dans un fichier XML du profil de l'utilisateur.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Quatevia.ePOP3
{
    /// <summary>
    /// Configuration du client ePOP : serveur, proxy, plate-forme e-PMSI et dossier de réception
    /// où le substitut dépose les paniers transmis.
    /// </summary>
    public class EPOPClientConfiguration
    {
        #region Constantes
        private const string DOSSIER_CONFIGURATION = "Quatevia";
        private const string SOUS_DOSSIER_CONFIGURATION = "ePOP3";
        private const string NOM_FICHIER_CONFIGURATION = "EPOPClientConfiguration.xml";
        private const string ELEMENT_RACINE = "EPOPClientConfiguration";
        private const string ELEMENT_SERVEUR = "EpopServerIP";
        private const string ELEMENT_PORT = "EpopServerPort";
        private const string ELEMENT_PROXY = "ProxyHost";
        private const string ELEMENT_PORT_PROXY = "ProxyPort";
        private const string ELEMENT_URL = "EpmsiURL";
        private const string ELEMENT_UTILISATEUR = "EpmsiUser";
        private const string ELEMENT_RECEPTION = "ReceptionPath";
        #endregion

        #region Donnees
        private string fileName = string.Empty;
        private string epopServerIP = string.Empty;
        private int epopServerPort = 3358;
        private bool directConnect;
        private bool encryptTransmission;
        private bool useProxy;
        private bool useProxyAutentification;
        private string proxyHost = string.Empty;
        private int proxyPort;
        private string proxyUser = string.Empty;
        private string proxyPassword = string.Empty;
        private string epmsiURL = string.Empty;
        private string epmsiUser = string.Empty;
        private string epmsiPassword = string.Empty;
        private string tempPath = string.Empty;
        private string receptionPath = string.Empty;
        #endregion

        #region Proprietes
        /// <summary>
        /// Chemin du fichier de configuration lu ou écrit ; vide tant qu'aucun fichier n'existe.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string EpopServerIP
        {
            get { return epopServerIP; }
            set { epopServerIP = value; }
        }

        public int EpopServerPort
        {
            get { return epopServerPort; }
            set { epopServerPort = value; }
        }

        public bool DirectConnect
        {
            get { return directConnect; }
            set { directConnect = value; }
        }

        public bool EncryptTransmission
        {
            get { return encryptTransmission; }
            set { encryptTransmission = value; }
        }

        public bool UseProxy
        {
            get { return useProxy; }
            set { useProxy = value; }
        }

        public bool UseProxyAutentification
        {
            get { return useProxyAutentification; }
            set { useProxyAutentification = value; }
        }

        public string ProxyHost
        {
            get { return proxyHost; }
            set { proxyHost = value; }
        }

        public int ProxyPort
        {
            get { return proxyPort; }
            set { proxyPort = value; }
        }

        public string ProxyUser
        {
            get { return proxyUser; }
            set { proxyUser = value; }
        }

        public string ProxyPassword
        {
            get { return proxyPassword; }
            set { proxyPassword = value; }
        }

        public string EpmsiURL
        {
            get { return epmsiURL; }
            set { epmsiURL = value; }
        }

        public string EpmsiUser
        {
            get { return epmsiUser; }
            set { epmsiUser = value; }
        }

        public string EpmsiPassword
        {
            get { return epmsiPassword; }
            set { epmsiPassword = value; }
        }

        public string TempPath
        {
            get { return tempPath; }
            set { tempPath = value; }
        }

        /// <summary>
        /// Dossier de ce poste où le substitut dépose les fichiers transmis (tient lieu de la plate-forme e-PMSI).
        /// </summary>
        public string ReceptionPath
        {
            get { return receptionPath; }
            set { receptionPath = value; }
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Chemin du fichier de configuration : %APPDATA%/Quatevia/ePOP3/EPOPClientConfiguration.xml.
        /// </summary>
        private static string CheminConfiguration()
        {
            string dossier = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DOSSIER_CONFIGURATION);
            dossier = Path.Combine(dossier, SOUS_DOSSIER_CONFIGURATION);
            return Path.Combine(dossier, NOM_FICHIER_CONFIGURATION);
        }

        /// <summary>
        /// Lit la configuration dans son fichier. Sans fichier, FileName reste vide.
        /// </summary>
        public void LoadFromFile()
        {
            string chemin = CheminConfiguration();
            if (!File.Exists(chemin))
            {
                fileName = string.Empty;
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(chemin);
            XmlElement racine = doc.DocumentElement;
            epopServerIP = LireValeur(racine, ELEMENT_SERVEUR);
            epopServerPort = LireEntier(racine, ELEMENT_PORT, epopServerPort);
            proxyHost = LireValeur(racine, ELEMENT_PROXY);
            proxyPort = LireEntier(racine, ELEMENT_PORT_PROXY, proxyPort);
            epmsiURL = LireValeur(racine, ELEMENT_URL);
            epmsiUser = LireValeur(racine, ELEMENT_UTILISATEUR);
            receptionPath = LireValeur(racine, ELEMENT_RECEPTION);
            fileName = chemin;
        }

        /// <summary>
        /// Ecrit la configuration dans son fichier (les mots de passe ne sont pas écrits).
        /// </summary>
        internal void SaveToFile()
        {
            string chemin = CheminConfiguration();
            Directory.CreateDirectory(Path.GetDirectoryName(chemin));

            XmlWriterSettings reglages = new XmlWriterSettings();
            reglages.Indent = true;
            reglages.Encoding = new UTF8Encoding(false);
            using (XmlWriter ecrivain = XmlWriter.Create(chemin, reglages))
            {
                ecrivain.WriteStartElement(ELEMENT_RACINE);
                ecrivain.WriteElementString(ELEMENT_SERVEUR, epopServerIP);
                ecrivain.WriteElementString(ELEMENT_PORT, epopServerPort.ToString(CultureInfo.InvariantCulture));
                ecrivain.WriteElementString(ELEMENT_PROXY, proxyHost);
                ecrivain.WriteElementString(ELEMENT_PORT_PROXY, proxyPort.ToString(CultureInfo.InvariantCulture));
                ecrivain.WriteElementString(ELEMENT_URL, epmsiURL);
                ecrivain.WriteElementString(ELEMENT_UTILISATEUR, epmsiUser);
                ecrivain.WriteElementString(ELEMENT_RECEPTION, receptionPath);
                ecrivain.WriteEndElement();
            }
            fileName = chemin;
        }

        private static string LireValeur(XmlElement racine, string nom)
        {
            XmlNode noeud = racine.SelectSingleNode(nom);
            return noeud == null ? string.Empty : noeud.InnerText;
        }

        private static int LireEntier(XmlElement racine, string nom, int defaut)
        {
            int valeur;
            if (int.TryParse(LireValeur(racine, nom), NumberStyles.Integer, CultureInfo.InvariantCulture, out valeur))
            {
                return valeur;
            }
            return defaut;
        }
        #endregion
    }
}
