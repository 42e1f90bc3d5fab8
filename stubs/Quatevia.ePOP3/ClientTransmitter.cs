// Tient lieu de Quatevia.ePOP3.ClientTransmitter, l'émetteur du client ePOP e-PMSI de l'ATIH.
// Substitut (stand-in) : la plate-forme nationale e-PMSI et son identification ne peuvent pas être
// obtenues ; le substitut dépose les fichiers du panier dans le dossier de réception de la configuration.
using System;
using System.IO;

namespace Quatevia.ePOP3
{
    /// <summary>
    /// Transmission d'un panier vers e-PMSI.
    /// </summary>
    public static class ClientTransmitter
    {
        /// <summary>
        /// Transmet les fichiers du panier : refuse un identifiant e-PMSI vide
        /// (UnauthorizedAccessException), puis les copie dans le dossier de réception.
        /// </summary>
        public static void TransmitBasket(Basket basket, EPOPClientConfiguration configuration)
        {
            if (string.IsNullOrWhiteSpace(configuration.EpmsiUser))
            {
                throw new UnauthorizedAccessException("Identification e-PMSI refusée : l'identifiant est vide.");
            }
            if (string.IsNullOrEmpty(configuration.ReceptionPath))
            {
                throw new InvalidOperationException("Aucun dossier de réception e-PMSI n'est paramétré (onglet ePOP des options).");
            }

            string dossier = configuration.ReceptionPath;
            if (!string.IsNullOrEmpty(basket.Nom))
            {
                dossier = Path.Combine(dossier, basket.Nom);
            }
            Directory.CreateDirectory(dossier);
            foreach (string fichier in basket.Fichiers)
            {
                File.Copy(fichier, Path.Combine(dossier, Path.GetFileName(fichier)), true);
            }
        }
    }
}
