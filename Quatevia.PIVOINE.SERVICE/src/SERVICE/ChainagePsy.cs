/*
 * Checks how two input files chain together through a database, and produces a fixed-width result
 * file, an XML error summary and a running text report. Creer_ANO is the only public entry, and it
 * calls the private steps in a fixed order: load the HospPMSI file, load the AnoHosp file, run
 * cross-table checks that log and delete rows, report the rows of SELECT_HOSP_PMSI, write the
 * result lines with per-control counts, and then drop the work tables. Each step reaches the
 * database through the one GestionBase field and passes data on only through the tables it creates
 * or fills, so every step depends on the ones before it. Paths, FINESS numbers and the working
 * directory come from properties that must be set before Creer_ANO, and AnoLog exposes the
 * AnoDataSet built during output.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Configuration;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Holds one run's settings in string properties and is not reset between calls, so a second
    /// Creer_ANO on the same instance reuses the same GestionBase and replaces the data set behind
    /// AnoLog.
    /// </summary>
    public class ChainagePsy
    {
        /// <summary>
        /// Backing fields for the public properties below; the steps read the AnoHosp, HospPMSI,
        /// result, working-directory and FINESS values.
        /// </summary>
        private string chaineAnoHosp_File;
        private string cchaineHospPMSI_File;
        private string cAccesBD;
        private string cchaineLogFile;
        private string cchaineOutputDir;
        private string cchaineReferenceDir;
        private string cchaineRepTrav;
        private string cchaineResultFile;
        private string cchaineFicTra;
        /// <summary>
        /// Read directly by fichierSortieChainage, which calls PadRight(9) on it; it must be
        /// non-null before that step, or the output step throws.
        /// </summary>
        private string cchaineFINESS_EJ;
        /// <summary>
        /// Same rule as the EJ number: it is padded right to 9 characters in every output line and
        /// must be non-null by then.
        /// </summary>
        private string cchaineFINESS_GEO;

        /// <summary>
        /// Single data-access object created in the constructor and shared by every step; the
        /// tables one step creates or fills are read by later steps through this same instance.
        /// </summary>
        private Quatevia.Pivoine.DAL.GestionBase aGestionBase;
        /// <summary>
        /// Rebuilt from scratch by fichierSortieChainage on each run; it holds one ERREUR row per
        /// failing control position and six TYPE_ERREUR count rows.
        /// </summary>
        private AnoDataSet dsChainage;

        /// <summary>
        /// Returns null until a run reaches the point in fichierSortieChainage where the data set
        /// is constructed; after that it holds the latest run's set.
        /// </summary>
        public AnoDataSet AnoLog
        {
            get { return dsChainage; }
        }

        /// <summary>
        /// Joined to an app setting and a fixed name with plain string concatenation when the XML
        /// summary is written, so any separator between these parts has to come from the values
        /// themselves.
        /// </summary>
        public string chaineRepTrav
        {
            get { return cchaineRepTrav; }
            set { cchaineRepTrav = value; }
        }

        public string chaineFINESS_EJ
        {
            get { return cchaineFINESS_EJ; }
            set { cchaineFINESS_EJ = value; }
        }

        public string chaineFINESS_GEO
        {
            get { return cchaineFINESS_GEO; }
            set { cchaineFINESS_GEO = value; }
        }

        public string chaineReferenceDir
        {
            get { return cchaineReferenceDir; }
            set { cchaineReferenceDir = value; }
        }

        public string chaineLogFile
        {
            get { return cchaineLogFile; }
            set { cchaineLogFile = value; }
        }

        public string chaineOutputDir
        {
            get { return cchaineOutputDir; }
            set { cchaineOutputDir = value; }
        }

        /// <summary>
        /// Must name an existing file when Creer_ANO runs; if it does not, the AnoHosp load step
        /// throws FileNotFoundException carrying this path, and Creer_ANO wraps it.
        /// </summary>
        public string AnoHosp_File
        {
            get { return chaineAnoHosp_File; }
            set { chaineAnoHosp_File = value; }
        }

        /// <summary>
        /// Must name an existing file; it is the first file Creer_ANO reads, so a wrong path stops
        /// the run before any table is created.
        /// </summary>
        public string chaineHospPMSI_File
        {
            get { return cchaineHospPMSI_File; }
            set { cchaineHospPMSI_File = value; }
        }

        public string accesBD
        {
            get { return cAccesBD; }
            set { cAccesBD = value; }
        }

        /// <summary>
        /// Deleted and rewritten on every run by fichierSortieChainage; one line is written per row
        /// returned by SELECT_ANO_FINAL.
        /// </summary>
        public string chaineResultFile
        {
            get { return cchaineResultFile; }
            set { cchaineResultFile = value; }
        }

        public string chaineFicTra
        {
            get { return cchaineFicTra; }
            set { cchaineFicTra = value; }
        }

        /// <summary>
        /// A line passes only if it is exactly 135 characters long and its 8 characters at
        /// positions 8 to 15 equal MagicSign_8 computed over the 119 characters from position 16 to
        /// the end. Any other length returns false without computing the signature.
        /// </summary>
        private bool VerifierFormatAnoHosp(string chaine)
        {
            bool resultat = false;
            if (chaine.Length == 135)
            {
                if (QUATEVIA.API.PP.COMMUN.MAGIC.MagicSign.MagicSign_8(chaine.Substring(16)) == chaine.Substring(8, 8))
                    resultat = true;
            }
            return resultat;
        }

        /// <summary>
        /// Applies exactly the same length and signature test as VerifierFormatAnoHosp; the
        /// download pass calls this name.
        /// </summary>
        private bool VerifierFormatAnoHospPourDownload(string chaine)
        {
            return VerifierFormatAnoHosp(chaine);
        }

        /// <summary>
        /// Validates the AnoHosp file line by line, writes the accepted lines with their first 16
        /// characters removed to a file in the temp directory, and reports counts. It then creates
        /// the ANO_HOSP table, loads a temp-directory file into it through five column descriptors,
        /// and runs DELETE_ANO_HOSP. It runs after the HospPMSI load, and later steps depend on the
        /// ANO_HOSP table it fills.
        /// </summary>
        private void creationFichierResultatAnaChainagePremierControleChainagePourDownload()
        {
            // Checked outside the try block, so a missing file leaves as a FileNotFoundException
            // rather than the PivoineException built at the end of this method.
            if (!File.Exists(AnoHosp_File))
            {
                throw new FileNotFoundException(MemoryPatching.Patcher.DecryptString(8764), AnoHosp_File);
            }
            try
            {

                // Path.GetTempPath ends with a directory separator, so file names are simply
                // appended to it.
                var tmp = Path.GetTempPath();
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    Quatevia.PIVOINE.SERVICE.Log.RCS_P2_RAPPORT_CHAINAGE_SEJOUR
                );
                string sNomFichTrans = tmp + MemoryPatching.Patcher.DecryptString(8824);
                // File.Delete does not throw when the file is absent, and the writer opens with
                // append set to false, so each run starts from an empty file.
                File.Delete(sNomFichTrans);
                StreamWriter swOut = new StreamWriter(sNomFichTrans, false, Encoding.Default);

                StreamReader srIn = new StreamReader(AnoHosp_File, Encoding.Default);
                string chaine = string.Empty;
                int nb_ligne_ignore = 0, nb_ok = 0, nb_ko = 0, nb_ligne_lu = 0;

                // Every line read falls into exactly one of three counters, so nb_ligne_lu always
                // equals nb_ligne_ignore + nb_ok + nb_ko; for example, 10 lines with 1 empty and 2
                // rejected report 10 read, 7 ok and 2 ko.
                while ((chaine = srIn.ReadLine()) != null)
                {
                    nb_ligne_lu++;
                    // Only truly empty lines are ignored; a line of spaces is non-empty, so it
                    // goes through the format check and counts as rejected.
                    if (chaine.Length == 0)
                    {
                        nb_ligne_ignore++;
                    }
                    else if (VerifierFormatAnoHospPourDownload(chaine))
                    {
                        nb_ok++;
                        // Lines that reach this branch passed the 135-character test, so the
                        // suffix is always appended here before the cut below.
                        if (chaine.Length == 135)
                        {
                            chaine = chaine + MemoryPatching.Patcher.DecryptString(8858);
                        }
                        // Removes the 8-character field at positions 0 to 7 and the 8-character
                        // signature at positions 8 to 15, so the 119 signed characters plus the
                        // suffix are written.
                        chaine = chaine.Remove(0, 16);
                        swOut.WriteLine(chaine);
                    }
                    else
                    {
                        nb_ko++;
                        // The rejected line is passed whole to the error report, and reading
                        // continues with the next line.
                        Quatevia.PIVOINE.COMMON.PivoineManager.ErreurAnoHospChainageSejour(chaine);
                    }
                } //while ((chaine = srIn.ReadLine()) != null)

                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    string.Format(Quatevia.PIVOINE.SERVICE.Log.RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR, nb_ligne_lu, nb_ok, nb_ko)
                );
                if (nb_ko > 0)
                {
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                        Quatevia.PIVOINE.SERVICE.Log.RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR
                    );
                }
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    string.Format(Quatevia.PIVOINE.SERVICE.Log.RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR, nb_ligne_ignore)
                );
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    Quatevia.PIVOINE.SERVICE.Log.FIN_RAPPORT
                );

                // The writer is closed before the load below so that its buffered lines reach the
                // disk; these closes happen only when the loop finishes without an exception.
                swOut.Close();
                srIn.Close();
                // Throwing after the report keeps the counts in the report even when nothing
                // passed; an empty input file gives 0 read, 0 ok and 0 ko and ends here.
                if (nb_ok == 0)
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(8868) + Environment.NewLine + MemoryPatching.Patcher.DecryptString(8906));
                }

                // The table must exist before the file load below inserts into it; a false return
                // from the DAL becomes an exception.
                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_HOSP))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(9030));
                }
                StreamReader sr = new StreamReader(tmp + MemoryPatching.Patcher.DecryptString(9098));
                // Five descriptors, each with a name from the string table, an integer size (4,
                // 17, 20, 78 and 3) and DbType.String, handed together to
                // InsertionParFichierParFormat.
                List<Pivoine.DAL.Format> formatsDonnees = new List<Pivoine.DAL.Format>();
                formatsDonnees.Add(new Pivoine.DAL.Format(MemoryPatching.Patcher.DecryptString(9132), 4, DbType.String, false));
                formatsDonnees.Add(new Pivoine.DAL.Format(MemoryPatching.Patcher.DecryptString(9154), 17, DbType.String, true));
                formatsDonnees.Add(new Pivoine.DAL.Format(MemoryPatching.Patcher.DecryptString(9168), 20, DbType.String, true));
                formatsDonnees.Add(new Pivoine.DAL.Format(MemoryPatching.Patcher.DecryptString(9186), 78, DbType.String, false));
                formatsDonnees.Add(new Pivoine.DAL.Format(MemoryPatching.Patcher.DecryptString(9204), 3, DbType.String, true));

                // The finally block closes the reader whether the insertion returns false, throws
                // or succeeds.
                try
                {
                    if (!aGestionBase.InsertionParFichierParFormat(Requete.INSERTION_ANO_HOSP, sr, formatsDonnees))
                    {
                        throw new Exception(MemoryPatching.Patcher.DecryptString(9224));
                    }
                }
                finally
                {
                    sr.Close();
                }
                // Runs on the table just filled, before any other step reads ANO_HOSP.
                if (!aGestionBase.Delete(Requete.DELETE_ANO_HOSP))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(9308));
                }
            }
            catch (Exception e)
            {
                // Every failure in this step, including the explicit throws above, is rethrown as
                // a PivoineException with the original message and inner exception.
                throw new Quatevia.PIVOINE.COMMON.PivoineException(e.Message, e, MemoryPatching.Patcher.DecryptString(9360));
            }
        }

        private string CorrectionCaracteres(string sCle)
        {
            //premier caractere
            if (sCle.Substring(4, 1) == MemoryPatching.Patcher.DecryptString(9398) || sCle.Substring(4, 1) == MemoryPatching.Patcher.DecryptString(9404))
            {
                sCle = sCle.Remove(4, 1);
                sCle = sCle.Insert(4, MemoryPatching.Patcher.DecryptString(9410));
            }

            //deuxième caractere 
            if (sCle.Substring(5, 1) == MemoryPatching.Patcher.DecryptString(9416) || sCle.Substring(5, 1) == MemoryPatching.Patcher.DecryptString(9422))
            {
                sCle = sCle.Remove(5, 1);
                sCle = sCle.Insert(5, MemoryPatching.Patcher.DecryptString(9428));
            }

            //troisième caractere 
            if (sCle.Substring(6, 1) == MemoryPatching.Patcher.DecryptString(9434))
            {
                sCle = sCle.Remove(6, 1);
                sCle = sCle.Insert(6, MemoryPatching.Patcher.DecryptString(9440));
            }
            else if (sCle.Substring(6, 1) == MemoryPatching.Patcher.DecryptString(9446))
            {
                sCle = sCle.Remove(6, 1);
                sCle = sCle.Insert(6, MemoryPatching.Patcher.DecryptString(9452));
            }

            return sCle;
        }

        /// <summary>
        /// Validates the HospPMSI file by line length alone, pads accepted lines to 40 characters
        /// in a temp-directory file, and reports counts. It then creates the HOSP_PMSI table, loads
        /// a temp-directory file through two column descriptors, runs two updates and then a
        /// delete. Creer_ANO calls it first, before the AnoHosp load.
        /// </summary>
        private void creationFichierResultatAnaChainagePremierControleChainage()
        {
            // Checked outside the try block, so a missing file surfaces as FileNotFoundException
            // until Creer_ANO wraps it.
            if (!File.Exists(chaineHospPMSI_File))
            {
                throw new FileNotFoundException(MemoryPatching.Patcher.DecryptString(9458), chaineHospPMSI_File);
            }

            try
            {
                string tmp = System.IO.Path.GetTempPath();
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    Quatevia.PIVOINE.SERVICE.Log.RCS_P1_RAPPORT_CHAINAGE_SEJOUR
                );
                string sNomFichTrans = System.IO.Path.GetTempPath() + MemoryPatching.Patcher.DecryptString(9520);

                // The delete does not fail on an absent file, and the writer truncates in any
                // case, so stale lines from an earlier run are never kept.
                File.Delete(sNomFichTrans);
                StreamWriter swOut = new StreamWriter(sNomFichTrans, false, Encoding.Default);

                StreamReader srIn = new StreamReader(chaineHospPMSI_File, Encoding.Default);

                string chaine = string.Empty;
                int nb_ligne_ignore = 0, nb_ok = 0, nb_ko = 0, nb_ligne_lu = 0;

                while ((chaine = srIn.ReadLine()) != null)
                {
                    nb_ligne_lu++;
                    // Only zero-length lines are ignored; all other lines are judged by length
                    // below.
                    if (chaine.Length == 0)
                    {
                        nb_ligne_ignore++;
                    }
                    else if (chaine.Length > 20 && chaine.Length < 41)
                    {
                        nb_ok++;
                        // Pads every accepted line to a fixed 40 characters; the 25-character
                        // example gains 15 trailing spaces.
                        swOut.WriteLine(chaine.PadRight(40));
                    }
                    else
                    {
                        nb_ko++;
                        Quatevia.PIVOINE.COMMON.PivoineManager.ErreurHospPmsiChainageSejour(chaine);
                    }
                } //while ((chaine = srIn.ReadLine()) != null)

                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    string.Format(Quatevia.PIVOINE.SERVICE.Log.RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR, nb_ligne_lu, nb_ok, nb_ko)
                );
                if (nb_ko > 0)
                {
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                        Quatevia.PIVOINE.SERVICE.Log.RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR
                    );
                }
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    string.Format(Quatevia.PIVOINE.SERVICE.Log.RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR, nb_ligne_ignore)
                );
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    Quatevia.PIVOINE.SERVICE.Log.FIN_RAPPORT
                );


                // Closed only after the loop and the report, and before the load that reads from
                // the temp directory.
                swOut.Close();
                srIn.Close();

                // Throws after the report is written, so a file with no accepted line still leaves
                // its counts in the report.
                if (nb_ok == 0)
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(9558) + Environment.NewLine + MemoryPatching.Patcher.DecryptString(9598));
                } //if (nb_ok == 0)

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_HOSP_PMSI))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(9724));
                }
                StreamReader sr = new StreamReader(tmp + MemoryPatching.Patcher.DecryptString(9794));
                List<Pivoine.DAL.Format> formatsDonnees = new List<Pivoine.DAL.Format>();
                // The two integer sizes, 20 and 20, add up to 40, the width every accepted line
                // was padded to.
                formatsDonnees.Add(new Pivoine.DAL.Format(MemoryPatching.Patcher.DecryptString(9832), 20, DbType.String, true));
                formatsDonnees.Add(new Pivoine.DAL.Format(MemoryPatching.Patcher.DecryptString(9846), 20, DbType.String, true));

                // The finally block closes the reader whatever the outcome of the insertion.
                try
                {
                    if (!aGestionBase.InsertionParFichierParFormat(Requete.INSERT_HOSP_PMSI, sr, formatsDonnees))
                    {
                        throw new Exception(MemoryPatching.Patcher.DecryptString(9864));
                    }
                }
                finally
                {
                    sr.Close();
                }

                // The two updates run before DELETE_HOSP_PMSI_NOSEJ, so the delete works on the
                // values they have just updated.
                if (!aGestionBase.Update(Requete.UPDATE_HOSP_PMSI_TRIMIDADMIN))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(9924));
                }

                if (!aGestionBase.Update(Requete.UPDATE_HOSP_PMSI_TRIMNOSEJ))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(10004));
                }

                if (!aGestionBase.Delete(Requete.DELETE_HOSP_PMSI_NOSEJ))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(10080));
                }

            }
            catch (Exception e)
            {
                throw new Quatevia.PIVOINE.COMMON.PivoineException(e.Message, e, MemoryPatching.Patcher.DecryptString(10146));
            }
        }

        /// <summary>
        /// Parses the text with DateTime.Parse under the current culture and returns month and year
        /// as MMYYYY; a date of 7 March 2015 gives "032015". On any parse failure it returns six
        /// spaces, so the output field keeps its width.
        /// </summary>
        private string calculMoisAnnee(string dateModifSortie)
        {
            string sMoisAnnee = string.Empty;

            try
            {
                DateTime dtModifSortie = DateTime.Parse(dateModifSortie);
                int iMois = dtModifSortie.Month;
                sMoisAnnee = iMois.ToString().PadLeft(2, '0') + dtModifSortie.Year.ToString().PadLeft(4, '0');
            }
            catch
            {
                sMoisAnnee = "".PadLeft(6);
            }

            return sMoisAnnee;
        }

        /// <summary>
        /// Wraps Utils.calcidsej so that any failure in it becomes a PivoineException; the result
        /// is always exactly 6 characters.
        /// </summary>
        private string calculIdSejour(string idadmin, DateTime dentree)
        {
            try
            {
                // PadLeft(6) then Substring(0, 6) fixes the length: "1234" becomes "  1234", and
                // "12345678" is cut to "123456". The caller splits it into its first 5 characters
                // and its sixth.
                return Utils.calcidsej(idadmin, dentree).PadLeft(6).Substring(0, 6);
            }
            catch (Exception e)
            {
                throw new Quatevia.PIVOINE.COMMON.PivoineException(e.Message, e, MemoryPatching.Patcher.DecryptString(10186));
            }
        }

        /// <summary>
        /// Builds the final ANO table and its indexes, writes one fixed-width line per selected row
        /// to chaineResultFile, and records each failing control position in dsChainage. It then
        /// saves dsChainage as XML in the working directory. It needs the INFOSEJ, ANO_HOSP and
        /// ANO_PMSI data left by the earlier steps.
        /// </summary>
        private void fichierSortieChainage()
        {
            StreamWriter swSortieChainageSejour = null;
            try
            {
                // The old result file is deleted and a new one opened before any database work, so
                // a failure later in this method leaves a partial or empty result file.
                File.Delete(chaineResultFile);
                swSortieChainageSejour = new StreamWriter(chaineResultFile, false, Encoding.Default);
                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_FINAL))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(10212));
                }

                // Index statements also go through CreationNouvelleTable; the ANO_FINAL indexes
                // are created here, before the two insertions.
                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_INFOSEJ))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(10292));
                }

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_ANO_PMSI_NOSEJ))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(10366));
                }

                if (!aGestionBase.Insertion(Requete.INSERT_ANO_FINAL))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(10450));
                }

                // The two insertions run in this order into the same table, and the final index is
                // created only after both.
                if (!aGestionBase.Insertion(Requete.INSERT_ANO_FINAL2))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(10514));
                }

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_ANOFIN))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(10582));
                }


                // Each row gives the admission id in column 0, the exit date in 1, the modified
                // exit date in 2, a control code of at least six characters in 3, columns 4 and 5
                // as text fields, and in column 6 a return code suffix.
                List<List<object>> interrogationBase = aGestionBase.Selection(Requete.SELECT_ANO_FINAL);

                string idsej = string.Empty;

                // A new data set is made on every run; AnoLog sees it from this point on, even if
                // the loop below later fails.
                dsChainage = new AnoDataSet();
                // The six type rows are created now but added to the table only after the loop,
                // once their NbErreur counts are known.
                AnoDataSet.TYPE_ERREURRow oTypeErreur = dsChainage.TYPE_ERREUR.NewTYPE_ERREURRow();
                oTypeErreur.NumControl = 1;
                oTypeErreur.LibType = Message.LIB_TYPE1;
                AnoDataSet.TYPE_ERREURRow oTypeErreur2 = dsChainage.TYPE_ERREUR.NewTYPE_ERREURRow();
                oTypeErreur2.NumControl = 2;
                oTypeErreur2.LibType = Message.LIB_TYPE2;
                AnoDataSet.TYPE_ERREURRow oTypeErreur3 = dsChainage.TYPE_ERREUR.NewTYPE_ERREURRow();
                oTypeErreur3.NumControl = 3;
                oTypeErreur3.LibType = Message.LIB_TYPE3;
                AnoDataSet.TYPE_ERREURRow oTypeErreur4 = dsChainage.TYPE_ERREUR.NewTYPE_ERREURRow();
                oTypeErreur4.NumControl = 4;
                oTypeErreur4.LibType = Message.LIB_TYPE4;
                AnoDataSet.TYPE_ERREURRow oTypeErreur5 = dsChainage.TYPE_ERREUR.NewTYPE_ERREURRow();
                oTypeErreur5.NumControl = 5;
                oTypeErreur5.LibType = Message.LIB_TYPE5;
                AnoDataSet.TYPE_ERREURRow oTypeErreur6 = dsChainage.TYPE_ERREUR.NewTYPE_ERREURRow();
                oTypeErreur6.NumControl = 6;
                oTypeErreur6.LibType = Message.LIB_TYPE6;

                int cpterreur1 = 0, cpterreur2 = 0, cpterreur3 = 0, cpterreur4 = 0, cpterreur5 = 0, cpterreur6 = 0;
                foreach (List<object> ligneInfosejLogAnoFin in interrogationBase)
                {

                    // The admission id is padded left to 17 characters before the séjour id is
                    // computed from it and the exit date.
                    idsej = calculIdSejour(ligneInfosejLogAnoFin[0].ToString().PadLeft(17), Convert.ToDateTime(ligneInfosejLogAnoFin[1]));

                    // dtNull is default(DateTime), 01/01/0001, and is used to spot a modified exit
                    // date that has that value.
                    DateTime madatedesortie = Convert.ToDateTime(ligneInfosejLogAnoFin[1]), madatemodifsortie = Convert.ToDateTime(ligneInfosejLogAnoFin[2]), dtNull = new DateTime();

                    // Dates are written as DDMMYYYY, so 7 March 2015 becomes "07032015".
                    string sDateSortie = madatedesortie.Day.ToString().PadLeft(2, '0') + madatedesortie.Month.ToString().PadLeft(2, '0') + madatedesortie.Year.ToString().PadLeft(4, '0');
                    string sMADATEMODIFSORTIE = "";
                    // A modified exit date equal to default(DateTime) is written as a fixed string
                    // from the table instead of a date.
                    if (madatemodifsortie == dtNull)
                    {
                        sMADATEMODIFSORTIE = MemoryPatching.Patcher.DecryptString(10654);
                    }
                    else
                    {
                        sMADATEMODIFSORTIE = madatemodifsortie.Day.ToString().PadLeft(2, '0') + madatemodifsortie.Month.ToString().PadLeft(2, '0') + madatemodifsortie.Year.ToString().PadLeft(4, '0');
                    }

                    // The line layout comes from a format string in the table; the two FINESS
                    // numbers are padded to 9, column 3 to 6 with zeros, the admission id to 17,
                    // column 4 to 6 with zeros and column 5 to 78.
                    swSortieChainageSejour.WriteLine(MemoryPatching.Patcher.DecryptString(10674),
                                 cchaineFINESS_EJ.PadRight(9),
                                 cchaineFINESS_GEO.PadRight(9), //N°Finess
                                 ConfigurationSettings.AppSettings[MemoryPatching.Patcher.DecryptString(10754)] + ligneInfosejLogAnoFin[6].ToString(), //Code retour
                                 calculMoisAnnee(ligneInfosejLogAnoFin[1].ToString()),
                                 ligneInfosejLogAnoFin[3].ToString().PadLeft(6, '0'),
                                 idsej.Substring(5, 1),//clé idadmin
                                 ligneInfosejLogAnoFin[0].ToString().PadLeft(17, ' '),//idadmin
                                 idsej.Substring(0, 5).PadLeft(5),
                                 ligneInfosejLogAnoFin[4].ToString().PadLeft(6, '0'),
                                 sDateSortie,
                                 sMADATEMODIFSORTIE,
                                 ligneInfosejLogAnoFin[5].ToString().PadLeft(78, ' ')
                        );


                    // Column 3 must hold at least six characters; a shorter code makes one of the
                    // Substring calls throw, and the whole step fails.
                    string midcontrole = ligneInfosejLogAnoFin[3].ToString().Substring(0, 1);
                    if (midcontrole != MemoryPatching.Patcher.DecryptString(10776))
                    {
                        // One ERREUR row is added for each position that differs from its
                        // reference value, so one séjour can yield up to six rows, each carrying
                        // the full code in NumSequentiel.
                        AnoDataSet.ERREURRow infos = dsChainage.ERREUR.NewERREURRow();
                        infos.NumSejour = idsej;
                        infos.NumSequentiel = ligneInfosejLogAnoFin[3].ToString();

                        // The first position maps to control 1 with return codes 11, 12, 13 or 9;
                        // each match increments cpterreur1.
                        if (midcontrole == MemoryPatching.Patcher.DecryptString(10782))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_11;
                            infos.NumControl = 1;
                            cpterreur1++;
                        }
                        else if (midcontrole == MemoryPatching.Patcher.DecryptString(10788))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_12;
                            infos.NumControl = 1;
                            cpterreur1++;
                        }
                        else if (midcontrole == MemoryPatching.Patcher.DecryptString(10794))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_13;
                            infos.NumControl = 1;
                            cpterreur1++;
                        }
                        else if (midcontrole == MemoryPatching.Patcher.DecryptString(10800))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_9;
                            infos.NumControl = 1;
                            cpterreur1++;
                        }
                        dsChainage.ERREUR.Rows.Add(infos);
                    } //if (midcontrole != "0")

                    string midcontrole2 = ligneInfosejLogAnoFin[3].ToString().Substring(1, 1);
                    if (midcontrole2 != MemoryPatching.Patcher.DecryptString(10806))
                    {
                        AnoDataSet.ERREURRow infos = dsChainage.ERREUR.NewERREURRow();
                        infos.NumSejour = idsej;
                        infos.NumSequentiel = ligneInfosejLogAnoFin[3].ToString();

                        // The second position maps to control 2 with return codes 21, 22 or 9.
                        if (midcontrole2 == MemoryPatching.Patcher.DecryptString(10812))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_21;
                            infos.NumControl = 2;
                            cpterreur2++;
                        }
                        else if (midcontrole2 == MemoryPatching.Patcher.DecryptString(10818))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_22;
                            infos.NumControl = 2;
                            cpterreur2++;
                        }
                        else if (midcontrole2 == MemoryPatching.Patcher.DecryptString(10824))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_9;
                            infos.NumControl = 2;
                            cpterreur2++;
                        }
                        dsChainage.ERREUR.Rows.Add(infos);
                    } //if (midcontrole2 != "0")

                    string midcontrole3 = ligneInfosejLogAnoFin[3].ToString().Substring(2, 1);
                    if (midcontrole3 != MemoryPatching.Patcher.DecryptString(10830))
                    {
                        AnoDataSet.ERREURRow infos = dsChainage.ERREUR.NewERREURRow();
                        infos.NumSejour = idsej;
                        infos.NumSequentiel = ligneInfosejLogAnoFin[3].ToString();

                        // The third position maps to control 3 with return codes 31, 32 or 9.
                        if (midcontrole3 == MemoryPatching.Patcher.DecryptString(10836))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_31;
                            infos.NumControl = 3;
                            cpterreur3++;
                        }
                        else if (midcontrole3 == MemoryPatching.Patcher.DecryptString(10842))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_32;
                            infos.NumControl = 3;
                            cpterreur3++;
                        }
                        else if (midcontrole3 == MemoryPatching.Patcher.DecryptString(10848))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_9;
                            infos.NumControl = 3;
                            cpterreur3++;
                        }
                        dsChainage.ERREUR.Rows.Add(infos);
                    } //if (midcontrole3 != "0")

                    string midcontrole4 = ligneInfosejLogAnoFin[3].ToString().Substring(3, 1);
                    if (midcontrole4 != MemoryPatching.Patcher.DecryptString(10854))
                    {
                        AnoDataSet.ERREURRow infos = dsChainage.ERREUR.NewERREURRow();
                        infos.NumSejour = idsej;
                        infos.NumSequentiel = ligneInfosejLogAnoFin[3].ToString();

                        // The fourth position maps to control 4 with return code 41 or 9.
                        if (midcontrole4 == MemoryPatching.Patcher.DecryptString(10860))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_41;
                            infos.NumControl = 4;
                            cpterreur4++;
                        }
                        else if (midcontrole4 == MemoryPatching.Patcher.DecryptString(10866))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_9;
                            infos.NumControl = 4;
                            cpterreur4++;
                        }
                        dsChainage.ERREUR.Rows.Add(infos);
                    } //if (midcontrole4 != "0")


                    string midcontrole5 = ligneInfosejLogAnoFin[3].ToString().Substring(4, 1);
                    if (midcontrole5 != MemoryPatching.Patcher.DecryptString(10872))
                    {
                        AnoDataSet.ERREURRow infos = dsChainage.ERREUR.NewERREURRow();
                        infos.NumSejour = idsej;
                        infos.NumSequentiel = ligneInfosejLogAnoFin[3].ToString();

                        // The fifth position maps to control 5 with return codes 51, 52, 53 or 9.
                        if (midcontrole5 == MemoryPatching.Patcher.DecryptString(10878))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_51;
                            infos.NumControl = 5;
                            cpterreur5++;
                        }
                        else if (midcontrole5 == MemoryPatching.Patcher.DecryptString(10884))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_52;
                            infos.NumControl = 5;
                            cpterreur5++;
                        }
                        else if (midcontrole5 == MemoryPatching.Patcher.DecryptString(10890))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_53;
                            infos.NumControl = 5;
                            cpterreur5++;
                        }
                        else if (midcontrole5 == MemoryPatching.Patcher.DecryptString(10896))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_9;
                            infos.NumControl = 5;
                            cpterreur5++;
                        }
                        dsChainage.ERREUR.Rows.Add(infos);
                    } //if (midcontrole5 != "0")

                    string midcontrole6 = ligneInfosejLogAnoFin[3].ToString().Substring(5, 1);
                    if (midcontrole6 != MemoryPatching.Patcher.DecryptString(10902))
                    {
                        AnoDataSet.ERREURRow infos = dsChainage.ERREUR.NewERREURRow();
                        infos.NumSejour = idsej;
                        infos.NumSequentiel = ligneInfosejLogAnoFin[3].ToString();

                        // The sixth position maps to control 6 with return code 61 or 9.
                        if (midcontrole6 == MemoryPatching.Patcher.DecryptString(10908))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_61;
                            infos.NumControl = 6;
                            cpterreur6++;
                        }
                        else if (midcontrole6 == MemoryPatching.Patcher.DecryptString(10914))
                        {
                            infos.LibCodeRetour = Message.CODE_RETOUR_9;
                            infos.NumControl = 6;
                            cpterreur6++;
                        }
                        dsChainage.ERREUR.Rows.Add(infos);
                    } //if (midcontrole6 != "0")
                }

                // Counts are copied into the type rows before the rows are added, so each row
                // enters the table complete.
                oTypeErreur.NbErreur = cpterreur1;
                oTypeErreur2.NbErreur = cpterreur2;
                oTypeErreur3.NbErreur = cpterreur3;
                oTypeErreur4.NbErreur = cpterreur4;
                oTypeErreur5.NbErreur = cpterreur5;
                oTypeErreur6.NbErreur = cpterreur6;

                dsChainage.TYPE_ERREUR.Rows.Add(oTypeErreur);
                dsChainage.TYPE_ERREUR.Rows.Add(oTypeErreur2);
                dsChainage.TYPE_ERREUR.Rows.Add(oTypeErreur3);
                dsChainage.TYPE_ERREUR.Rows.Add(oTypeErreur4);
                dsChainage.TYPE_ERREUR.Rows.Add(oTypeErreur5);
                dsChainage.TYPE_ERREUR.Rows.Add(oTypeErreur6);

                // The XML file is written without schema to the working directory plus an app
                // setting plus a fixed name; it holds the ERREUR and TYPE_ERREUR rows built above.
                dsChainage.WriteXml(chaineRepTrav + ConfigurationSettings.AppSettings[MemoryPatching.Patcher.DecryptString(10920)] + MemoryPatching.Patcher.DecryptString(10948), XmlWriteMode.IgnoreSchema);
            }
            catch (Exception e)
            {
                throw new Quatevia.PIVOINE.COMMON.PivoineException(e.Message, e, MemoryPatching.Patcher.DecryptString(10966));
            }
            finally
            {
                // The result writer is closed here on both success and failure, so the lines
                // written so far reach the file.
                if (swSortieChainageSejour != null)
                {
                    swSortieChainageSejour.Close();
                }
            }
        }

        /// <summary>
        /// Builds INFOSEJ and TMPTABCOR from the correspondence data, then reports three kinds of
        /// conflicting rows. It removes rows from ANO_HOSP by admission id and rebuilds that table
        /// without duplicates through ANO_HOSP_TMP. It also deletes every HOSP_PMSI séjour returned
        /// by SELECT_NOSEJ_HOSP_PMSI. Each report section ends with a no-error line when its query
        /// returned nothing.
        /// </summary>
        private void deuxiemeControleChainage()
        {
            // One counter is reused for the three report sections and reset before each.
            int cpt = 0;
            try
            {
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    Quatevia.PIVOINE.SERVICE.Log.RCS_P3_RAPPORT_CHAINAGE_SEJOUR
                );

                // Table, insert and index steps run strictly in this order, and each false return
                // stops the step with an exception.
                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_INFOSEJ))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(10994));
                }

                if (!aGestionBase.Insertion(Requete.INSERTION_INFOSEJ_TABCOR))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11060));
                }

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_NOSEJ))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11130));
                }

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_TMPTABCOR))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11192));
                }

                if (!aGestionBase.Insertion(Requete.INSERTION_TMPTABCOR))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11262));
                }

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_TMPTABCOR))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11322));
                }

                if (!aGestionBase.Delete(Requete.DELETE_INFOSEJ))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11392));
                }

                // Each returned row is reported by its first column only.
                List<List<object>> interrogationBase = aGestionBase.Selection(Requete.SELECT_NOSEJ_SUP_1);
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    Quatevia.PIVOINE.SERVICE.Log.RCS_P3_RPS_MEME_NUMSEJ_DATEDIF
                );
                foreach (List<object> ligneSelect in interrogationBase)
                {
                    cpt++;
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                        string.Format(Quatevia.PIVOINE.SERVICE.Log.RCS_P3_LIGNE_RPS_MEME_NUMSEJ_DATEDIF, ligneSelect[0].ToString())
                    );
                }
                if (cpt == 0)
                {
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                        Quatevia.PIVOINE.SERVICE.Log.RCS_P3_AUCUNE_ERREUR
                    );
                }
                cpt = 0;
                // The no-error check for this second section is made only after the ANO_HOSP
                // rebuild below, since cpt is not reset until after that check.
                interrogationBase = aGestionBase.Selection(Requete.SELECT_IDADMIN_SUP_1);

                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    Quatevia.PIVOINE.SERVICE.Log.RCS_P3_ANOHOSP_NUMADM_PATIENTDIF
                );

                foreach (List<object> ligneSelect in interrogationBase)
                {
                    cpt++;
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                        string.Format(Quatevia.PIVOINE.SERVICE.Log.RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF, ligneSelect[0].ToString())
                    );
                }

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATE_INDEX_HOSPPMSI_IDADMIN))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11442));
                }

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATE_INDEX_HOSPPMSI_NOSEJ))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11508));
                }

                if (!aGestionBase.Delete(Requete.DELETE_ANOHOSP_IDADMIN))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11570));
                }

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_HOSP_TMP))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11636));
                }

                //on met les ano hosp transitoire dans la table des anos hosp pour le traitement
                if (!aGestionBase.Insertion(Requete.INSERT_ANO_HOSP_TMP))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11710));
                }
                //On vide la table des anos hosp 
                if (!aGestionBase.Delete(Requete.DELETE_ALL_ANO_HOSP))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11774));
                }

                //on récupère que les ano hosp uniques (sans doublon) pour remplir la table des ano_hosp finale pour le contrôle de chainage
                //Dans le controle on prendra les anos hosp uniques cad numero admin et numero sejour unique. 
                if (!aGestionBase.Insertion(Requete.INSERT_ANO_HOSP_WO_DOUB))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11824));
                }

                if (cpt == 0)
                {
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                        Quatevia.PIVOINE.SERVICE.Log.RCS_P3_AUCUNE_ERREUR
                    );
                }

                cpt = 0;
                interrogationBase = aGestionBase.Selection(Requete.SELECT_NOSEJ_HOSP_PMSI);
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    Quatevia.PIVOINE.SERVICE.Log.RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF
                );

                // All séjours are reported first, in one pass, and deleted afterwards in a second
                // pass over the same result list.
                foreach (List<object> ligneSelect in interrogationBase)
                {
                    cpt++;
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                        string.Format(Quatevia.PIVOINE.SERVICE.Log.RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF, ligneSelect[0].ToString())
                    );
                }
                foreach (List<object> ligneSelect in interrogationBase)
                {
                    // Each single quote in the value is doubled before string.Format places it
                    // into the statement text; the first failed delete stops the loop and the
                    // step.
                    if (!aGestionBase.Delete(
                            string.Format(Requete.DELETE_HOSP_PMSI_PAR_NOSEJ, ligneSelect[0].ToString().Replace("'", "''"))))
                    {
                        throw new Exception(MemoryPatching.Patcher.DecryptString(11880));
                    }
                }
                if (cpt == 0)
                {
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                        Quatevia.PIVOINE.SERVICE.Log.RCS_P3_AUCUNE_ERREUR
                    );
                }
                cpt = 0;


            }
            catch (Exception e)
            {
                throw new Quatevia.PIVOINE.COMMON.PivoineException(e.Message, e, MemoryPatching.Patcher.DecryptString(11952));
            }
        }

        /// <summary>
        /// Creates the ANO_PMSI table and its index, fills it, and reports the first column of
        /// every row returned by SELECT_HOSP_PMSI, ending with a no-error line when there are none.
        /// It runs after deuxiemeControleChainage has cleaned HOSP_PMSI and ANO_HOSP.
        /// </summary>
        private void vérificationChainageAnoPmsi()
        {
            int cpt = 0;
            try
            {
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    Quatevia.PIVOINE.SERVICE.Log.RCS_P4_NUMADM_NON_PRESENT_ANOHOSP
                );

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_TABLE_ANOPMSI))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(11992));
                }

                if (!aGestionBase.CreationNouvelleTable(Requete.CREATION_INDEX_ANOHOSP))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12076));
                }

                if (!aGestionBase.Insertion(Requete.INSERT_ANO_PMSI))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12158));
                }
                List<List<object>> interrogationBase = aGestionBase.Selection(Requete.SELECT_HOSP_PMSI);
                foreach (List<object> ligneSelect in interrogationBase)
                {
                    cpt++;
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                        string.Format(Quatevia.PIVOINE.SERVICE.Log.RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP, ligneSelect[0].ToString())
                    );
                }
                if (cpt == 0)
                {
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                        Quatevia.PIVOINE.SERVICE.Log.RCS_P4_AUCUNE_ERREUR
                    );
                }
            }
            catch (Exception e)
            {
                throw new Quatevia.PIVOINE.COMMON.PivoineException(e.Message, e, MemoryPatching.Patcher.DecryptString(12220));
            }
        }

        /// <summary>
        /// Drops twelve tables one after another through Delete; the first drop that returns false
        /// throws, so the tables after it in this order are not dropped.
        /// </summary>
        private void suppressionTable()
        {
            try
            {

                if (!aGestionBase.Delete(Requete.DROP_TABLE_ANO_FINAL))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12252));
                }

                if (!aGestionBase.Delete(Requete.DROP_TABLE_ANO_HOSP))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12314));

                }
                if (!aGestionBase.Delete(Requete.DROP_TABLE_ANO_HOSP_TMP))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12374));
                }

                if (!aGestionBase.Delete(Requete.DROP_TABLE_ANO_PMSI))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12442));
                }

                if (!aGestionBase.Delete(Requete.DROP_TABLE_HOSP_PMSI))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12502));
                }

                if (!aGestionBase.Delete(Requete.DROP_INFOSEJ))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12564));
                }

                if (!aGestionBase.Delete(Requete.DROP_RPS))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12622));
                }

                if (!aGestionBase.Delete(Requete.DROP_ERR))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12672));
                }

                if (!aGestionBase.Delete(Requete.DROP_VARERR))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12722));
                }
                if (!aGestionBase.Delete(Requete.DROP_VAR))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12780));
                }

                if (!aGestionBase.Delete(Requete.DROP_TABLE_TABCOR))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12830));
                }
                if (!aGestionBase.Delete(Requete.DROP_TABLE_TMPTABCOR))
                {
                    throw new Exception(MemoryPatching.Patcher.DecryptString(12886));
                }
            }
            catch (Exception e)
            {
                throw new Quatevia.PIVOINE.COMMON.PivoineException(e.Message, e, MemoryPatching.Patcher.DecryptString(12948));
            }
        }

        /// <summary>
        /// Public entry that runs the whole chain: report header, HospPMSI load, AnoHosp load,
        /// cross checks, PMSI check, output, and table cleanup. Each step relies on tables made by
        /// the steps before it, so the order cannot change. A failure in any step skips the rest,
        /// including suppressionTable, so the work tables stay in the database.
        /// </summary>
        public void Creer_ANO()
        {
            try
            {
                // The header timestamp uses DateTime.Now.ToString, so its format follows the
                // current culture.
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(
                    string.Format(Quatevia.PIVOINE.SERVICE.Log.ENTETE_RAPPORT_CHAINAGE_SEJOUR, System.DateTime.Now.ToString())
                );
                //Premier Controle Chainage
                
                creationFichierResultatAnaChainagePremierControleChainage();
                // Runs after the HospPMSI load, and both loads must finish before
                // deuxiemeControleChainage reads their tables.
                creationFichierResultatAnaChainagePremierControleChainagePourDownload();

                //Deuxieme Controle Chainage
                deuxiemeControleChainage();

                //Controle Chainage Hosp Pmsi
                vérificationChainageAnoPmsi();

                //fichier sortie
                fichierSortieChainage();
                //suppression des tables
                suppressionTable();

            }
            catch (Exception e)
            {
                // A PivoineException from an inner step is wrapped once more here, so callers find
                // the step's exception as the inner exception.
                throw new Quatevia.PIVOINE.COMMON.PivoineException(e.Message, e, MemoryPatching.Patcher.DecryptString(12970));
            }
        }

        /// <summary>
        /// Only creates the data-access object; paths and FINESS numbers must be set through the
        /// properties before Creer_ANO is called.
        /// </summary>
        public ChainagePsy()
        {
            aGestionBase = new Quatevia.Pivoine.DAL.GestionBase();
        }
    }
}
