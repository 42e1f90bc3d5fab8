using System;
using System.Windows.Forms;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Point d'entrée de l'application
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment for its UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmPivoine());
        }
    }
}
