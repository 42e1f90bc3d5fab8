/*
 * Checks the shared building blocks directly: the XML settings reader and the INI round trip of
 * FINESS and period through the static Utils. It also covers the quarter index mapping, IPP
 * encryption and postal code conversion. Only the INI test touches the static Utils.RepTrav, and
 * it points it at its own folder first.
 */
using System;
using System.IO;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Le socle : configuration XML, paramètres INI, cryptage de l'IPP.
    /// </summary>
    public class SocleTests
    {
        [Fact]
        public void UtileConfig_LitGroupesEtValeurs()
        {
            UtileConfig cfg = new UtileConfig("<configuration><appSettings>"
                + "<add key=\"Cle\" value=\"Valeur\" />"
                + "<group key=\"ANNEES\"><item>2025</item><item>2026</item></group>"
                + "</appSettings></configuration>");

            Assert.Equal("Valeur", cfg.GetValeur("Cle"));
            // A missing key gives an empty string.
            Assert.Equal("", cfg.GetValeur("Absente"));
            Assert.Equal(new[] { "2025", "2026" }, cfg.GetGroupeValeur("ANNEES"));
            // A missing group throws Exception itself; Assert.Throws does not accept a subclass.
            Assert.Throws<Exception>(() => cfg.GetGroupeValeur("ABSENT"));
        }

        [Fact]
        public void Utils_ParametresIni_FontLAllerRetour()
        {
            Utils.RepTrav = Dossiers.Nouveau();
            Directory.CreateDirectory(Utils.RepTrav + "/Parametre/");

            Utils.SaveFINESS("750000001", "750000001", "750000002");
            Utils.SaveParams(3, 2026, 2);

            // With status 2 the third saved FINESS, 750000002, is read back. After switching to
            // status 1 the reader returns 750000001.
            Assert.Equal("750000002", Utils.LireFINESS());
            Assert.Equal("2026", Utils.LireANNEE());
            Assert.Equal("3", Utils.LireTRIMESTRE());
            Assert.Equal(2, Utils.LireStatut());
            // ReturnParams joins the FINESS, the year and a period code with dashes.
            Assert.Equal("750000002-2026-9", Utils.ReturnParams());

            Utils.SaveParams(1, 2026, 1);
            Assert.Equal(1, Utils.LireStatut());
            Assert.Equal("750000001", Utils.LireFINESS());
        }

        [Fact]
        public void Utils_CalcNoTrimestre_DonneLesCinqPositions()
        {
            // Indexes 0 to 3 give quarters 1 to 4, and index 4 gives 0.
            int[] attendus = { 1, 2, 3, 4, 0 };
            for (int index = 0; index < 5; index++)
            {
                int noTrimestre;
                Utils.CalcNoTrimestre(out noTrimestre, index);
                Assert.Equal(attendus[index], noTrimestre);
            }
        }

        [Fact]
        public void CryptIPP_DonneUnCodeStableDeSeizeCaracteres()
        {
            CryptIPP crypt = new CryptIPP();
            string code = crypt.GetIPPCrypt("00000000000000012345");

            Assert.Equal(16, code.Length);
            // A second instance gives the same code, and changing one digit of the input changes
            // the code.
            Assert.Equal(code, new CryptIPP().GetIPPCrypt("00000000000000012345"));
            Assert.NotEqual(code, crypt.GetIPPCrypt("00000000000000012346"));
        }

        [Fact]
        public void CodeGeo_RejetteUnCodePostalMalForme()
        {
            string table = AppDomain.CurrentDomain.BaseDirectory + "/../REF/QUATEVIA_REFCODEGEO.ANO";
            CodeGeo geo = new CodeGeo();

            Assert.Equal("75001", geo.CodePost2CodeGeo("75001", table));
            Assert.True(geo.bCodeGeoOK);

            // A letter in the postal code gives 99999 and clears bCodeGeoOK.
            Assert.Equal("99999", geo.CodePost2CodeGeo("7500A", table));
            Assert.False(geo.bCodeGeoOK);

            // Table déjà ouverte en lecture par une autre conversion : la conversion la lit aussi
            using (FileStream autre = new FileStream(table, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.Equal("75001", geo.CodePost2CodeGeo("75001", table));
            }
        }
    }
}
