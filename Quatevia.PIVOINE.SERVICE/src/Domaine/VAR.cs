namespace Quatevia.PIVOINE.Domaine
{
    /// <summary>
    /// Diagnostic associé d'un RPS ou d'un RPA tel que lu dans la table VAR
    /// </summary>
    public class VAR
    {
        #region Propriétés
        /// <value>Numéro de bulletin</value>
        public int NoBs { get; set; }
        /// <value>Rang du diagnostic</value>
        public string NoSeq { get; set; }
        /// <value>Code du diagnostic</value>
        public string Diag { get; set; }
        #endregion
    }
}
