using System.Collections.Generic;

namespace Quatevia.PIVOINE.Domaine
{
    /// <summary>
    /// Champs de la ligne fixe RPA (numéro de bulletin + 90 caractères, 98 au total)
    /// et de la ligne de diagnostic RPA (numéro de bulletin + rang sur 2 + diagnostic, 18 au total).
    /// Chaque champ porte le libellé du contrôle de FixedWidthFileValidator qui le valide.
    /// Aucun contrôle n'admet un identifiant alphanumérique de 20 caractères cadré à gauche :
    /// l'IPP est contrôlé par tranches de 5 par « Champ RPA 16 » (chiffres, lettres, espaces).
    /// </summary>
    public class FormatRPA
    {
        #region Données membres
        private List<Fmt> _LstFormatRPA;
        private List<Fmt> _LstFormatRPAVar;
        #endregion

        #region Constructeur
        public FormatRPA()
        {
            _LstFormatRPA = new List<Fmt>();
            // Offsets follow from list order: NoBs 0-7, the two FINESS 8-16 and 17-25, NoFormat
            // 26-28, IPP 29-48, DateNaiss from 49.
            _LstFormatRPA.Add(new Fmt("Champ RPA 0", 8, false));                             // NoBs
            _LstFormatRPA.Add(new Fmt("Champ RPA 4", 9, false));                             // FinessJur
            _LstFormatRPA.Add(new Fmt("Champ RPA 4", 9, false));                             // FinessGeo
            _LstFormatRPA.Add(new Fmt("Champ RPA 2", 3, true));                              // NoFormat
            // The four 5-character slices together cover the 20-character IPP. Each slice is
            // optional, so an error in one does not reject the record.
            _LstFormatRPA.Add(new Fmt("Champ RPA 16", 5, true));                             // Ipp (1 à 5)
            _LstFormatRPA.Add(new Fmt("Champ RPA 16", 5, true));                             // Ipp (6 à 10)
            _LstFormatRPA.Add(new Fmt("Champ RPA 16", 5, true));                             // Ipp (11 à 15)
            _LstFormatRPA.Add(new Fmt("Champ RPA 16", 5, true));                             // Ipp (16 à 20)
            _LstFormatRPA.Add(new Fmt("Champ RPA 5", 8, false));                             // DateNaiss
            _LstFormatRPA.Add(new Fmt("Champ RPA 8", 1, false));                             // Sexe
            _LstFormatRPA.Add(new Fmt("Champ RPA 7", 5, true));                              // CodPost
            _LstFormatRPA.Add(new Fmt("Champ RPA 15", 2, true));                             // NatPec
            _LstFormatRPA.Add(new Fmt("Champ RPA 3", 4, true));                              // Noum
            _LstFormatRPA.Add(new Fmt("Champ RPA 16", 5, true));                             // NoSecteur
            // DatAct covers 74-81, NaturAct 82, LieuAct 83-85, then three single characters fill
            // 86-88.
            _LstFormatRPA.Add(new Fmt("Champ RPA 5", 8, false));                             // DatAct
            _LstFormatRPA.Add(new Fmt("Champ RPA 14", 1, true));                             // NaturAct
            _LstFormatRPA.Add(new Fmt("Champ RPA 2", 3, true));                              // LieuAct
            _LstFormatRPA.Add(new Fmt("Champ RPA 14", 1, true));                             // CatProFint
            _LstFormatRPA.Add(new Fmt("Champ RPA 15", 1, true));                             // NbInterv
            _LstFormatRPA.Add(new Fmt("Champ RPA 14", 1, true));                             // InactivLib
            // Dp covers 89-96 and NbDiag is character 97, the last one.
            _LstFormatRPA.Add(new Fmt("Champ RPA 17", 8, false));                            // Dp
            // The widths add up to 98, so inserting or resizing a field shifts every field after
            // it.
            _LstFormatRPA.Add(new Fmt("Champ RPA 18", 1, false));                            // NbDiag

            _LstFormatRPAVar = new List<Fmt>();
            _LstFormatRPAVar.Add(new Fmt("Champ variable 1", 8, false));                     // NoBs
            // With the rank on 2 characters, the diagnostic line is 8 + 2 + 8 = 18 characters.
            _LstFormatRPAVar.Add(new Fmt("Champ variable 2", 2, false));                     // Rang du diagnostic (2 car., comme RPS : DecoupRIM)
            _LstFormatRPAVar.Add(new Fmt("Diagnostic variable", 8, false));                  // Diagnostic
        }
        #endregion

        #region Propriétés
        /// <value>Champs de la ligne fixe RPA</value>
        public List<Fmt> LstFormatRPA
        {
            get { return _LstFormatRPA; }
        }

        /// <value>Champs de la ligne de diagnostic RPA</value>
        public List<Fmt> LstFormatRPAVar
        {
            get { return _LstFormatRPAVar; }
        }
        #endregion
    }
}
