using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Quatevia.PIVOINE
{
    /// <summary>
    /// Point d'entrée de l'application
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Les traitements lisent les dates JJ/MM/AAAA comme sous un Windows français (DateTime.Parse) :
            // culture fr-FR quelle que soit celle de la machine (sous Mono, celle que donne LANG).
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            Application.Run(new frmPivoine());
        }
    }
}
