using System;

namespace Quatevia.PIVOINE.Domaine
{
    /// <summary>
    /// Enregistrement RPA (partie fixe) tel que lu dans la table RPA
    /// </summary>
    public class RPA
    {
        #region Propriétés
        /// <value>Numéro de bulletin</value>
        public int NoBs { get; set; }
        /// <value>FINESS juridique</value>
        public string FinessJur { get; set; }
        /// <value>FINESS géographique</value>
        public string FinessGeo { get; set; }
        /// <value>Numéro de format</value>
        public string NoFormat { get; set; }
        /// <value>Identifiant permanent du patient</value>
        public string Ipp { get; set; }
        /// <value>Date de naissance</value>
        public DateTime DateNaiss { get; set; }
        /// <value>Sexe</value>
        public string Sexe { get; set; }
        /// <value>Code postal de résidence</value>
        public string CodPost { get; set; }
        /// <value>Nature de la prise en charge</value>
        public string NatPec { get; set; }
        /// <value>Numéro d'unité médicale</value>
        public string Noum { get; set; }
        /// <value>Numéro de secteur</value>
        public string NoSecteur { get; set; }
        /// <value>Date de l'acte</value>
        public DateTime DatAct { get; set; }
        /// <value>Nature de l'acte</value>
        public string NaturAct { get; set; }
        /// <value>Lieu de l'acte</value>
        public string LieuAct { get; set; }
        /// <value>Catégorie professionnelle des intervenants</value>
        public string CatProFint { get; set; }
        /// <value>Nombre d'intervenants</value>
        public int NbInterv { get; set; }
        /// <value>Activité libérale</value>
        public string InactivLib { get; set; }
        /// <value>Diagnostic principal</value>
        public string Dp { get; set; }
        /// <value>Nombre de diagnostics associés</value>
        public int NbDiag { get; set; }
        #endregion
    }
}
