using System;
using System.Globalization;
using System.IO;
using System.Threading;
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
            // A GUID in "N" form gives a new folder per call. The trailing "/" lets callers append
            // file names directly.
            string dossier = Path.Combine(Path.GetTempPath(), "pivoine-tests", Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dossier);
            return dossier;
        }
    }

    /// <summary>
    /// Tests lancés sous la culture fr-FR, celle d'un Windows français (sous Mono : LANG=fr_FR.UTF-8, voir README) :
    /// les dates jj/mm/aaaa des RPS et les numéros d'anomalie sont lus et écrits selon elle.
    /// </summary>
    public abstract class CultureFrancaise : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the culture before
        /// it is switched to fr-FR.
        /// </summary>
        private readonly CultureInfo _cultureAvant = Thread.CurrentThread.CurrentCulture;

        protected CultureFrancaise()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
        }

        /// <summary>
        /// xUnit disposes each test class instance after its test, which puts the thread culture
        /// back.
        /// </summary>
        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _cultureAvant;
        }
    }
}
