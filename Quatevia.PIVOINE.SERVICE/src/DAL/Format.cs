using System.Data;

namespace Quatevia.Pivoine.DAL
{
    /// <summary>
    /// Un champ à largeur fixe d'une ligne à insérer en base.
    /// Le nom est celui du paramètre de la requête (@Nom, ou le nom tel quel s'il porte déjà son préfixe).
    /// </summary>
    public class Format
    {
        #region Constructeur
        /// <param name="nom">Nom du paramètre de la requête</param>
        /// <param name="taille">Nombre de caractères du champ dans la ligne (0 hors fichier)</param>
        /// <param name="type">Type du paramètre</param>
        /// <param name="nullable">Un champ texte vide est inséré à NULL</param>
        public Format(string nom, int taille, DbType type, bool nullable)
        {
            // Nom is passed unchanged as the parameter name, so it must match the placeholder in
            // the query text.
            Nom = nom;
            // With Taille 0 the field reads no characters and the offset does not advance, so its
            // text is always empty before conversion.
            Taille = taille;
            Type = type;
            Nullable = nullable;
        }
        #endregion

        #region Propriétés
        /// <value>Nom du paramètre</value>
        public string Nom { get; private set; }
        /// <value>Nombre de caractères du champ</value>
        public int Taille { get; private set; }
        /// <value>Type du paramètre</value>
        public DbType Type { get; private set; }
        /// <value>Un texte vide est inséré à NULL (les dates et nombres vides le sont toujours)</value>
        public bool Nullable { get; private set; }
        #endregion
    }
}
