using System.Runtime.CompilerServices;

namespace Utilities
{
    /// <summary>
    /// Préparation des fenêtres avant leur construction
    /// </summary>
    public static class StartupHelper
    {
        /// <summary>
        /// Charge la table des chaînes avant InitializeComponent, qui la lit pour chaque contrôle
        /// </summary>
        public static void Warmup()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Localization.StringTable).TypeHandle);
        }
    }
}
