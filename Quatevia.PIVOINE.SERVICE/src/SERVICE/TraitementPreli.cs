/*
 * Runs preliminary checks on an RPS or RPA record file and keeps only the lines that pass.
 * ControlePreliminaires_RPS or ControlePreliminaires_RPA converts FileToProcess to an ANSI
 * temporary file and reads it line by line. ControleRPS or ControleRPA then calls a fixed chain of
 * check methods on each line by reflection, stopping at the first failure, and writes lines that
 * pass every check to ResultFile. Each failing check adds one to one of the shared instance
 * counters and reports the line through PivoineManager; after the read, the counters are summed
 * into a report. The properties (paths, MinLength, MaxLength, Statut, FINESS, Annee, Trimestre)
 * must be set before a run because the checks read them directly.
 */
using System;
using System.Text;
using System.Data.SqlClient;

using System.IO;
using System.Text.RegularExpressions;
using System.CodeDom.Compiler;

using Quatevia.PIVOINE.COMMON;

namespace Quatevia.PIVOINE.SERVICE
{
    public class TraitementPreli
    {
        /// <summary>
        /// The format code is read as FORMAT_LEN characters starting at zero-based index
        /// POS_FORMAT, so characters 19 to 21 of a line.
        /// </summary>
        private const int POS_FORMAT = 18;
        private const int FORMAT_LEN = 3;

        private string m_LogFile;
        public string LogFile
        {
            get { return m_LogFile; }
            set { m_LogFile = value; }
        }

        private string m_ResultFile;
        public string ResultFile
        {
            get { return m_ResultFile; }
            set { m_ResultFile = value; }
        }




        private string m_FileToProcess;
        public string FileToProcess
        {
            get { return m_FileToProcess; }
            set { m_FileToProcess = value; }
        }

        private string m_Annee;
        public string Annee
        {
            get { return m_Annee; }
            set { m_Annee = value; }
        }

        private string m_Trimestre;
        public string Trimestre
        {
            get { return m_Trimestre; }
            set { m_Trimestre = value; }
        }


        private string m_FINESS;
        public string FINESS
        {
            get { return m_FINESS; }
            set { m_FINESS = value; }
        }



        /// <summary>
        /// Inclusive lower bound on line length, used by verifLongeur.
        /// </summary>
        private int m_MinLength;
        public int MinLength
        {
            get { return m_MinLength; }
            set { m_MinLength = value; }
        }


        /// <summary>
        /// Inclusive upper bound on line length, used by verifLongeur.
        /// </summary>
        private int m_MaxLength;
        public int MaxLength
        {
            get { return m_MaxLength; }
            set { m_MaxLength = value; }
        }


        /// <summary>
        /// Compared with ConstantesPreli.STATUT_DGF in verifFINESS to choose where the FINESS
        /// number sits in a line.
        /// </summary>
        private string m_Statut;
        public string Statut
        {
            get { return m_Statut; }
            set { m_Statut = value; }
        }

        private string m_ErrorFile;
        public string ErrorFile
        {
            get { return m_ErrorFile; }
            set { m_ErrorFile = value; }
        }

        /// <summary>
        /// Passed to every check so that it can choose which PivoineManager list receives the error
        /// message.
        /// </summary>
        public enum TypeControle { RPA, RPS };

        // RPS
        public void ControlePreliminaires_RPS()
        {

            // Counters are instance fields shared by both run methods, so they are reset here so
            // that the report covers only this run.
            m_ErrorLong = m_ErrorCarU = m_ErrorFine = m_ErrorFormat = m_ErrorRPSHorsPeriode = 0;

            TempFileCollection tempFiles = new TempFileCollection();
            // Registered with keepFile false so that tempFiles.Delete in the finally block removes
            // the converted file.
            tempFiles.AddFile(tempFiles.BasePath + ConstantesPreli.FICHIER_RPS_ANSI, false);

            // Left outside the try, so a failure to delete or open ResultFile escapes without
            // being wrapped in PivoineException.
            File.Delete(ResultFile);

            StreamWriter sw_ResulFile = new StreamWriter(ResultFile, false, System.Text.Encoding.Default);
            StreamWriter sw_ErrorFile = null;
            StreamReader stremReader = null;

            try
            {
                sw_ErrorFile = new StreamWriter(ErrorFile, false, System.Text.Encoding.Default);
                QUATEVIA.API.PP.UTILS.Any2ansi any2ansi = new QUATEVIA.API.PP.UTILS.Any2ansi();

                // Any nonzero return from the conversion is treated as failure, and the run stops
                // before any line is read.
                if (any2ansi.any2ansi(FileToProcess, tempFiles.BasePath + ConstantesPreli.FICHIER_RPS_ANSI, true) != 0)
                {
                    throw new Exception(Message.ERR_ENCOD_ANSI);
                }

                // Lecture du fichier de blocs
                stremReader = new StreamReader(tempFiles.BasePath + ConstantesPreli.FICHIER_RPS_ANSI, Encoding.Default);
                string sLine_SEJ = string.Empty;
                int CntLine = 0;
                int nbErreurs;
                // Each line is checked on its own; CntLine counts every line read, whether it is
                // kept or rejected.
                while ((sLine_SEJ = stremReader.ReadLine()) != null)
                {
                    CntLine++;

                    // Controle ligne par ligne
                    ControleRPS(sLine_SEJ, sw_ResulFile, TypeControle.RPS);

                }
                // Closed again in the finally block; a second Close on a StreamReader has no
                // effect.
                stremReader.Close();

                // Ecriture du rapport
                nbErreurs = m_ErrorLong + m_ErrorCarU + m_ErrorFine + m_ErrorFormat + m_ErrorRPSHorsPeriode;

                // The arguments follow the placeholders of Log.CP_RPS_LOG, where the format count
                // comes before the FINESS count, unlike the order of the sum above.
                PivoineManager.RapportPreliminaireRPS(string.Format(Log.CP_RPS_LOG, DateTime.Now.ToString(),
                                                                                CntLine,
                                                                                nbErreurs,
                                                                                m_ErrorLong,
                                                                                m_ErrorCarU,
                                                                                m_ErrorFormat,
                                                                                m_ErrorFine,
                                                                                m_ErrorRPSHorsPeriode));

                // The extra message is added only when at least one line was rejected.
                if (nbErreurs > 0)
                {
                    PivoineManager.RapportPreliminaireRPS(Log.RPRPS_CONSULT_RAPPORT);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including those wrapped by ControleRPS, is rethrown with this
                // method's name and the original exception kept as the inner one.
                throw new PivoineException(ex.Message, ex, "ControlePreliminaires_RPS");
            }
            finally
            {
                // The reader is closed before tempFiles.Delete so that the temporary file is no
                // longer held open when it is deleted.
                if (stremReader != null) stremReader.Close();
                // delete temp file
                tempFiles.Delete();

                // Lines already written stay in ResultFile even when the run ends in an exception.
                sw_ResulFile.Close();
                if (sw_ErrorFile != null) sw_ErrorFile.Close();
            }



        }


        // RPA
        public void ControlePreliminaires_RPA()
        {

            // Same sequence as the RPS run, with the RPA temporary file name, the tControleRPA
            // chain and the RPA report methods; out-of-period RPA lines also use
            // m_ErrorRPSHorsPeriode.
            m_ErrorLong = m_ErrorCarU = m_ErrorFine = m_ErrorFormat = m_ErrorRPSHorsPeriode = 0;

            TempFileCollection tempFiles = new TempFileCollection();
            tempFiles.AddFile(tempFiles.BasePath + ConstantesPreli.FICHIER_RPA_ANSI, false);

            File.Delete(ResultFile);

            StreamWriter sw_ResulFile = new StreamWriter(ResultFile, false, System.Text.Encoding.Default);
            StreamWriter sw_ErrorFile = null;
            StreamReader stremReader = null;

            try
            {
                sw_ErrorFile = new StreamWriter(ErrorFile, false, System.Text.Encoding.Default);
                QUATEVIA.API.PP.UTILS.Any2ansi any2ansi = new QUATEVIA.API.PP.UTILS.Any2ansi();

                if (any2ansi.any2ansi(FileToProcess, tempFiles.BasePath + ConstantesPreli.FICHIER_RPA_ANSI, true) != 0)
                {
                    throw new Exception(Message.ERR_ENCOD_ANSI);
                }

                // Lecture du fichier de blocs
                stremReader = new StreamReader(tempFiles.BasePath + ConstantesPreli.FICHIER_RPA_ANSI, Encoding.Default);
                string sLine_SEJ = string.Empty;
                int CntLine = 0;
                int nbErreurs;
                while ((sLine_SEJ = stremReader.ReadLine()) != null)
                {
                    CntLine++;

                    // Controle ligne par ligne
                    ControleRPA(sLine_SEJ, sw_ResulFile, TypeControle.RPA);

                }
                stremReader.Close();

                // Ecriture du rapport
                nbErreurs = m_ErrorLong + m_ErrorCarU + m_ErrorFine + m_ErrorFormat + m_ErrorRPSHorsPeriode;

                PivoineManager.RapportPreliminaireRPA(string.Format(Log.CP_RPA_LOG, DateTime.Now.ToString(),
                                                                                CntLine,
                                                                                nbErreurs,
                                                                                m_ErrorLong,
                                                                                m_ErrorCarU,
                                                                                m_ErrorFormat,
                                                                                m_ErrorFine,
                                                                                m_ErrorRPSHorsPeriode));


                if (nbErreurs > 0)
                {
                    PivoineManager.RapportPreliminaireRPA(Log.RPRPA_CONSULT_RAPPORT);
                }

            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "ControlePreliminaires_RPA");
            }
            finally
            {
                if (stremReader != null) stremReader.Close();
                // delete temp file
                tempFiles.Delete();

                sw_ResulFile.Close();
                if (sw_ErrorFile != null) sw_ErrorFile.Close();
            }



        }

        private int m_ErrorLong = 0;
        private int m_ErrorCarU = 0;
        private int m_ErrorFormat = 0;
        private int m_ErrorFine = 0;
        private int m_ErrorRPSHorsPeriode = 0;

        /// <summary>
        /// Method names are called by reflection in this order, so each name must match a method on
        /// this class that takes (string, TypeControle) and returns bool; a renamed method fails
        /// only at run time. The order matters because checking stops at the first false.
        /// </summary>
        string[] tControleRPS = { "verifLongeur", "verifCarUtil", "verifFormatRPS", "verifFINESS", "verifHorsPeriodeRPS" };

        public bool verifLongeur(string String2Control, TypeControle type)
        {
            // Both bounds are inclusive: with MinLength 100 and MaxLength 200, a line of 99 or 201
            // characters fails and one of 100 passes.
            bool retVal = String2Control.Length >= MinLength && String2Control.Length <= MaxLength;

            if (!retVal)
            {
                m_ErrorLong++;

                if (type == TypeControle.RPA)
                {
                    PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_LONGUEUR, String2Control));
                }
                else
                {
                    PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_LONGUEUR, String2Control));
                }
            }

            return retVal;
        }

        public bool verifCarUtil(string String2Control, TypeControle type)
        {
            // Accepts only non-empty lines made of ASCII letters, digits and spaces; an accented
            // letter, a tab or any punctuation makes the line fail.
            Regex regex = new Regex("^[a-zA-Z0-9 ]+$");

            bool retVal = regex.IsMatch(String2Control);

            if (!retVal)
            {
                m_ErrorCarU++;

                if (type == TypeControle.RPA)
                {
                    PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_CARACTERE, String2Control));
                }
                else
                {
                    PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_CARACTERE, String2Control));
                }


            }

            return retVal;
        }

        public bool verifFormatRPS(string String2Control, TypeControle type)
        {
            // Case-insensitive comparison of the three characters at index 18 with the current RPS
            // format code; the preceding format code is tried next. The type argument is not used,
            // and errors always go to the RPS list.
            bool retVal = string.Compare(String2Control, POS_FORMAT, ConstantesPreli.FORMAT_RPS, 0, FORMAT_LEN, true) == 0;

            if (!retVal)
            {
                retVal = string.Compare(String2Control, POS_FORMAT, ConstantesPreli.FORMAT_RPS_PRECEDENT, 0, FORMAT_LEN, true) == 0;
            }

            if (!retVal)
            {
                m_ErrorFormat++;

                PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_FORMAT_INCONNU, String2Control));
            }

            return retVal;
        }

        public bool verifFormatRPA(string String2Control, TypeControle type)
        {
            // Same test as verifFormatRPS against the RPA format codes, with errors always
            // reported to the RPA list.
            bool retVal = string.Compare(String2Control, POS_FORMAT, ConstantesPreli.FORMAT_RPA, 0, FORMAT_LEN, true) == 0;

            if (!retVal)
            {
                retVal = string.Compare(String2Control, POS_FORMAT, ConstantesPreli.FORMAT_RPA_PRECEDENT, 0, FORMAT_LEN, true) == 0;
            }

            if (!retVal)
            {
                m_ErrorFormat++;

                PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_FORMAT_INCONNU, String2Control));
            }

            return retVal;
        }


        public bool verifFINESS(string String2Control, TypeControle type)
        {
            int finessPosition;

            // With the DGF status the nine-character FINESS is expected at the start of the line;
            // otherwise it starts at zero-based index 9.
            if (Statut == ConstantesPreli.STATUT_DGF)
            {
                finessPosition = 0;
            }
            else
            {
                finessPosition = 9;
            }

            // Uses string.Compare without a comparison option, so the test is culture-sensitive
            // and case-sensitive over nine characters.
            bool retVal = string.Compare(String2Control, finessPosition, FINESS, 0, 9) == 0;

            if (!retVal)
            {
                m_ErrorFine++;

                if (type == TypeControle.RPA)
                {
                    PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_FINESS_INCOHERENT, String2Control));
                }
                else
                {
                    PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_FINESS_INCOHERENT, String2Control));
                }


            }

            return retVal;
        }

        public bool verifHorsPeriodeRPS(string String2Control, TypeControle type)
        {

            bool retVal = false;
            string sDebut = ConstantesPreli.DEBUT_PERIODE;
            string[] tmonth = { ConstantesPreli.FIN_TRIMESTRE_1, ConstantesPreli.FIN_TRIMESTRE_2, ConstantesPreli.FIN_TRIMESTRE_3, ConstantesPreli.FIN_TRIMESTRE_4 };

            long DB_Deb = 0;
            long DB_Fin = 0;

            try
            {
                int ti;

                // The annual period uses the fourth quarter end as its upper bound; otherwise
                // Trimestre must parse to 1 to 4 to select tmonth[ti - 1].
                if (Trimestre == ConstantesPreli.PERIODE_ANNUELLE)
                {
                    ti = 4;
                }
                else
                {
                    ti = Convert.ToInt32(Trimestre);
                }

                // Bounds are numbers formed by appending the period constants to the year, so
                // comparing them as longs follows calendar order when the parts have fixed width.
                DB_Deb = Convert.ToInt64(Annee.ToString() + sDebut);
                DB_Fin = Convert.ToInt64(Annee.ToString() + tmonth[ti - 1]);


                // date de fin de séquence
                Int64 Date_FinSeq = Convert.ToInt64(String2Control.Substring(120, 4).Trim() + 
                                                    String2Control.Substring(118, 2).Trim() + 
                                                    String2Control.Substring(116, 2).Trim());

                // The date is read as day at 116, month at 118 and year at 120, then joined
                // year-month-day: "15032024" at index 116 gives 20240315, which is then compared
                // with both bounds inclusively.
                retVal = Date_FinSeq >= DB_Deb && Date_FinSeq <= DB_Fin;

                if (!retVal)
                {
                    m_ErrorRPSHorsPeriode++;

                    PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_RPS_HORS_PERIODE, String2Control));
                }

                return retVal;

            }
            catch
            {
                // Any failure here, such as a non-numeric Trimestre, a quarter of 5 (index out of
                // range), a line shorter than 124 characters or a non-numeric date, counts the
                // line as out of period instead of stopping the run.
                m_ErrorRPSHorsPeriode++;

                PivoineManager.RapportListeErreurEnregistPreRPS(string.Format(Log.LOG_RPS_HORS_PERIODE, String2Control));

                return false;
            }
        }


        public bool verifHorsPeriodeRPA(string String2Control, TypeControle type)
        {
            bool retVal = false;
            string sDebut = ConstantesPreli.DEBUT_PERIODE;
            string[] tmonth = { ConstantesPreli.FIN_TRIMESTRE_1, ConstantesPreli.FIN_TRIMESTRE_2, ConstantesPreli.FIN_TRIMESTRE_3, ConstantesPreli.FIN_TRIMESTRE_4 };

            long DB_Deb = 0;
            long DB_Fin = 0;

            try
            {
                int ti;

                // Same period selection as verifHorsPeriodeRPS: the annual period takes the fourth
                // quarter end, otherwise Trimestre picks the bound.
                if (Trimestre == ConstantesPreli.PERIODE_ANNUELLE)
                {
                    ti = 4;
                }
                else
                {
                    ti = Convert.ToInt32(Trimestre);
                }

                DB_Deb = Convert.ToInt64(Annee.ToString() + sDebut);
                DB_Fin = Convert.ToInt64(Annee.ToString() + tmonth[ti - 1]);

                // date de l'acte
                Int64 Date_Acte = Convert.ToInt64(String2Control.Substring(70, 4).Trim() +
                                                    String2Control.Substring(68, 2).Trim() +
                                                    String2Control.Substring(66, 2).Trim());

                // The act date is read as day at 66, month at 68 and year at 70, joined
                // year-month-day; "01022024" at index 66 gives 20240201.
                retVal = Date_Acte >= DB_Deb && Date_Acte <= DB_Fin;

                if (!retVal)
                {
                    m_ErrorRPSHorsPeriode++;

                    PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_RPA_HORS_PERIODE, String2Control));
                }

                return retVal;

            }
            catch
            {
                // Any parse, index or length failure counts the line as out of period and reports
                // it to the RPA list.
                m_ErrorRPSHorsPeriode++;

                PivoineManager.ListeErreurEnregistPreRPA(string.Format(Log.LOG_RPA_HORS_PERIODE, String2Control));

                return false;
            }
        }

        /// <summary>
        /// RPA check chain; it matches the RPS chain except for the format and period checks, and
        /// has the same rules for names and order.
        /// </summary>
        string[] tControleRPA = { "verifLongeur", "verifCarUtil", "verifFormatRPA", "verifFINESS", "verifHorsPeriodeRPA" };

        /// <summary>
        /// Calls each named check on this instance with the line and type until one returns false,
        /// then writes the line only if every check returned true. An exception inside a check
        /// arrives wrapped by reflection, is wrapped again here and ends the whole run.
        /// </summary>
        private void ControleRPA(string _String2Control, StreamWriter _sw_ResulFile, TypeControle type)
        {
            try
            {
                // appel des fonctions à appeler pour controle
                System.Type thistype = this.GetType();

                int iCntControle = 0;

                bool bfResul = true;

                // Short-circuits on the first false, so a line too long is never tested for
                // characters, format, FINESS or period, and only one counter rises per rejected
                // line.
                while (bfResul && iCntControle < tControleRPA.Length)
                {
                    bfResul = Convert.ToBoolean
                        (thistype.InvokeMember
                        (
                         tControleRPA[iCntControle],
                         System.Reflection.BindingFlags.InvokeMethod,
                         null,
                         this,
                         new object[] { 
												_String2Control,
                                                type
											}
                        ));

                    iCntControle++;
                }

                // écriture de la ligne valide
                if (bfResul)
                    _sw_ResulFile.WriteLine(_String2Control);


            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Controle");
            }
        }

        /// <summary>
        /// RPS counterpart of ControleRPA, running tControleRPS with the same stop-at-first-failure
        /// rule and the same write of fully valid lines.
        /// </summary>
        private void ControleRPS(string _String2Control, StreamWriter _sw_ResulFile, TypeControle type)
        {
            try
            {
                // appel des fonctions à appeler pour controle
                System.Type thistype = this.GetType();

                int iCntControle = 0;

                bool bfResul = true;

                // Stops at the first failing check, so each rejected line adds to exactly one
                // counter and appears once in the error list.
                while (bfResul && iCntControle < tControleRPS.Length)
                {
                    bfResul = Convert.ToBoolean
                        (thistype.InvokeMember
                        (
                         tControleRPS[iCntControle],
                         System.Reflection.BindingFlags.InvokeMethod,
                         null,
                         this,
                         new object[] { 
												_String2Control,
                                                type
											}
                        ));

                    iCntControle++;
                }

                // écriture de la ligne valide
                if (bfResul)
                    _sw_ResulFile.WriteLine(_String2Control);


            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "Controle");
            }
        }
    }
}
