/*
 * Static helpers that read and write the TRAITEMENT section of INI parameter files, plus small
 * computations: a quarter number from a list index, an eight-digit date check, and a
 * nine-character identifier from an IPP and a date. Each INI helper opens its file anew from
 * RepTrav plus appSettings entries, so RepTrav must be set first. SaveParams links the files:
 * depending on the status, it copies the EJ value from the FichierParamDGF file or the GEO value
 * from the FichierParamOQN file into FINESS of the main file.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.IO.Compression;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using UTIL;
using System.Configuration;


namespace Quatevia.PIVOINE.SERVICE
{
    public class Utils
    {
        /// <summary>
        /// Chemin du repertoire de travail
        /// </summary>
        public static string RepTrav;       

        /// <summary>
        /// Quarter is the remainder of (index + 1) / 5: index 0 gives 1, 3 gives 4, 4 gives 0, and
        /// -1 gives 0.
        /// </summary>
        public static void CalcNoTrimestre(out int noTrimestre, int selectindexcbx)
        {
            try
            {
                Math.DivRem(selectindexcbx + 1, 5, out noTrimestre);

            }
            catch (Exception ex)
            {
                noTrimestre = 0;
            }
        }

        public static string LireFINESS()
        {
            IniFile gInifile = new IniFile(RepTrav + ConfigurationSettings.AppSettings["FichierParam"] + ConfigurationSettings.AppSettings["IniFile"]);
            // Padding then cutting always yields exactly nine characters: "1234" becomes "1234"
            // plus five spaces, and longer values are truncated.
            string FINness = gInifile.IniReadValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS).PadRight(9, ' ').Substring(0, 9);
            return FINness;

        }

        public static string LireFINESS_GEO()
        {
            IniFile gInifile = new IniFile(RepTrav + ConfigurationSettings.AppSettings["FichierParamOQN"] + ConfigurationSettings.AppSettings["IniFile"]);
            string FINness = gInifile.IniReadValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS_GEO).PadRight(9, ' ').Substring(0, 9);
            return FINness;
        }

        public static string LireFINESS_EJ()
        {
            IniFile gInifile = new IniFile(RepTrav + ConfigurationSettings.AppSettings["FichierParamDGF"] + ConfigurationSettings.AppSettings["IniFile"]);
            string FINness = gInifile.IniReadValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS_EJ).PadRight(9, ' ').Substring(0, 9);
            return FINness;
        }

        public static string LireANNEE()
        {
            IniFile gInifile = new IniFile(RepTrav + ConfigurationSettings.AppSettings["FichierParam"] + ConfigurationSettings.AppSettings["IniFile"]);
            string annee = gInifile.IniReadValue(ParametreIni.TRAITEMENT, ParametreIni.ANNEE);
            return annee;
        }

        public static string LireTRIMESTRE()
        {
            IniFile gInifile = new IniFile(RepTrav + ConfigurationSettings.AppSettings["FichierParam"] + ConfigurationSettings.AppSettings["IniFile"]);
            string trimestre = gInifile.IniReadValue(ParametreIni.TRAITEMENT, ParametreIni.TRIMESTRE);
            return trimestre;
        }

        /// <summary>
        /// The quarter times three gives the quarter's last month, so quarter 2 yields "...-6". A
        /// non-numeric quarter value makes Convert.ToInt32 throw.
        /// </summary>
        public static string ReturnParams()
        {
            return LireFINESS() + "-" + LireANNEE() + "-" + (Convert.ToInt32(LireTRIMESTRE()) * 3).ToString();

        }

        /// <summary>
        /// Returns -1 when the key is empty, and a non-numeric value throws a FormatException.
        /// </summary>
        public static int LireStatut()
        {
            try
            {
            IniFile gInifile = new IniFile(RepTrav + ConfigurationSettings.AppSettings["FichierParam"] + ConfigurationSettings.AppSettings["IniFile"]);
            string code = gInifile.IniReadValue(ParametreIni.TRAITEMENT, ParametreIni.STATUT);
            if (String.IsNullOrEmpty(code))
                return -1;
            return Convert.ToInt32(code);
            }
            catch (Exception e)
            {
            throw e;
            }
        }

        public static void RAZ_FINESS()
        {
            IniFile gInifile = new IniFile(RepTrav + ConfigurationSettings.AppSettings["FichierParam"] + ConfigurationSettings.AppSettings["IniFile"]);
            gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS, string.Empty);
            gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS_EJ, string.Empty);
            gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS_GEO, string.Empty);
        }

        /// <summary>
        /// Quarter and year are always written. Status 1 stores the DGF status with the EJ value as
        /// FINESS, status 2 stores the OQN status with the GEO value, and any other status leaves
        /// both keys unchanged.
        /// </summary>
        public static void SaveParams(int noTrimestre, int Annee, int statut)
        {
            IniFile gInifile = new IniFile(RepTrav + ConfigurationSettings.AppSettings["FichierParam"] + ConfigurationSettings.AppSettings["IniFile"]);

            gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.TRIMESTRE, noTrimestre.ToString());
            gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.ANNEE, Annee.ToString());

            if (statut == 1)
            {
                gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.STATUT, ParametreIni.STATUT_DGF);
                gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS, LireFINESS_EJ());

            }
            else if (statut == 2)
            {
                gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.STATUT, ParametreIni.STATUT_OQN);
                gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS, LireFINESS_GEO());
            }
        }

        public static void SaveFINESS(string FINESS, string FINESSEJ, string FINESSGEO)
        {
            IniFile gInifile = new IniFile(RepTrav + ConfigurationSettings.AppSettings["FichierParam"] + ConfigurationSettings.AppSettings["IniFile"]);
            gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS, FINESS);
            gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS_EJ, FINESSEJ);
            gInifile.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS_GEO, FINESSGEO);

        }

        /// <summary>
        /// The first path builds dd/MM/yyyy text and parses it in the current culture, returning
        /// true only if the input is exactly eight characters long. When that parse fails,
        /// including on input shorter than eight characters, the fallback needs both the regex and
        /// an invariant "ddMMyyyy" parse to succeed. For example, "31022020" fails both paths.
        /// </summary>
        public static bool CtlDatePsy(string DateToControl)
        {

            try
            {
                DateTime date = DateTime.Parse(DateToControl.Substring(0, 2) + "/" + DateToControl.Substring(2, 2) + "/" + DateToControl.Substring(4, 4));
                return DateToControl.Length == 8;
            }
            catch
            {
                DateTime date;
                return Regex.IsMatch(DateToControl, "^((0?[1-9]|[12][0-9]|3[01])([- /_]?)(0[1-9]|1[0-2])\\3([12][0-9])[0-9]{2})?$")
                    && DateTime.TryParseExact(DateToControl, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            }

        }
        /// <summary>
        /// Returns a five-digit absolute day count followed by "NNNN", or "00000NNNN" whenever any
        /// step fails.
        /// </summary>
        public static string calcidsej(string IPP, DateTime DateRef)
        {
            DateTime day1;
            string sDateRef;
            int sommte;
            int daychk;
            int monthchk;
            int yearchk;
            DateTime day2;
            TimeSpan duree;
            string returnidsej;
            try
            {

                // Drops the time of day. Parsing uses the current culture, so the day/month order
                // depends on it.
                sDateRef = DateRef.Day.ToString().PadLeft(2, '0') + "/" + DateRef.Month.ToString().PadLeft(2, '0') + "/" + DateRef.Year.ToString().PadLeft(4, '0');
                day1 = DateTime.Parse(sDateRef);
                if (day1.Year < 1940)
                {
                    // Dates before 1940 get the default identifier.
                    return "00000NNNN";
                }

                sommte = 0;
                // Sums the character codes of the first 17 characters of the IPP. A shorter IPP
                // throws and falls to the default.
                for (int i = 0; i < 17; i++)
                {
                    sommte += IPP[i];
                }

                // The derived date always falls on days 1 to 27, months 1 to 11 and years 1940 to
                // 1950. A sum of 1000 gives 02/11/1950.
                daychk = sommte % 27 + 1;
                monthchk = sommte % 11 + 1;
                yearchk = 1940 + sommte % 11;
                day2 = DateTime.Parse(daychk.ToString().PadLeft(2, '0') + "/" + monthchk.ToString().PadLeft(2, '0') + "/" + yearchk.ToString().PadLeft(4, '0'));

                duree = day1.Subtract(day2);
                // Duration makes the gap positive. With sum 1000 and DateRef 02/11/1951 the gap is
                // 365 days, giving "00365NNNN".
                returnidsej = duree.Duration().TotalDays.ToString().PadLeft(5, '0') + ('N').ToString().PadLeft(4, 'N');
                return returnidsej;
            }
            catch
            {
                return "00000NNNN";
            }


        }

    }
}
