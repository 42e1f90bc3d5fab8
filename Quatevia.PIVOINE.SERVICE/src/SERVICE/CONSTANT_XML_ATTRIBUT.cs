namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Noms des attributs XML lus dans les fichiers de configuration (UtileConfig).
    /// </summary>
    public class CONSTANT_XML_ATTRIBUT
    {
        #region Constantes
        /// <summary>
        /// Attribut portant la valeur d'une clé : &lt;add key="..." value="..." /&gt;
        /// </summary>
        public const string ATTRIBUT_VALUE = "value";
        #endregion
    }
}
