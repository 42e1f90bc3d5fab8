namespace Quatevia.PIVOINE.Domaine
{
    /// <summary>
    /// Description d'un champ d'enregistrement à largeur fixe.
    /// Le nom est le libellé du contrôle appliqué par FixedWidthFileValidator.
    /// </summary>
    public class Fmt
    {
        #region Constructeur
        /// <summary>
        /// The order of Fmt items in a list fixes each field's offset, which is the sum of the
        /// widths before it.
        /// </summary>
        public Fmt(string nom, int taille, bool optionnel)
        {
            Nom = nom;
            Taille = taille;
            Optionnel = optionnel;
        }
        #endregion

        #region Propriétés
        /// <value>Libellé du contrôle du champ</value>
        public string Nom { get; private set; }
        /// <value>Nombre de caractères du champ</value>
        public int Taille { get; private set; }
        /// <value>Un champ optionnel en erreur ne rejette pas l'enregistrement</value>
        public bool Optionnel { get; private set; }
        #endregion
    }
}
