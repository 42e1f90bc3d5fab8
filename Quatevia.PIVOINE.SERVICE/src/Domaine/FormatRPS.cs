using System.Collections.Generic;

namespace Quatevia.PIVOINE.Domaine
{
    /// <summary>
    /// Champs de la ligne fixe RPS (numéro de bulletin + 150 caractères, 158 au total)
    /// et de la ligne de diagnostic RPS (numéro de bulletin + rang + diagnostic, 18 au total).
    /// Chaque champ porte le libellé du contrôle de FixedWidthFileValidator qui le valide.
    /// Aucun contrôle n'admet un identifiant alphanumérique de 20 caractères cadré à gauche :
    /// l'IPP et le numéro de séjour sont contrôlés par tranches de 5 par « Numéro UM » (chiffres,
    /// lettres, espaces). Aucun contrôle d'un caractère n'admet une destination vide après une date
    /// de sortie (« Mode de sortie » écrit alors l'anomalie 13) : la destination est contrôlée
    /// avec l'unité médicale qui la suit (1 + 4 caractères) par « Numéro UM ».
    /// </summary>
    public class FormatRPS
    {
        #region Données membres
        private List<Fmt> _LstFormatRPS;
        private List<Fmt> _LstFormatRPSVar;
        #endregion

        #region Constructeur
        public FormatRPS()
        {
            _LstFormatRPS = new List<Fmt>();
            // Offsets follow from list order: NoBs 0-7, FINESS 8-16 and 17-25, NoFormat 26-28, IPP
            // 29-48, DatNaiss 49-56.
            _LstFormatRPS.Add(new Fmt("Constante, int", 8, false));                          // NoBs
            _LstFormatRPS.Add(new Fmt("numéro FINESS", 9, false));                           // FinessJur
            _LstFormatRPS.Add(new Fmt("numéro FINESS", 9, false));                           // FinessGeo
            _LstFormatRPS.Add(new Fmt("numéro de version", 3, true));                        // NoFormat
            _LstFormatRPS.Add(new Fmt("Numéro UM", 5, true));                                // Ipp (1 à 5)
            _LstFormatRPS.Add(new Fmt("Numéro UM", 5, true));                                // Ipp (6 à 10)
            _LstFormatRPS.Add(new Fmt("Numéro UM", 5, true));                                // Ipp (11 à 15)
            _LstFormatRPS.Add(new Fmt("Numéro UM", 5, true));                                // Ipp (16 à 20)
            _LstFormatRPS.Add(new Fmt("Date naissance", 8, false));                          // DatNaiss
            _LstFormatRPS.Add(new Fmt("Sexe", 1, false));                                    // Sexe
            _LstFormatRPS.Add(new Fmt("Code postal de résidence du malade", 5, true));       // CodPost
            _LstFormatRPS.Add(new Fmt("Constante, int", 2, true));                           // NatPec
            // Like the IPP, the stay number is read as four optional 5-character slices, covering
            // 65-84.
            _LstFormatRPS.Add(new Fmt("Numéro UM", 5, true));                                // NoSej (1 à 5)
            _LstFormatRPS.Add(new Fmt("Numéro UM", 5, true));                                // NoSej (6 à 10)
            _LstFormatRPS.Add(new Fmt("Numéro UM", 5, true));                                // NoSej (11 à 15)
            _LstFormatRPS.Add(new Fmt("Numéro UM", 5, true));                                // NoSej (16 à 20)
            // DatEntSej 85-92, ModEnt 93, Prov 94, DatSor 95-102, ModSor 103, then Dest with Noum
            // 104-108.
            _LstFormatRPS.Add(new Fmt("Date d'entrée dans l'établissement", 8, false));      // DatEntSej
            _LstFormatRPS.Add(new Fmt("Mode d'entrée", 1, true));                            // ModEnt
            _LstFormatRPS.Add(new Fmt("Mode de sortie", 1, true));                           // Prov (vide admis)
            _LstFormatRPS.Add(new Fmt("Date de sortie dans l'établissement", 8, true));      // DatSor (vide admis)
            _LstFormatRPS.Add(new Fmt("Mode de sortie", 1, true));                           // ModSor
            _LstFormatRPS.Add(new Fmt("Numéro UM", 5, true));                                // Dest (vide admis) et Noum
            _LstFormatRPS.Add(new Fmt("Numéro UM", 5, true));                                // NoSecteur
            _LstFormatRPS.Add(new Fmt("Sexe", 1, true));                                     // ModLegSej
            _LstFormatRPS.Add(new Fmt("Sexe", 1, true));                                     // IndSoressai
            // DateDebSeq 116-123 and DateFinSeq 124-131 use the "Date naissance" check and are
            // mandatory.
            _LstFormatRPS.Add(new Fmt("Date naissance", 8, false));                          // DateDebSeq
            _LstFormatRPS.Add(new Fmt("Date naissance", 8, false));                          // DateFinSeq
            // Three 3-character counters fill 132-140, then seven one-character indicators fill
            // 141-147.
            _LstFormatRPS.Add(new Fmt("Constante, int", 3, true));                           // NbJPres
            _LstFormatRPS.Add(new Fmt("Constante, int", 3, true));                           // NbEmjPres
            _LstFormatRPS.Add(new Fmt("Constante, int", 3, true));                           // NbjIsoThera
            _LstFormatRPS.Add(new Fmt("Sexe", 1, true));                                     // AvQhab
            _LstFormatRPS.Add(new Fmt("Sexe", 1, true));                                     // AvQLoco
            _LstFormatRPS.Add(new Fmt("Sexe", 1, true));                                     // AvQAlim
            _LstFormatRPS.Add(new Fmt("Sexe", 1, true));                                     // AvQConti
            _LstFormatRPS.Add(new Fmt("Sexe", 1, true));                                     // AvQComport
            _LstFormatRPS.Add(new Fmt("Sexe", 1, true));                                     // AvQRela
            _LstFormatRPS.Add(new Fmt("Sexe", 1, true));                                     // IndaCompThera
            // Dp 148-155 and NbDiag 156-157 close the 158-character line, so a field added or
            // resized shifts everything after it.
            _LstFormatRPS.Add(new Fmt("DIP", 8, false));                                     // Dp
            // NbDiag has 2 characters here but 1 in the RPA line.
            _LstFormatRPS.Add(new Fmt("Constante, int", 2, false));                          // NbDiag

            _LstFormatRPSVar = new List<Fmt>();
            _LstFormatRPSVar.Add(new Fmt("Champ variable 1", 8, false));                     // NoBs
            // With the rank on 2 characters, the diagnostic line is 8 + 2 + 8 = 18 characters, the
            // same layout as RPA.
            _LstFormatRPSVar.Add(new Fmt("Champ variable 2", 2, false));                     // Rang du diagnostic
            _LstFormatRPSVar.Add(new Fmt("Diagnostic variable", 8, false));                  // Diagnostic
        }
        #endregion

        #region Propriétés
        /// <value>Champs de la ligne fixe RPS</value>
        public List<Fmt> LstFormatRPS
        {
            get { return _LstFormatRPS; }
        }

        /// <value>Champs de la ligne de diagnostic RPS</value>
        public List<Fmt> LstFormatRPSVar
        {
            get { return _LstFormatRPSVar; }
        }
        #endregion
    }
}
