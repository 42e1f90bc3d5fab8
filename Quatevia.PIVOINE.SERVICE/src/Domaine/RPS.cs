using System;

namespace Quatevia.PIVOINE.Domaine
{
    /// <summary>
    /// Enregistrement RPS (partie fixe) tel que lu dans la table RPS
    /// </summary>
    public class RPS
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
        public DateTime DatNaiss { get; set; }
        /// <value>Sexe</value>
        public string Sexe { get; set; }
        /// <value>Code postal de résidence</value>
        public string CodPost { get; set; }
        /// <value>Nature de la prise en charge</value>
        public string NatPec { get; set; }
        /// <value>Numéro de séjour</value>
        public string NoSej { get; set; }
        /// <value>Date d'entrée du séjour</value>
        public DateTime DatEntSej { get; set; }
        /// <value>Mode d'entrée</value>
        public string ModEnt { get; set; }
        /// <value>Provenance</value>
        public string Prov { get; set; }
        /// <value>Date de sortie</value>
        public DateTime DatSor { get; set; }
        /// <value>Mode de sortie</value>
        public string ModSor { get; set; }
        /// <value>Destination</value>
        public string Dest { get; set; }
        /// <value>Numéro d'unité médicale</value>
        public string Noum { get; set; }
        /// <value>Numéro de secteur</value>
        public string NoSecteur { get; set; }
        /// <value>Mode légal de séjour</value>
        public string ModLegSej { get; set; }
        /// <value>Indicateur de soins sans consentement (essai)</value>
        public string IndSoressai { get; set; }
        /// <value>Date de début de séquence</value>
        public DateTime DateDebSeq { get; set; }
        /// <value>Date de fin de séquence</value>
        public DateTime DateFinSeq { get; set; }
        /// <value>Nombre de journées de présence</value>
        public int NbJPres { get; set; }
        /// <value>Nombre de demi-journées de présence</value>
        public int NbEmjPres { get; set; }
        /// <value>Nombre de journées d'isolement thérapeutique</value>
        public int NbjIsoThera { get; set; }
        /// <value>AVQ habillage</value>
        public string AvQhab { get; set; }
        /// <value>AVQ locomotion</value>
        public string AvQLoco { get; set; }
        /// <value>AVQ alimentation</value>
        public string AvQAlim { get; set; }
        /// <value>AVQ continence</value>
        public string AvQConti { get; set; }
        /// <value>AVQ comportement</value>
        public string AvQComport { get; set; }
        /// <value>AVQ relation</value>
        public string AvQRela { get; set; }
        /// <value>Indicateur d'accompagnement thérapeutique</value>
        public string IndaCompThera { get; set; }
        /// <value>Diagnostic principal</value>
        public string Dp { get; set; }
        /// <value>Nombre de diagnostics associés</value>
        public int NbDiag { get; set; }
        #endregion
    }
}
