// Tient lieu de Quatevia.ePOP3.Basket, le panier de fichiers du client ePOP e-PMSI de l'ATIH.
// Substitut (stand-in) : le vrai client ne peut pas être obtenu ; seuls les membres qu'appelle PIVOINE
// y figurent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Quatevia.ePOP3
{
    /// <summary>
    /// Panier des fichiers (archives) à exporter ou à transmettre sur e-PMSI.
    /// </summary>
    public class Basket
    {
        #region Donnees
        private string nom;
        private List<string> fichiers = new List<string>();
        #endregion

        #region Constructeur
        /// <summary>
        /// Crée un panier vide.
        /// </summary>
        /// <param name="nom">Nom du panier : sous-dossier de dépôt s'il n'est pas vide</param>
        public Basket(string nom)
        {
            this.nom = nom;
        }
        #endregion

        #region Proprietes
        internal string Nom
        {
            get { return nom; }
        }

        internal IList<string> Fichiers
        {
            get { return fichiers; }
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Ajoute un fichier au panier.
        /// </summary>
        public void AddFile(string chemin)
        {
            if (string.IsNullOrEmpty(chemin) || !File.Exists(chemin))
            {
                throw new FileNotFoundException("Fichier à placer dans le panier introuvable : " + chemin, chemin);
            }
            fichiers.Add(chemin);
        }

        /// <summary>
        /// Copie les fichiers du panier dans le dossier indiqué.
        /// </summary>
        public void Export(string dossier)
        {
            foreach (string fichier in fichiers)
            {
                File.Copy(fichier, Path.Combine(dossier, Path.GetFileName(fichier)), true);
            }
        }

        /// <summary>
        /// Signature de la bibliothèque ePOP : MD5 (hexadécimal) de son propre fichier d'assemblage.
        /// </summary>
        public static string CalculateEpopSigning()
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream flux = File.OpenRead(typeof(Basket).Assembly.Location))
            {
                byte[] empreinte = md5.ComputeHash(flux);
                StringBuilder signature = new StringBuilder(empreinte.Length * 2);
                foreach (byte octet in empreinte)
                {
                    signature.Append(octet.ToString("X2"));
                }
                return signature.ToString();
            }
        }
        #endregion
    }
}
