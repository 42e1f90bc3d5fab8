using System;

namespace Quatevia.PIVOINE.COMMON
{
    /// <summary>
    /// Exception levée par les traitements PIVOINE : porte le message d'origine,
    /// l'exception interne et l'endroit (méthode, classe) où l'erreur a été interceptée.
    /// L'erreur est inscrite dans le journal du traitement dès sa création.
    /// </summary>
    [Serializable]
    public class PivoineException : Exception
    {
        #region Constructeur
        /// <summary>
        /// Crée l'exception et l'inscrit dans le journal.
        /// </summary>
        /// <param name="message">Message affiché à l'utilisateur</param>
        /// <param name="inner">Exception d'origine</param>
        /// <param name="where">Endroit où l'erreur a été interceptée</param>
        public PivoineException(string message, Exception inner, string where)
            : base(message, inner)
        {
            // Logging happens on construction, so an instance that is created but never thrown
            // still leaves a log line. GestionBase relies on this to report the failures it
            // returns as false.
            PivoineManager.trace("Erreur (" + where + ") : " + message);
        }
        #endregion
    }
}
