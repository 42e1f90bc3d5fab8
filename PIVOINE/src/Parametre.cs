namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Rubriques de la configuration Parametre (Properties.Resources.Parametre)
    /// et codes statut du gestionnaire enregistrés dans le fichier INI.
    /// </summary>
    public class Parametre
    {
        #region Rubriques 'group' de la configuration Parametre
        /// <summary>
        /// Liste des années proposées : &lt;group key="ANNEE_DISPO"&gt;.
        /// </summary>
        public const string ANNEE_DISPO         = "ANNEE_DISPO";
        /// <summary>
        /// Liste des périodes (trimestres) proposées : &lt;group key="LISTE_TRIMESTRE"&gt;.
        /// </summary>
        public const string LISTE_TRIMESTRE     = "LISTE_TRIMESTRE";
        #endregion

        #region Statut du gestionnaire (Utils.SaveParams / Utils.LireStatut)
        /// <summary>
        /// Etablissement sous dotation globale (DGF).
        /// </summary>
        public const string STATUT_DGF          = "1";
        /// <summary>
        /// Etablissement sous objectif quantifié national (OQN).
        /// </summary>
        public const string STATUT_OQN          = "2";
        #endregion
    }
}
