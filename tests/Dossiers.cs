using System;
using System.IO;
using Xunit;

// Le traitement partage des champs statiques (Utils.RepTrav, PivoineManager) : pas de tests en parallèle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Dossiers de travail temporaires des tests.
    /// </summary>
    internal static class Dossiers
    {
        public static string Nouveau()
        {
            string dossier = Path.Combine(Path.GetTempPath(), "pivoine-tests", Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dossier);
            return dossier;
        }
    }
}
