using System;

// Description   : Classe servant d'EXCEPTION generale pour les exceptions provoquees depuis la classe BDLib
    
namespace QUATEVIA.API.PP.UTILS.BD
{
    /// <summary>
    /// Exception type for errors raised from BDLib, so callers can catch them apart from other
    /// exceptions.
    /// </summary>
    public class BDLibException : System.Exception
    {
        public BDLibException()
        {
        }
        public BDLibException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Keeps the underlying exception as InnerException, so the original cause and its stack
        /// trace are preserved.
        /// </summary>
        public BDLibException(string message, System.Exception inner)
            : base(message, inner)
        {
        }
    }
}
