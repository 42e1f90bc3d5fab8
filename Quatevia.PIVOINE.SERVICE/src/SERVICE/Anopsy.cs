/*
 * Runs the anonymisation of RPS and RPA records and writes their output, error and control files.
 * AnonymiserRPS and AnonymiserRPA set up a ControlRIM with the fixed and variable format CSVs and
 * run its control step. Private steps then read the records back through the shared GestionBase,
 * write fixed-width lines built by the public Rec_ field methods, group error codes into .ERR
 * files and save an XML control dataset. On the RPS path, TABCOR must be filled before the error
 * step reads and updates it. The static stay and sequence counters hold meaningful values only
 * inside that write loop, and the directory properties must be set beforehand.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Configuration;
using System.Text;

using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.Domaine;
using Quatevia.Pivoine.DAL;
using QUATEVIA.API.PP.UTILS.BD;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Holds per-run settings in fields set through properties. One instance can run either path,
    /// but the stay and sequence counters are static, so every instance shares them.
    /// </summary>
    public class PsyAnonymiser
    {
        #region enumerations
        /// <summary>
        /// Error categories that CTLSanomalies uses to choose a type number and which total to
        /// increment. The numeric values 0 to 2 are not themselves written anywhere in this class.
        /// </summary>
        public enum TypeErreur
        {
            Identification = 0,
            Variable,
            Morbidite
        }
        #endregion enumerations

        #region champs
        /// <summary>
        /// Single GestionBase used by every database step of both paths. It is built with its
        /// default constructor and is never handed ConnectionString in this class.
        /// </summary>
        private GestionBase BaseGestion = new GestionBase();

        //Fichiers de travail
        private string fileToProcess;                    //FICANON.TXT,
        private string connectionString;                 //CHAINE ACCESS
        private string referenceDir;                     //REPERTOIRE DES REFERENTIEL CSV
        private string outputDir;                        //REPERTOIRE DE SORTIE DES FICHIERS ANONYMISES
        /// <summary>
        /// Read only when building the CTLS output path. There the configured log name is appended
        /// to it with no separator, so the value should end with one.
        /// </summary>
        private string repTrav;                          //REPERTOIRE D'EXECUTION DE L'APPLICATION

        //Fichiers de log
        private string logFileCTL;                       //FICANON.CTL
        private string logFileCTLA;                      //FICANON.CTLA

        //Variables de l'entete des fichiers generes
        private string finessEJ;
        /// <summary>
        /// Together with finessEJ, these header values are written unpadded at the start of every
        /// line of both .ERR files, so their lengths fix the column positions of everything that
        /// follows on the line.
        /// </summary>
        private string finessGEO;
        private string trimestre;
        private string annee;

        //numeros impoles pour les sejours
        private static int cptNoSejourRPS;
        /// <summary>
        /// cptNoSejourRPS and this counter are reset in InsertionRPSAnonym and read by
        /// Rec_RPSA_NoSejour and Rec_RPSA_NoSequence. Being static, they are shared by all
        /// instances and keep their last values after a run ends.
        /// </summary>
        private static int cptNoSequenceRPS;

        //Schemas xml
        private dsCtla ctlaLog = null;
        private ErrorReportDataSet ctlsLog = null;
        #endregion champs
        #region proprietes

        /// <summary>
        /// Schema des contrôles CTLA construit au cours de l'anonymisation
        /// </summary>
        public dsCtla CtlaLog
        {
            // Returns the dataset built by the last CTLAanomalies call, or whatever a caller
            // assigned, or null before either.
            get { return this.ctlaLog; }
            set { this.ctlaLog = value; }
        }
        /// <summary>
        /// Schema des contrôles CTLS construit au cours de l'anonymisation
        /// </summary>
        public ErrorReportDataSet CtlsLog
        {
            // Returns the dataset from the last CTLSanomalies call, or null if that step has not
            // run yet.
            get { return this.ctlsLog; }
            set { this.ctlsLog = value; }
        }

        /// <summary>
        /// Getteur/Setteur trimestre
        /// </summary>
        public string Trimestre
        {
            // Written verbatim into each .ERR line, after the two FINESS values and before Annee.
            get { return this.trimestre; }
            set { this.trimestre = value; }
        }

        /// <summary>
        /// Getteur/Setteur annee
        /// </summary>
        public string Annee
        {
            // Written right after Trimestre in every .ERR line, with no padding or validation.
            get { return this.annee; }
            set { this.annee = value; }
        }

        /// <summary>
        /// Getteur/Setteur FINESS_EJ
        /// </summary>
        public string FINESS_EJ
        {
            // Feeds only the .ERR line prefix. The FINESS values inside the anonymised records
            // come from each RPS or RPA object instead.
            get { return this.finessEJ; }
            set { this.finessEJ = value; }
        }

        /// <summary>
        /// Getteur/Setteur FINESS_GEO
        /// </summary>
        public string FINESS_GEO
        {
            get { return this.finessGEO; }
            set { this.finessGEO = value; }
        }

        /// <summary>
        /// Getter/Setteur LogFileCTL
        /// </summary>
        public string LogFileCTL
        {
            get { return this.logFileCTL; }
            set { this.logFileCTL = value; }
        }

        /// <summary>
        /// Getter/Setteur LogFileCTLA
        /// </summary>
        public string LogFileCTLA
        {
            get { return this.logFileCTLA; }
            set { this.logFileCTLA = value; }
        }

        /// <summary>
        /// Getteur/Setteur du repertoire de sortie
        /// </summary>
        public string OutputDir
        {
            // Every output path is this value followed by '/' and a file name.
            // CreerFichierParRenseignement and CreerFichierParALD create the directory when it is
            // absent.
            get { return this.outputDir; }
            set { this.outputDir = value; }
        }

        /// <summary>
        /// Getteur/Setteur du repertoire des referentiels
        /// </summary>
        public string ReferenceDir
        {
            // Base for the format CSV paths given to ControlRIM and for the code-geo reference
            // file used by Rec_RIM_CodeGeoRPS and Rec_RIM_CodeGeoRPA. It stays null until set,
            // because the constructor does not touch it.
            get { return this.referenceDir; }
            set { this.referenceDir = value; }
        }

        /// <summary>
        /// Getteur/Setteur du fichier de donnees à anonymiser
        /// </summary>
        public string FileToProcess
        {
            // Passed unchanged to ControlRIM. This class never opens the input file itself.
            get { return this.fileToProcess; }
            set { this.fileToProcess = value; }
        }

        /// <summary>
        /// Getteur/Setteur de la chaine de connexion
        /// </summary>
        public string ConnectionString
        {
            // Forwarded to ControlRIM only; see BaseGestion.
            get { return this.connectionString; }
            set { this.connectionString = value; }
        }

        /// <summary>
        /// Setteur du repertoire de travail
        /// </summary>
        public string RepTrav
        {
            // Write-only property; see repTrav for the one place the value is used.
            set { this.repTrav = value; }
        }
        #endregion proprietes

        #region "Public"

        /// <summary>
        /// "initialisations des données passées en paramètres"
        /// </summary>
        public PsyAnonymiser()
        {
            // Only these two strings get a default. Every directory and header field stays null,
            // so the properties must be set before AnonymiserRPS or AnonymiserRPA runs.
            this.FileToProcess = string.Empty;
            this.ConnectionString = string.Empty;
        }

		/// <summary>
		/// Returns the first five characters of Utils.calcidsej for the given IPP and date. A
		/// result shorter than five characters makes Substring throw, and that is rewrapped with
		/// METHOD_CALCIDSEJ like any other failure.
		/// </summary>
		private string CalculIdSejour(string Ipp, DateTime DateEntSej)
		{
			try
			{
				return Utils.calcidsej(Ipp, DateEntSej).Substring(0, 5);
			}
			catch (Exception ex)
			{
				throw new PivoineException(ex.Message, ex, Message.METHOD_CALCIDSEJ);
			}
		}


        /// <summary>
        /// Transcodage du code postal en code geo
        /// </summary>
        /// <param name="FicRefCodeGeo"></param>
        /// <param name="CodePostal"></param>
        /// <returns></returns>
        public string Transcod_CP(string FicRefCodeGeo, string CodePostal)
        {
            try
            {
                // A new CodeGeo is created per call, so nothing is kept between postal codes.
                // CodePost2CodeGeo takes the postal code first and the reference file second, the
                // reverse of this method's parameters.
                CodeGeo cp2cg = new CodeGeo();
                return cp2cg.CodePost2CodeGeo(CodePostal, FicRefCodeGeo);
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_CODEPOST);
            }
        }
        /// <summary>
        /// Verification du code postal
        /// </summary>
        /// <param name="FicRefCodeGeo"></param>
        /// <param name="CodePostal"></param>
        /// <returns></returns>
        public bool Verif_CP(string FicRefCodeGeo, string CodePostal)
        {
            string strResult = string.Empty;
            try
            {
                CodeGeo cp2cg = new CodeGeo();
                // The converted value is discarded. Only the bCodeGeoOK flag that the conversion
                // leaves on this same CodeGeo instance is returned.
                cp2cg.CodePost2CodeGeo(CodePostal, FicRefCodeGeo);

                return cp2cg.bCodeGeoOK;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_VERIF_CODEPOST);
            }
        }
        #endregion "Public"
        #region "Private"
        /// <summary>
        /// Prepares the database for InsertionRPSAnonym: removes VAR rows whose NoBs is null, then
        /// creates TABCOR and the indexes on RPS, VAR and TABCOR. Each GestionBase call reports
        /// failure by returning false, which becomes an exception naming the step. The first
        /// failure stops the sequence and is rewrapped with METHOD_CREATIONTABLENECES.
        /// </summary>
        private void CreationTablesNecessaires()
        {
            try
            {
                //DELETE VAR where NoBs is null
                if (!BaseGestion.Delete(Requete.DELETE_VAR_NOBSISNULL))
                {
                    throw new System.Exception("Suppression des VARR ayant le numéro e bulletin à null.");
                }

                //CREATION TABLE TABCOR
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_TABLE_TABCOR))
                {
                    throw new System.Exception("Création table TABCOR");
                }

                //CREATION INDEX idxRPS_NoSej
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_RPSNOSEJ))
                {
                    throw new System.Exception("Création index IDXRPS_NOSEJ");
                }

                // CREATION INDEX idxRPS_NoBs
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_RPSNOBS))
                {
                    throw new System.Exception("Création index IDXRPS_NOBS");
                }

                //CREATION INDEX idxVAR_NOBS
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_VARNOBS))
                {
                    throw new System.Exception("création index IdxVAR_NoBs");
                }

                //CREATION INDEX idxVAR_NoSeq
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_VARNOSEQ))
                {
                    throw new System.Exception("Création index IDXVAR_NOSEQ");
                }

                //CREATION INDEX idxTabCor_NoBs
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_TABCORNOBS))
                {
                    throw new System.Exception("Création index IdxTabCore_NoBs");
                }

                //CREATION INDEX idxTabCor_NoSej
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_TABCORNOSEJ))
                {
                    throw new System.Exception("Création index IDXTABCOR_NOSEJ");
                }

                //CREATION INDEX idxTabCor_NoSej_NoSeq
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_TABCORNOSEJNOSEQ))
                {
                    throw new System.Exception("Création index IDXTABCOR_NOSEJ_NOSEQ");
                }

                //CREATION INDEX idxTabCor_NoSeq
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_TABCORNOSEQ))
                {
                    throw new System.Exception("Création index IDXTABCOR_NOSEQ");
                }
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_CREATIONTABLENECES);
            }
        }

        /// <summary>
        /// Cette methode écrit les enregistrements RPSA dans le fichier.
        /// Un RPSA ecrit toutes les informations se rapportant à un séjour-type
        /// </summary>
        /// <returns></returns>
        private void InsertionRPSAnonym()
        {
            // Both writers are declared outside the try so the finally block can close whichever
            // one was opened, even when a later step fails.
            System.IO.StreamWriter swFile = null;
            System.IO.StreamWriter swIndex = null;

            // One buffer is reused for every output line and emptied after each write. The
            // capacity is only a starting size.
            StringBuilder sbLigne = new StringBuilder();
            sbLigne.EnsureCapacity(1024);

            // NoSejour and NoSeq keep the stay and sequence numbers just written to the .B3AP
            // line, so the index line repeats exactly the same values.
            string NoSejour = string.Empty;
            string NoSeq = string.Empty;
            string DatEntSej = string.Empty;
            string DatSor = string.Empty;
            string DateDebSeq = string.Empty;
            string DateFinSeq = string.Empty;

            try
            {
                // File.Delete does not throw when the file is absent. The writers then open both
                // files in overwrite mode with the system default encoding: .B3AP receives the
                // anonymised lines and RPSA.ANO the matching index lines.
                System.IO.File.Delete(this.OutputDir + "/.B3AP");
                System.IO.File.Delete(this.OutputDir + "/RPSA.ANO");
                swFile = new System.IO.StreamWriter(this.OutputDir + "/.B3AP", false, System.Text.Encoding.Default);
                swIndex = new System.IO.StreamWriter(this.OutputDir + "/RPSA.ANO", false, System.Text.Encoding.Default);

                // Must run before the select: it drops VAR rows without NoBs and creates TABCOR,
                // which the insert at the end of this method fills.
                CreationTablesNecessaires();

                TransformType objTransform = new TransformType();
                // All RPS rows are loaded into memory at once before any line is written.
                List<RPS> lstRPS = objTransform.TransformIListEnListRPS(BaseGestion.Selection(Requete.SELECT_RPS));

                // Resetting here makes each run number its stays from 1 whatever an earlier run
                // left, since the counters are static.
                cptNoSejourRPS = cptNoSequenceRPS = 0;
                // Holds the previous row's NoSej. Starting empty means the first row always opens
                // stay number 1.
                string NoSejBck = string.Empty;

                PivoineManager.trace("InsertionRPSAnonym");

                // Collects one row per RPS for TABCOR. The rows are inserted in a single call
                // after the loop, so nothing is inserted for this run if the loop throws.
                List<object> lstInsert = new List<object>();

                foreach (RPS leRPS in lstRPS)
                {
                    // Stay numbering only compares consecutive rows: NoSej values A, A, B, A yield
                    // stay/sequence pairs 1/1, 1/2, 2/1, 3/1. The select must therefore return the
                    // rows of one stay together, and each new stay restarts the sequence count.
                    if (string.Compare(leRPS.NoSej, NoSejBck) != 0)
                    {
                        cptNoSejourRPS++;
                        // The stay number is written on six digits, so 999999 is the largest that
                        // fits. The run fails rather than overflow the field.
                        if (cptNoSejourRPS > 999999)
                        {
                            throw new System.Exception("Trop de séjours sur le fichier " + cptNoSejourRPS.ToString());
                        }
                        cptNoSequenceRPS = 0;
                        NoSejBck = leRPS.NoSej;
                    }

                    cptNoSequenceRPS++;					//passage au numero sequence suivant

                    // Sequence numbers use three digits, so a 1000th sequence in one stay aborts
                    // the run.
                    if (cptNoSequenceRPS > 999)
                    {
                        throw new System.Exception("Trop de séquences pour le séjour " + NoSejBck);
                    }
                    // The column order must match the Format list built after the loop: NoBs,
                    // original NoSej, new stay number, new sequence number, entry date, exit date.
                    lstInsert.Add(new object[] { leRPS.NoBs, leRPS.NoSej, cptNoSejourRPS, cptNoSequenceRPS, leRPS.DatEntSej, leRPS.DatSor });

                    // The order of these appends defines the .B3AP record layout. The diagnosis
                    // list appended last grows by six characters per VAR row of the record.
                    sbLigne.Append(Rec_RPSA_entete_RPSA(leRPS));                                   //ligne entete RPSA
                    sbLigne.Append(Rec_RIM_IPP_CryptoRPS(leRPS));                                  //rec IPP crypto
                    sbLigne.Append(Rec_RPSA_IDSejour(leRPS));                                      //Rec ID séjour
                    sbLigne.Append(Rec_RPSA_Ages(leRPS));                                          //rec ages
                    sbLigne.Append(Rec_RIM_SexeRPS(leRPS));                                        //rec sexe
                    sbLigne.Append(this.Rec_RIM_CodeGeoRPS(leRPS));                                //rec CodeGeo
                    sbLigne.Append(Rec_RIM_NaturePEC(leRPS));                                      //Rec nature pec
                    // Reads the static counters just updated above, so these calls must stay after
                    // the counter logic in the same iteration.
                    NoSejour = Rec_RPSA_NoSejour();
                    sbLigne.Append(NoSejour);                                                      //Num segment séjour
                    sbLigne.Append(Rec_RPSA_InfoMvt(leRPS));                                       //Rec info mouvements E/S
                    NoSeq = Rec_RPSA_NoSequence();
                    sbLigne.Append(NoSeq);                                                         //Num segment séquences
                    sbLigne.Append(Rec_RPSA_DelaiDebSeqDatEnt(leRPS));                             //Rec delai débu séjour - Date entrée
                    sbLigne.Append(Rec_RPSA_IndPremSeq(leRPS));                                    //Rec indic prem seq
                    sbLigne.Append(Rec_RPSA_IndDerSeq(leRPS));                                     //Rec indic der seq
                    sbLigne.Append(Rec_RPSA_MoisAnFinSeq(leRPS));                                  //Rec Mois année fin seq
                    sbLigne.Append(Rec_RPSA_NbjSeq(leRPS));                                        //Rec nb jours seq
                    sbLigne.Append(Rec_RPSA_NbjPres(leRPS));                                       //rec nb jours present
                    sbLigne.Append(Rec_RPSA_DemJPres(leRPS));                                      //rec demi journées presentes
                    sbLigne.Append(Rec_RPSA_NbJIsoTher(leRPS));                                    //rec nb jours isolement thera
                    sbLigne.Append(Rec_RPSA_AVQ(leRPS));                                           //Rec AVQ
                    sbLigne.Append(Rec_RPSA_IndAccThera(leRPS));                                   //Rec indic acc therapeute
                    sbLigne.Append(this.Rec_RIM_DP(leRPS));                                        //Rec DP
                    sbLigne.Append(Rec_RPSA_NbDiag(leRPS));                                        //Rec nb diag assoc
                    sbLigne.Append(this.Rec_RIM_LstDiag(leRPS));                                   //Rec diag assoc

                    swFile.WriteLine(sbLigne.ToString());
                    sbLigne.Remove(0, sbLigne.Length);

                    // fichier index : ajout d'un fichier de correspondance
                    DatEntSej = (leRPS.DatEntSej.ToString("dd/MM/yyyy") == "01/01/0001") ?
                        "      " : leRPS.DatEntSej.ToString("dd/MM/yyyy");
                    // Each date is printed as ten-character dd/MM/yyyy text. When it formats as
                    // 01/01/0001, the DateTime default, six spaces are written instead; the same
                    // rule applies to all four dates.
                    DatSor = (leRPS.DatSor.ToString("dd/MM/yyyy") == "01/01/0001") ?
                        "      " : leRPS.DatSor.ToString("dd/MM/yyyy");
                    DateDebSeq = (leRPS.DateDebSeq.ToString("dd/MM/yyyy") == "01/01/0001") ?
                        "      " : leRPS.DateDebSeq.ToString("dd/MM/yyyy");
                    DateFinSeq = (leRPS.DateFinSeq.ToString("dd/MM/yyyy") == "01/01/0001") ?
                        "      " : leRPS.DateFinSeq.ToString("dd/MM/yyyy");
                    // Index line layout: six-digit stay number, three-digit sequence number,
                    // original NoSej unpadded, then the four dates. Because NoSej is not padded,
                    // the date columns shift with its length.
                    swIndex.WriteLine("{0}{1}{2}{3}{4}{5}{6}", NoSejour, NoSeq, leRPS.NoSej, DatEntSej, DatSor, DateDebSeq, DateFinSeq);
                }

                PivoineManager.trace("FIN InsertionRPSAnonym");
                {
                    // Gives the name and DbType of each column in lstInsert, in the same order as
                    // the object arrays built in the loop.
                    List<Format> lstTypes = new List<Format>();
                    lstTypes.Add(new Format("@NOBS", 0, System.Data.DbType.Int32, true));
                    lstTypes.Add(new Format("@NOSEJ", 0, System.Data.DbType.String, true));
                    lstTypes.Add(new Format("@NOSEJNEW", 0, System.Data.DbType.Int32, true));
                    lstTypes.Add(new Format("@NOSEQNEW", 0, System.Data.DbType.Int32, true));
                    lstTypes.Add(new Format("@DATENTSEJ", 0, System.Data.DbType.DateTime, true));
                    lstTypes.Add(new Format("@DATESOR", 0, System.Data.DbType.DateTime, true));
                    // One Insertion call writes every collected row, and a false return is turned
                    // into an exception.
                    if (!BaseGestion.Insertion(Requete.INSERTION_TABCOR, lstInsert, lstTypes))
                    {
                        throw new System.Exception("Insertion des informations issues du RPS dans la table TABCOR (Correlation RPS/RPSA).");
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, including the overflow checks above, is rewrapped with
                // METHOD_INSERTMSANONYME. Lines already written remain in both files.
                throw new PivoineException(ex.Message, ex, Message.METHOD_INSERTMSANONYME);
            }
            finally
            {
                // Closing flushes the buffered text, so the tail of each file reaches disk also
                // after a failure.
                if (swFile != null) swFile.Close();
                if (swIndex != null) swIndex.Close();
            }
        }

        /// <summary>Traitement des anomalies pour le fichier RPS
        /// </summary>
        private void TraiteAnoRPS()
        {
            // The error file is deleted and opened before the try. A failure here therefore
            // escapes unwrapped, and the finally block does not run.
            System.IO.File.Delete(this.OutputDir + "/QUATEVIA-MCOIADE-.ERR");
            System.IO.StreamWriter swerrFile = new System.IO.StreamWriter(this.OutputDir + "/QUATEVIA-MCOIADE-.ERR", false, System.Text.Encoding.Default);

            // Holds the codes of the group being collected, each followed by ';'.
            System.Text.StringBuilder sberrLigne = new System.Text.StringBuilder();
            sberrLigne.EnsureCapacity(200);
            try
            {
                // Each SQL step below reports failure by returning false, which becomes an
                // exception carrying the step's French label. The first failure stops all later
                // steps.
                if (!BaseGestion.Delete(Requete.DELETE_ERR_WHERE_RPS_ISNULL))
                {
                    throw new System.Exception("Suppression des erreurs sans NoBs");
                }

                if (!BaseGestion.Delete(Requete.DELETE_VARERR_WHERE_RPS_ISNULL))
                {
                    throw new System.Exception("Suppression des erreurs sans NoSej");
                }

                //Creation table ERR_100
                if (!BaseGestion.Delete(Requete.CREATE_TABLE_ERR_100))
                {
                    throw new System.Exception("Création table ERR_100, erreur identité");
                }

                //Index idx_rps_ipp
                if (!BaseGestion.Delete(Requete.CREATE_INDEX_IDX_RPS_IPP))
                {
                    throw new System.Exception("Création index IDX_RPS_IPP");
                }

                //Index idx_rps_DATNAISS
                if (!BaseGestion.Delete(Requete.CREATE_INDEX_IDX_RPS_DATNAISS))
                {
                    throw new System.Exception("Création index IDX_RPS_DATNAISS");
                }

                //Index idx_rps_DATENTSEJ
                if (!BaseGestion.Delete(Requete.CREATE_INDEX_IDX_RPS_DATENTSEJ))
                {
                    throw new System.Exception("Création index IDX_RPS_DATENTSEJ");
                }

                //Index idx_rps_DATDEBSEQ
                if (!BaseGestion.Delete(Requete.CREATE_INDEX_IDX_RPS_DATDEBSEQ))
                {
                    throw new System.Exception("Création index IDX_RPS_DATDEBSEQ");
                }

                //Index idx_rps_DATFINSEQ
                if (!BaseGestion.Delete(Requete.CREATE_INDEX_IDX_RPS_DATFINSEQ))
                {
                    throw new System.Exception("Création index IDX_RPS_DATFINSEQ");
                }

                // The table and index creation above also goes through Delete; only its boolean
                // result is checked. ERR_100 and its indexes exist before these two inserts, and
                // the table is dropped right after them.
                if (!BaseGestion.Insertion(Requete.INSERT_ERR_100))
                {
                    throw new System.Exception("Création table ERR_100, erreur identité");
                }

                if (!BaseGestion.Insertion(Requete.INSERT_ERR_NOSEJ_SUP1))
                {
                    throw new System.Exception("Insertion table ERR_100_NOSEJ, erreur identité");
                }

                //DROPER ERR_100
                if (!BaseGestion.Delete(Requete.DROP_ERR_100))
                {
                    throw new System.Exception("Création table drop ERR_100_105");
                }

                //CREER table err101
                if (!BaseGestion.Delete(Requete.CREATION_TABLE_ERR101))
                {
                    throw new System.Exception("Création table ERR_101");
                }

                //INSERE LES IP ET IPP!=NULL (11 RPS=1)
                if (!BaseGestion.Insertion(Requete.INSERT_ERR101_IP_NOTNULL))
                {
                    throw new System.Exception("Création table RPS<=1 IPP ou IP pas null");
                }

                //inserer les ipp=are (3 RPS=2)
                if (!BaseGestion.Insertion(Requete.INSERT_ERR_101))
                {
                    throw new System.Exception("Création table ERR_101 doublon contigue avec number of rows > 1");
                }

                //DROPer err101
                if (!BaseGestion.Delete(Requete.DROP_ERR_101))
                {
                    throw new System.Exception("Création table drop ERR_101");
                }

                //controle date début séquence
                if (!BaseGestion.Insertion(Requete.INSERT_ERR_DATDEBSEQ_INF_DATENTSEJ))
                {
                    throw new System.Exception("Création table err103_INF DATE DEBUT SEQ ");
                }

                // These date checks run after the ERR_101 table has been dropped. Each insert adds
                // error rows through its own query constant, and a failure stops the remaining
                // ones.
                if (!BaseGestion.Insertion(Requete.INSERT_ERR_DATDEBSEQ_SUP_DATSOR))
                {
                    throw new System.Exception("Création table err103_SUP DATDEBSEQ> DAT SOR ");
                }

                //controle date fin séquence
                if (!BaseGestion.Insertion(Requete.INSERT_ERR_DATFINSEQ_INF_DATENTSEJ))
                {
                    throw new System.Exception("Création table err104_INF fin de sequence ");
                }

                if (!BaseGestion.Insertion(Requete.INSERT_ERR_DATFINSEQ_SUP_DATSOR))
                {
                    throw new System.Exception("Création table err105_ datfinseq > datsor");
                }

                if (!BaseGestion.Insertion(Requete.INSERT_ERR_DATFINSEQ_INF_DATDEBSEQ))
                {
                    throw new System.Exception("Création table err106_ fin de sequence> DEBUT DE SEQUENCE");
                }

                //INSERTS DES CODES ERREUR
                //create table lstErr
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATION_TABLE_LSTERR))
                {
                    throw new System.Exception("Création de la table LSTERR des code anomalies");
                }

                // index ERR_NoBs
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATION_INDEX_ERR_NOBS))
                {
                    throw new System.Exception("Création de l'index IDX_ERR_NOBS");
                }

                // index errCod
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATION_INDEX_ERRCOD))
                {
                    throw new System.Exception("Création de l'index IDX_ERR_errCod");
                }

                //Remplissage de la table LSTERR
                if (!BaseGestion.Insertion(Requete.INSERT_LST_ERR))
                {
                    throw new System.Exception("Remplissage de la table LSTERR des code anomalies");
                }

                //Lecture de la table erreur
                List<List<object>> lstSelect = BaseGestion.Selection(Requete.SELECT_LSTERR_INNER_TABCOR);

                // NoSejBck holds the current group key and cptErr the number of codes in it. A
                // line is written only when the key changes, plus once after the loop.
                string NoSejBck = string.Empty;
                int cptErr = 0;

                string vs_w_NoSejour;
                foreach (List<object> ligne in lstSelect)
                {
                    // The key joins the first two columns, padded to six and three digits like the
                    // stay and sequence numbers of .B3AP: 12 and 3 give 000012;003. Rows must
                    // arrive ordered by this key for each group to yield a single line.
                    vs_w_NoSejour = ligne[0].ToString().PadLeft(6, '0') + ";" + ligne[1].ToString().PadLeft(3, '0');
                    if (string.Compare(vs_w_NoSejour, NoSejBck) != 0)
                    {
                        if (cptErr > 0)
                        {
                            // Drops the trailing ';' before writing. Count and codes follow the
                            // key with no separator: key 000012;003 with codes 8 and 23 ends the
                            // line with 000012;00328;23.
                            sberrLigne.Remove(sberrLigne.Length - 1, 1);

                            swerrFile.WriteLine("{0}{1}{2}{3}{4}{5}{6}", this.FINESS_EJ, this.FINESS_GEO, this.Trimestre, this.Annee, NoSejBck, cptErr, sberrLigne.ToString());
                        }
                        cptErr = 0;
                        NoSejBck = vs_w_NoSejour;
                        sberrLigne.Remove(0, sberrLigne.Length);
                    }
                    cptErr++;
                    // When the code contains a comma, the comma and the one character after it are
                    // removed, so 4,1 becomes 4 and 12,0 becomes 12. A code without a comma is
                    // kept whole, and a comma in last position makes Remove throw.
                    if (ligne[2].ToString().IndexOf(',') != -1)
                    {
                        sberrLigne.Append(ligne[2].ToString().Remove(ligne[2].ToString().IndexOf(','), 2) + ";");
                    }
                    else
                    {
                        sberrLigne.Append(ligne[2].ToString() + ";");
                    }
                }

                //drop table LSTERR
                if (!BaseGestion.Delete(Requete.DROP_LSTERR))
                {
                    throw new System.Exception("destruction de la table LSTERR des code anomalies");
                }

                //mise a jour TABCOR
                if (!BaseGestion.Update(Requete.UPDATE_TABCOR_TRIM_NOSEJ))
                {
                    throw new System.Exception("Création TABCORTRIM");
                }

                // Writes the last group, which the loop never flushes because no later key follows
                // it. This runs after LSTERR is dropped and TABCOR is updated, using the buffer
                // kept from the loop. An empty selection leaves the buffer empty, so nothing is
                // written.
                if (sberrLigne.Length > 0)
                {
                    sberrLigne.Remove(sberrLigne.Length - 1, 1);
                    swerrFile.WriteLine("{0}{1}{2}{3}{4}{5}{6}", this.FINESS_EJ, this.FINESS_GEO, this.Trimestre, this.Annee, NoSejBck, cptErr, sberrLigne.ToString());
                }
            }
            catch (System.Exception ex)
            {
                // Rethrows without wrapping. CreerFichierParRenseignement adds the wrapper.
                throw ex;
            }
            finally
            {
                // Closing the writer flushes the error lines, also after a failure.
                swerrFile.Close();
                sberrLigne.Remove(0, sberrLigne.Length);
                sberrLigne = null;
            }
        }

        /// <summary>Construction du schéma CTLS des anomalies RPS
        /// </summary>
        private void CTLSanomalies()
        {
            // Builds a new ErrorReportDataSet from SELECT_ERREUR_CTLS and saves it as XML. In
            // CreerFichierParRenseignement it runs after TraiteAnoRPS has finished its error-table
            // steps.
            try
            {
                List<List<object>> lstSelect = BaseGestion.Selection(Requete.SELECT_ERREUR_CTLS);

                // Replaces any dataset from an earlier call, so CtlsLog reflects only this run.
                this.ctlsLog = new ErrorReportDataSet();

                //Identification
                ErrorReportDataSet.TYPE_ERRRow typeident = this.ctlsLog.TYPE_ERR.NewTYPE_ERRRow();
                // The three type rows are created now but added to TYPE_ERR only after the loop,
                // once their totals are known.
                typeident.Libelle = Message.TYPE_ERR_IDENT;
                typeident.Numero = Message.NUM_TYPE_ERR_IDENT;

                //Variable
                ErrorReportDataSet.TYPE_ERRRow typevar = this.ctlsLog.TYPE_ERR.NewTYPE_ERRRow();
                typevar.Libelle = Message.TYPE_ERR_VAR;
                typevar.Numero = Message.NUM_TYPE_ERR_VAR;

                //Morbidite
                ErrorReportDataSet.TYPE_ERRRow typemorb = this.ctlsLog.TYPE_ERR.NewTYPE_ERRRow();
                typemorb.Libelle = Message.TYPE_ERR_MOR;
                typemorb.Numero = Message.NUM_TYPE_ERR_MOR;

                //Nombre d'erreurs par type
                int vs_nbErrIden = 0;
                // Per-type counters, incremented only for codes that the switch recognises.
                int vs_nbErrVar = 0;
                int vs_nbErrMor = 0;

                ErrorReportDataSet.ERREURRow row;
                foreach (List<object> ligne in lstSelect)
                {
                    row = this.ctlsLog.ERREUR.NewERREURRow();
                    // Column 0 fills NumSejour, column 1 is the code wrapped in pipes and column 2
                    // fills NumSequence. CodeErreur keeps the code without pipes, so |8.0| is
                    // stored as 8.0.
                    string Code = ligne[1].ToString();
                    row.NumSejour = ligne[0].ToString();
                    row.NumSequence = ligne[2].ToString();
                    row.CodeErreur = Code.Replace("|", "");

                    TypeErreur typeErreur;
                    // Codes 4.x to 7.x are identification, 8.0 to 22 are variable, and 23 to 32
                    // plus 100 to 106 are morbidity. The pipes make each match exact, so |8.0|
                    // never matches |18.0|.
                    switch (Code)
                    {
                        case "|4.0|": row.Libelle = Message.ERREUR_4_0; typeErreur = TypeErreur.Identification; break;
                        case "|4.1|": row.Libelle = Message.ERREUR_4_1; typeErreur = TypeErreur.Identification; break;
                        case "|5.0|": row.Libelle = Message.ERREUR_5_0; typeErreur = TypeErreur.Identification; break;
                        case "|5.1|": row.Libelle = Message.ERREUR_5_1; typeErreur = TypeErreur.Identification; break;
                        case "|6.0|": row.Libelle = Message.ERREUR_6_0; typeErreur = TypeErreur.Identification; break;
                        case "|6.1|": row.Libelle = Message.ERREUR_6_1; typeErreur = TypeErreur.Identification; break;
                        case "|7.0|": row.Libelle = Message.ERREUR_7_0; typeErreur = TypeErreur.Identification; break;
                        case "|7.1|": row.Libelle = Message.ERREUR_7_1; typeErreur = TypeErreur.Identification; break;

                        case "|8.0|": row.Libelle = Message.ERREUR_8_0; typeErreur = TypeErreur.Variable; break;
                        case "|8.1|": row.Libelle = Message.ERREUR_8_1; typeErreur = TypeErreur.Variable; break;
                        case "|8.2|": row.Libelle = Message.ERR_RPA_8_2; typeErreur = TypeErreur.Variable; break;
                        case "|9.0|": row.Libelle = Message.ERREUR_9_0; typeErreur = TypeErreur.Variable; break;
                        case "|9.1|": row.Libelle = Message.ERREUR_9_1; typeErreur = TypeErreur.Variable; break;
                        case "|10.0|": row.Libelle = Message.ERREUR_10_0; typeErreur = TypeErreur.Variable; break;
                        case "|10.1|": row.Libelle = Message.ERREUR_10_1; typeErreur = TypeErreur.Variable; break;
                        case "|11.0|": row.Libelle = Message.ERREUR_11_0; typeErreur = TypeErreur.Variable; break;
                        case "|11.1|": row.Libelle = Message.ERREUR_11_1; typeErreur = TypeErreur.Variable; break;
                        case "|12.0|": row.Libelle = Message.ERREUR_12_0; typeErreur = TypeErreur.Variable; break;
                        case "|12.1|": row.Libelle = Message.ERREUR_12_1; typeErreur = TypeErreur.Variable; break;
                        case "|13.0|": row.Libelle = Message.ERREUR_13_0; typeErreur = TypeErreur.Variable; break;
                        case "|13.1|": row.Libelle = Message.ERREUR_13_1; typeErreur = TypeErreur.Variable; break;
                        case "|14.0|": row.Libelle = Message.ERREUR_14_0; typeErreur = TypeErreur.Variable; break;
                        case "|15.0|": row.Libelle = Message.ERREUR_15_0; typeErreur = TypeErreur.Variable; break;
                        case "|16|": row.Libelle = Message.ERREUR_16; typeErreur = TypeErreur.Variable; break;
                        case "|17|": row.Libelle = Message.ERREUR_17; typeErreur = TypeErreur.Variable; break;
                        case "|18.0|": row.Libelle = Message.ERREUR_18_0; typeErreur = TypeErreur.Variable; break;
                        case "|18.1|": row.Libelle = Message.ERREUR_18_1; typeErreur = TypeErreur.Variable; break;
                        case "|19.0|": row.Libelle = Message.ERREUR_19_0; typeErreur = TypeErreur.Variable; break;
                        case "|19.1|": row.Libelle = Message.ERREUR_19_1; typeErreur = TypeErreur.Variable; break;
                        case "|20|": row.Libelle = Message.ERREUR_20; typeErreur = TypeErreur.Variable; break;
                        case "|21|": row.Libelle = Message.ERREUR_21; typeErreur = TypeErreur.Variable; break;
                        case "|22|": row.Libelle = Message.ERREUR_22; typeErreur = TypeErreur.Variable; break;

                        case "|23|": row.Libelle = Message.ERREUR_23; typeErreur = TypeErreur.Morbidite; break;
                        case "|24|": row.Libelle = Message.ERREUR_24; typeErreur = TypeErreur.Morbidite; break;
                        case "|25|": row.Libelle = Message.ERREUR_25; typeErreur = TypeErreur.Morbidite; break;
                        case "|26|": row.Libelle = Message.ERREUR_26; typeErreur = TypeErreur.Morbidite; break;
                        case "|27|": row.Libelle = Message.ERREUR_27; typeErreur = TypeErreur.Morbidite; break;
                        case "|28|": row.Libelle = Message.ERREUR_28; typeErreur = TypeErreur.Morbidite; break;
                        case "|29|": row.Libelle = Message.ERREUR_29; typeErreur = TypeErreur.Morbidite; break;
                        case "|30|": row.Libelle = Message.ERREUR_30; typeErreur = TypeErreur.Morbidite; break;
                        case "|31|": row.Libelle = Message.ERREUR_31; typeErreur = TypeErreur.Morbidite; break;
                        case "|32|": row.Libelle = Message.ERREUR_32; typeErreur = TypeErreur.Morbidite; break;
                        case "|100|": row.Libelle = Message.ERREUR_100; typeErreur = TypeErreur.Morbidite; break;
                        case "|101|": row.Libelle = Message.ERREUR_101; typeErreur = TypeErreur.Morbidite; break;
                        case "|102|": row.Libelle = Message.ERREUR_102; typeErreur = TypeErreur.Morbidite; break;
                        case "|103|": row.Libelle = Message.ERREUR_103; typeErreur = TypeErreur.Morbidite; break;
                        case "|104|": row.Libelle = Message.ERREUR_104; typeErreur = TypeErreur.Morbidite; break;
                        case "|105|": row.Libelle = Message.ERREUR_105; typeErreur = TypeErreur.Morbidite; break;
                        case "|106|": row.Libelle = Message.ERREUR_106; typeErreur = TypeErreur.Morbidite; break;

                        // An unrecognised code skips the row entirely: the new row is never added
                        // and no total changes.
                        default:
                            continue;
                    }

                    // Maps the category to its type number and counts it. Every row reaching here
                    // has had its category set by the switch.
                    if (typeErreur == TypeErreur.Identification)
                    {
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        vs_nbErrIden++;
                    }
                    else if (typeErreur == TypeErreur.Variable)
                    {
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_VAR;
                        vs_nbErrVar++;
                    }
                    else
                    {
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                    }
                    this.ctlsLog.ERREUR.Rows.Add(row);
                }

                //Total erreurs
                typeident.NbTotal = vs_nbErrIden.ToString();
                typevar.NbTotal = vs_nbErrVar.ToString();
                typemorb.NbTotal = vs_nbErrMor.ToString();

                //ajout lignes types erreurs
                this.ctlsLog.TYPE_ERR.Rows.Add(typeident);
                this.ctlsLog.TYPE_ERR.Rows.Add(typevar);
                // Type rows are added in the order identification, variable, morbidity. The
                // dataset is then saved without its schema to repTrav, followed directly by the
                // logCTLS setting and .CTLS.
                this.ctlsLog.TYPE_ERR.Rows.Add(typemorb);

                //CTLS
                this.ctlsLog.WriteXml(this.repTrav + System.Configuration.ConfigurationSettings.AppSettings["logCTLS"] + ".CTLS", XmlWriteMode.IgnoreSchema);
            }
            catch (System.Exception ex)
            {
                // Rethrown unwrapped; CreerFichierParRenseignement wraps it.
                throw ex;
            }
        }

        /// <summary>Ecriture du fichier RPA anonymisé
        /// </summary>
        private void InsertionRPAAnonym()
        {
            // Opened before the try, so a failure to delete or create RPA.ANO propagates directly
            // and the finally block does not run.
            System.IO.File.Delete(this.OutputDir + "/RPA.ANO");
            System.IO.StreamWriter swFile = new System.IO.StreamWriter(this.OutputDir + "/RPA.ANO", false, System.Text.Encoding.Default);

            StringBuilder sbLigne = new StringBuilder();
            sbLigne.EnsureCapacity(200);

            try
            {
                // Indexes RPA and VAR by NoBs, and VAR by sequence, before the per-record
                // diagnosis queries. The VAR index statements are the same ones
                // CreationTablesNecessaires runs on the RPS path.
                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_RPANOBS))
                {
                    throw new System.Exception("Création index IDXRPA_NOBS");
                }

                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_VARNOBS))
                {
                    throw new System.Exception("Création index IDXVAR_NOBS");
                }

                if (!BaseGestion.CreationNouvelleTable(Requete.CREATE_INDEX_VARNOSEQ))
                {
                    throw new System.Exception("Création index IDXVAR_NOSEQ");
                }

                TransformType objTransform = new TransformType();

                PivoineManager.trace("Select RPA");
                // All RPA rows are loaded at once. Unlike the RPS path, no stay or sequence
                // numbers are assigned and no TABCOR rows are written.
                List<RPA> lstRPA = objTransform.TransformIListEnListRPA(BaseGestion.Selection(Requete.SELECT_RPA));
                PivoineManager.trace("FIN Select RPA");

                PivoineManager.trace("InsertionRPAAnonym");
                // The order of the appends defines the RPA.ANO layout. Rec_RIM_LstDiag runs one
                // VAR query per record, keyed by its NoBs.
                foreach (RPA leRPA in lstRPA)
                {
                    sbLigne.Append(Rec_R3A_entete_R3A(leRPA));                                     //ligne entete
                    sbLigne.Append(Rec_RIM_IPP_CryptoRPA(leRPA));                                  //rec IPP crypto
                    sbLigne.Append(Rec_R3A_IDSejour(leRPA));                                       //Rec ID séjour
                    sbLigne.Append(Rec_R3A_Ages(leRPA));                                           //rec ages
                    sbLigne.Append(Rec_RIM_SexeRPA(leRPA));                                        //rec sexe
                    sbLigne.Append(Rec_RIM_CodeGeoRPA(leRPA));                                     //rec CodeGeo
                    sbLigne.Append(Rec_RIM_NaturePEC(leRPA));                                      //Rec nature pec
                    sbLigne.Append(Rec_R3A_NoSect(leRPA));                                         //Rec secteur
                    sbLigne.Append(Rec_R3A_NoOrdre(leRPA));                                        //Rec numero d'ordre
                    sbLigne.Append(Rec_R3A_MoisAnDatAct(leRPA));                                   //Rec mois année acte
                    sbLigne.Append(Rec_R3A_AutInfo(leRPA));                                        //Rec autres informations
                    sbLigne.Append(Rec_RIM_DP(leRPA));                                             //Rec DP
                    sbLigne.Append(Rec_R3A_NbDiag(leRPA));                                         //Rec nb diag assoc
                    sbLigne.Append(Rec_RIM_LstDiag(leRPA));                                        //Rec diag assoc

                    swFile.WriteLine(sbLigne.ToString());
                    sbLigne.Remove(0, sbLigne.Length);
                }
                PivoineManager.trace("FIN InsertionRPAAnonym");
            }
            catch (System.Exception ex)
            {
                // Wrapped with a literal method name rather than a Message constant.
                throw new PivoineException(ex.Message, ex, "InsertionRPAAnonym");
            }
            finally
            {
                // Closing flushes the lines written so far, also after a failure.
                swFile.Close();
                sbLigne.Remove(0, sbLigne.Length);
                sbLigne = null;
            }
        }

        /// <summary>Traitement des anomalies pour le fichier RPSA
        /// </summary>
        private void TraiteAnoRPSA()
        {
            // Deleted and reopened before the try, so failures here propagate unwrapped.
            System.IO.File.Delete(this.OutputDir + "/.RPA.ERR");
            System.IO.StreamWriter swerrFile = new System.IO.StreamWriter(this.OutputDir + "/.RPA.ERR", false, System.Text.Encoding.Default);

            System.Text.StringBuilder sberrLigne = new System.Text.StringBuilder();
            sberrLigne.EnsureCapacity(200);

            try
            {
                //Creation table ERR_100
                if (!BaseGestion.Insertion(Requete.INSERT_ERR_100_RPA))
                {
                    throw new System.Exception("Création table ERR_100_RPA, erreur identité");
                }

                // CTLAanomalies reads the same query again, so both outputs list the same error
                // rows. The grouping here needs rows ordered by their first column.
                List<List<object>> lstSelect = BaseGestion.Selection(Requete.SELECT_ERR_RPA);

                // The group key is the raw first column, compared as text. It is padded to eight
                // zeros only on output, matching the NoOrdre field of RPA.ANO.
                string NoBsBack = string.Empty;
                int cptErr = 0;

                foreach (List<object> ligne in lstSelect)
                {
                    // A new key flushes the previous group. The first row finds cptErr at zero, so
                    // it writes nothing.
                    if (string.Compare(ligne[0].ToString(), NoBsBack) != 0)
                    {
                        if (cptErr > 0)
                        {
                            sberrLigne.Remove(sberrLigne.Length - 1, 1);
                            swerrFile.WriteLine("{0}{1}{2}{3}{4}{5}{6}", this.FINESS_EJ, this.FINESS_GEO, this.Trimestre, this.Annee, NoBsBack.PadLeft(8, '0'), cptErr, sberrLigne.ToString());
                        }
                        cptErr = 0;
                        NoBsBack = ligne[0].ToString();
                        sberrLigne.Remove(0, sberrLigne.Length);
                    }
                    cptErr++;
                    // Same comma rule as for RPS: the comma and the following character are
                    // removed, so 9,1 becomes 9.
                    if (ligne[1].ToString().IndexOf(',') != -1)
                    {
                        sberrLigne.Append(ligne[1].ToString().Remove(ligne[1].ToString().IndexOf(','), 2) + ";");
                    }
                    else
                    {
                        sberrLigne.Append(ligne[1].ToString() + ";");
                    }
                }
                // Flushes the final group, which no key change triggers. Nothing is written when
                // there were no error rows.
                if (sberrLigne.Length > 0)
                {
                    sberrLigne.Remove(sberrLigne.Length - 1, 1);
                    swerrFile.WriteLine("{0}{1}{2}{3}{4}{5}{6}", this.FINESS_EJ, this.FINESS_GEO, this.Trimestre, this.Annee, NoBsBack.PadLeft(8, '0'), cptErr, sberrLigne.ToString());
                }
            }
            catch (System.Exception ex)
            {
                // Rethrown unwrapped; CreerFichierParALD wraps it.
                throw ex;
            }
            finally
            {
                swerrFile.Close();
                sberrLigne.Remove(0, sberrLigne.Length);
                sberrLigne = null;
            }
        }

        /// <summary>Construction du schéma CTLA des anomalies RPA
        /// </summary>
        private void CTLAanomalies()
        {
            //sommaire des erreurs
            //Types d'erreur :
            //- identification etablissements : 1
            //- variables CP : 2
            //- variables CM : 3

            List<List<object>> lstSelect = BaseGestion.Selection(Requete.SELECT_ERR_RPA);

            // There is no try block here, so exceptions propagate as they are to
            // CreerFichierParALD, which wraps them.
            this.ctlaLog = new dsCtla();
            dsCtla.ERREURRow row;

            //Identification
            dsCtla.TYPE_ERRRow typeident = this.ctlaLog.TYPE_ERR.NewTYPE_ERRRow();
            // As in CTLS, the three type rows receive their totals after the loop. Here the second
            // type is act characteristics instead of variables.
            typeident.Libelle = Message.TYPE_ERR_IDENT;
            typeident.Numero = Message.NUM_TYPE_ERR_IDENT;

            //Variable Caracteristique Acte
            dsCtla.TYPE_ERRRow typevar = this.ctlaLog.TYPE_ERR.NewTYPE_ERRRow();
            typevar.Libelle = Message.TYPE_ERR_CARAC_ACTE;
            typevar.Numero = Message.NUM_TYPE_ERR_CARAC_ACTE;

            //Morbidite
            dsCtla.TYPE_ERRRow typemorb = this.ctlaLog.TYPE_ERR.NewTYPE_ERRRow();
            typemorb.Libelle = Message.TYPE_ERR_MOR;
            typemorb.Numero = Message.NUM_TYPE_ERR_MOR;

            //Nombre d'erreurs par type
            int vs_nbErrIden = 0;
            int vs_nbErrAct = 0;
            int vs_nbErrMor = 0;
            foreach (List<object> ligne in lstSelect)
            {
                // Column 0 fills Ipp and also keys the date lookup; column 1 is the code wrapped
                // in pipes.
                row = this.ctlaLog.ERREUR.NewERREURRow();
                string Code = ligne[1].ToString();
                row.Ipp = ligne[0].ToString();

                // One scalar query per error row fetches the act date using column 0. A DBNull
                // result leaves DateActe unset.
                object date = BaseGestion.SelectionScalar(String.Format(Requete.SELECT_RPA_DATACT_NOBS, ligne[0]));                
                try
                {
                    // Only a FormatException from the conversion is caught, and it sets an empty
                    // date. Any other exception, such as one raised for a null result, leaves the
                    // method.
                    if (date.GetType() != typeof(System.DBNull))
                    {
                        // ToShortDateString follows the current culture's short date pattern.
                        row.DateActe = Convert.ToDateTime(date).ToShortDateString();
                    }
                }
                catch (FormatException e)
                {
                    row.DateActe = string.Empty;
                }
                row.CodeErreur = Code.Replace("|", "");

                #region switchCodeErr
                // Mapping: 4.x to 7.x are identification; 8.0 to 10.1, 17.0 to 19.1 and 100 are
                // morbidity; 11.0 to 16.1 are act characteristics. Codes with no case fall through
                // the switch, so the row is neither added nor counted.
                switch (Code)
                {
                    case "|4.0|":
                        row.Libelle = Message.ERR_RPA_4_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        vs_nbErrIden++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|4.1|":
                        row.Libelle = Message.ERR_RPA_4_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        vs_nbErrIden++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|5.0|":
                        row.Libelle = Message.ERR_RPA_5_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        vs_nbErrIden++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|5.1|":
                        row.Libelle = Message.ERR_RPA_5_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        vs_nbErrIden++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|6.0|":
                        row.Libelle = Message.ERR_RPA_6_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        vs_nbErrIden++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|6.1|":
                        row.Libelle = Message.ERR_RPA_6_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        vs_nbErrIden++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|7.0|":
                        row.Libelle = Message.ERR_RPA_7_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        vs_nbErrIden++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|7.1|":
                        row.Libelle = Message.ERR_RPA_7_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_IDENT;
                        vs_nbErrIden++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    // From here the RPA mapping differs from CTLS: codes 8.x to 10.x count as
                    // morbidity, not variables.
                    case "|8.0|":
                        row.Libelle = Message.ERR_RPA_8_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|8.1|":
                        row.Libelle = Message.ERR_RPA_8_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                     case "|8.2|":
                        row.Libelle = Message.ERR_RPA_8_2;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;
                   
                    case "|9.0|":
                        row.Libelle = Message.ERR_RPA_9_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|9.1|":
                        row.Libelle = Message.ERR_RPA_9_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|10.0|":
                        row.Libelle = Message.ERR_RPA_10_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|10.1|":
                        row.Libelle = Message.ERR_RPA_10_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    // Codes 11.0 to 16.1 form the act characteristics group counted in
                    // vs_nbErrAct.
                    case "|11.0|":
                        row.Libelle = Message.ERR_RPA_11_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|11.1|":
                        row.Libelle = Message.ERR_RPA_11_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|12.0|":
                        row.Libelle = Message.ERR_RPA_12_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|12.1|":
                        row.Libelle = Message.ERR_RPA_12_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|13.0|":
                        row.Libelle = Message.ERR_RPA_13_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|13.1|":
                        row.Libelle = Message.ERR_RPA_13_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|14.0|":
                        row.Libelle = Message.ERR_RPA_14_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                     case "|14.1|":
                        row.Libelle = Message.ERR_RPA_14_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|15.0|":
                        row.Libelle = Message.ERR_RPA_15_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|15.1|":
                        row.Libelle = Message.ERR_RPA_15_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|16.0|":
                        row.Libelle = Message.ERR_RPA_16_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|16.1|":
                        row.Libelle = Message.ERR_RPA_16_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_CARAC_ACTE;
                        vs_nbErrAct++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    // Codes 17.0 to 19.1 return to the morbidity group.
                    case "|17.0|":
                        row.Libelle = Message.ERR_RPA_17_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|17.1|":
                        row.Libelle = Message.ERR_RPA_17_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|18.0|":
                        row.Libelle = Message.ERR_RPA_18_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|18.1|":
                        row.Libelle = Message.ERR_RPA_18_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|19.0|":
                        row.Libelle = Message.ERR_RPA_19_0;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    case "|19.1|":
                        row.Libelle = Message.ERR_RPA_19_1;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;

                    // 100 is the only code above 19 handled here. Codes 20 to 32 and 101 to 106,
                    // which CTLS maps, are skipped.
                    case "|100|":
                        row.Libelle = Message.ERR_RPA_100;
                        row.NumeroTypeErreur = Message.NUM_TYPE_ERR_MOR;
                        vs_nbErrMor++;
                        this.ctlaLog.ERREUR.Rows.Add(row);
                        break;
                }
                #endregion switchCodeErr
            }

            //Total erreurs

            typeident.NbTotal = vs_nbErrIden.ToString();
            typevar.NbTotal = vs_nbErrAct.ToString();
            typemorb.NbTotal = vs_nbErrMor.ToString();


            //ajout lignes types erreurs
            this.ctlaLog.TYPE_ERR.Rows.Add(typeident);
            // Saved without schema to OutputDir, then '/', then the logCTLARPA and finLogCTLA
            // settings joined directly. The CTLS file, by contrast, goes to repTrav.
            this.ctlaLog.TYPE_ERR.Rows.Add(typevar);
            this.ctlaLog.TYPE_ERR.Rows.Add(typemorb);

            //CTLA
            this.ctlaLog.WriteXml(this.OutputDir + "/" + System.Configuration.ConfigurationSettings.AppSettings["logCTLARPA"] + System.Configuration.ConfigurationSettings.AppSettings["finLogCTLA"], XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// Runs the RPS output steps in dependency order. InsertionRPSAnonym writes .B3AP and
        /// RPSA.ANO and fills TABCOR; TraiteAnoRPS then reads through a TABCOR query, updates
        /// TABCOR and writes the .ERR file; finally CTLSanomalies builds and saves the CTLS
        /// dataset. The output directory is created first when missing, and any failure stops the
        /// chain and is wrapped with METHOD_CREATERENS.
        /// </summary>
        private void CreerFichierParRenseignement()
        {
            try
            {
                if (!System.IO.Directory.Exists(this.OutputDir))
                {
                    System.IO.Directory.CreateDirectory(this.OutputDir);
                }

                InsertionRPSAnonym();
                TraiteAnoRPS();
                CTLSanomalies();
            }
            catch (System.Exception ex)
            {
                // Inner steps such as InsertionRPSAnonym already wrap their failures, so an
                // exception can arrive here nested more than once.
                throw new PivoineException(ex.Message, ex, Message.METHOD_CREATERENS);
            }
        }

        /// <summary>
        /// Création des fichiers anonymisés et des contrôles pour les RPA
        /// </summary>
        private void CreerFichierParALD()
        {
            // Runs the RPA steps: RPA.ANO first, then .RPA.ERR, then the CTLA dataset.
            // CTLAanomalies comes after TraiteAnoRPSA, whose INSERT_ERR_100_RPA step precedes both
            // reads of SELECT_ERR_RPA.
            try
            {
                if (!System.IO.Directory.Exists(this.OutputDir))
                {
                    System.IO.Directory.CreateDirectory(this.OutputDir);
                }

                // Trace calls bracket each step, so the last trace written shows where a run
                // stopped.
                PivoineManager.trace("InsertionRPAAnonym");
                InsertionRPAAnonym();
                PivoineManager.trace("FIN InsertionRPAAnonym");

                PivoineManager.trace("TraiteAnoRPSA");
                TraiteAnoRPSA();
                PivoineManager.trace("FIN TraiteAnoRPSA");

                PivoineManager.trace("CTLAanomalies");
                CTLAanomalies();
                PivoineManager.trace("FIN CTLAanomalies");
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, "CreerFichierParALD");
            }
        }

        /// <summary>
        /// Entry point for RPA files. It configures a ControlRIM with the RPA format CSVs, the
        /// input file and the directories, runs ControlRPA, then calls CreerFichierParALD. Unlike
        /// AnonymiserRPS, it does not check for or create the database.
        /// </summary>
        public void AnonymiserRPA()
        {
            try
            {
                // Initialisation des parametres pour classe controlRim
                ControlRIM oController = new ControlRIM();
                oController.ConnectionString = this.ConnectionString;
                // Both format CSV paths are referenceDir plus '/' and a fixed name. A null
                // referenceDir concatenates as empty, giving paths that start at '/'.
                oController.FileFormatDescriptionFix = this.referenceDir + "/QUATEVIA-MCOIADE-FORMAT-RPA-F.CSV";
                oController.FileFormatDescriptionVar = this.referenceDir + "/QUATEVIA-MCOIADE-FORMAT-RPA-V.CSV";
                oController.FileToProcess = this.FileToProcess;
                oController.OutputDir = this.OutputDir;
                oController.ReferenceDir = this.referenceDir;

                PivoineManager.trace("ControlRPA");
                // If ControlRPA throws, CreerFichierParALD never runs and no output file is
                // touched.
                oController.ControlRPA();
                PivoineManager.trace("FIN ControlRPA");

                PivoineManager.trace("CreerFichierParALD");
                CreerFichierParALD();
                PivoineManager.trace("FIN CreerFichierParALD");
            }
            catch (System.Exception e)
            {
                // Failures are wrapped with METHOD_ANORPA on top of any wrapping the inner steps
                // already added.
                throw new PivoineException(e.Message, e, Message.METHOD_ANORPA);
            }
        }

        /// <summary>
        /// Concatenates the record's diagnoses, read from VAR by NoBs, each padded or cut to six
        /// characters: F20 gives 'F20   ' and a seven-character code loses its last character. No
        /// VAR rows give an empty string. Each call runs one query, so output time grows with the
        /// record count.
        /// </summary>
        public string Rec_RIM_LstDiag(RPS obj)
        {
            string strResult = string.Empty;
            System.Text.StringBuilder sbValeur = new System.Text.StringBuilder();
            sbValeur.EnsureCapacity(650);

            try
            {
                TransformType convert = new TransformType();
                List<VAR> lstVAR = convert.TransformIListEnlistVar(BaseGestion.Selection(String.Format(Requete.SELECT_VAR_PAR_NOBS, obj.NoBs)));

                foreach (VAR row in lstVAR)
                {
                    sbValeur.Append(row.Diag.PadRight(6).Substring(0, 6));
                }

                strResult = sbValeur.ToString();
                sbValeur.Remove(0, sbValeur.Length);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMLSTDIAG);
            }
            finally
            {
                sbValeur.Remove(0, sbValeur.Length);
            }

        }

        /// <summary>
        /// Same logic as the RPS overload, keyed by the RPA's NoBs, with trace lines around the
        /// query.
        /// </summary>
        public string Rec_RIM_LstDiag(RPA obj)
        {
            string strResult = string.Empty;
            System.Text.StringBuilder sbValeur = new System.Text.StringBuilder();
            sbValeur.EnsureCapacity(650);

            try
            {
                TransformType convert = new TransformType();

                PivoineManager.trace("Select Diag pour RPA");
                List<VAR> lstVAR = convert.TransformIListEnlistVar(BaseGestion.Selection(String.Format(Requete.SELECT_VAR_PAR_NOBS, obj.NoBs)));
                PivoineManager.trace("FIN Select Diag pour RPA");

                foreach (VAR row in lstVAR)
                {
                    sbValeur.Append(row.Diag.PadRight(6).Substring(0, 6));
                }

                strResult = sbValeur.ToString();
                sbValeur.Remove(0, sbValeur.Length);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMLSTDIAG);
            }
            finally
            {
                sbValeur.Remove(0, sbValeur.Length);
            }

        }

        /// <summary>
        /// Diagnosis count right-aligned in two spaces, so 3 gives ' 3'. PadLeft never truncates,
        /// so the field stays two characters wide only up to 99.
        /// </summary>
        public string Rec_RPSA_NbDiag(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.NbDiag.ToString().PadLeft(2);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSANBDIAG);
            }
        }

        /// <summary>
        /// Main diagnosis padded or cut to exactly six characters. A null Dp throws, and that is
        /// rewrapped with METHOD_RIMDP.
        /// </summary>
        public string Rec_RIM_DP(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.Dp.PadRight(6).Substring(0, 6);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMDP);
            }
        }

        /// <summary>
        /// Same six-character rule for the RPA main diagnosis.
        /// </summary>
        public string Rec_RIM_DP(RPA obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.Dp.PadRight(6).Substring(0, 6);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMDP);
            }
        }

        /// <summary>
        /// One character, right-padded: an empty value becomes a space, and longer values are not
        /// truncated.
        /// </summary>
        public string Rec_RPSA_IndAccThera(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.IndaCompThera.PadRight(1);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSAINACTTHERA);
            }
        }

        /// <summary>
        /// Six one-character fields in fixed order, each empty value becoming a space. The block is
        /// six characters wide only when every value has at most one character.
        /// </summary>
        public string Rec_RPSA_AVQ(RPS obj)
        {
            string strResult = string.Empty;
            System.Text.StringBuilder sbValeur = new System.Text.StringBuilder();
            sbValeur.EnsureCapacity(10);

            try
            {
                sbValeur.Append(obj.AvQhab.PadLeft(1));
                sbValeur.Append(obj.AvQLoco.PadLeft(1));
                sbValeur.Append(obj.AvQAlim.PadLeft(1));
                sbValeur.Append(obj.AvQConti.PadLeft(1));
                sbValeur.Append(obj.AvQComport.PadLeft(1));
                sbValeur.Append(obj.AvQRela.PadLeft(1));
                strResult = sbValeur.ToString();
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSAAVQ);
            }
            finally
            {
                sbValeur.Remove(0, sbValeur.Length);
            }
        }

        /// <summary>
        /// Right-aligned in three spaces, so 7 gives '  7'. The two counts that follow use the same
        /// alignment.
        /// </summary>
        public string Rec_RPSA_NbJIsoTher(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.NbjIsoThera.ToString().PadLeft(3);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSANBJISOTHERA);
            }
        }

        public string Rec_RPSA_DemJPres(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.NbEmjPres.ToString().PadLeft(3);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSADEMJPRES);
            }
        }

        public string Rec_RPSA_NbjPres(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.NbJPres.ToString().PadLeft(3);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSANBJPRES);
            }
        }

        /// <summary>
        /// Sequence length in days, counting both ends: a sequence ending four days after it starts
        /// gives 4 + 1 = 5, written '005'. The cap is tested on the absolute span first, so a
        /// reversed span of 999 days or more also yields '999'. Otherwise a negative span gives
        /// '000', as does any exception. TotalDays is printed as a number, so dates are expected to
        /// carry no time of day.
        /// </summary>
        public string Rec_RPSA_NbjSeq(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                System.TimeSpan lts = obj.DateFinSeq.Subtract(obj.DateDebSeq);
                if ((lts.Duration().TotalDays + 1) > 999)
                {
                    strResult = "999";
                }
                else if (lts.TotalDays < 0)
                {
                    strResult = "000";
                }
                else
                {
                    strResult = ((lts.Duration().TotalDays + 1)).ToString().PadLeft(3, '0');
                }
            }
            catch
            {
                strResult = "000";
            }
            return strResult;
        }

        /// <summary>
        /// Month and year of the sequence end as MMYYYY, with the month zero-padded: month 3 gives
        /// '03' followed by the four-digit year. A default DateTime gives '999999'.
        /// </summary>
        public string Rec_RPSA_MoisAnFinSeq(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                if (obj.DateFinSeq != default(DateTime))
                {
                    strResult = obj.DateFinSeq.Month.ToString().PadLeft(2, '0') + obj.DateFinSeq.Year.ToString().PadLeft(4, '0');
                }
                else
                {
                    strResult = "999999";
                }
            }
            catch
            {
                strResult = "".PadLeft(6);
            }
            return strResult;
        }

        /// <summary>
        /// Returns '1' when the exit date equals the sequence end exactly, time included, and '0'
        /// otherwise. A default exit date with a default end date also gives '1'.
        /// </summary>
        public string Rec_RPSA_IndDerSeq(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                if (obj.DatSor == obj.DateFinSeq)
                {
                    strResult = "1";
                }
                else
                {
                    strResult = "0";
                }
            }
            catch
            {
                strResult = "0";
            }
            return strResult;
        }

        /// <summary>
        /// Derives the flag from Rec_RPSA_DelaiDebSeqDatEnt: a delay of 0 or 1 day ('0000' or
        /// '0001') marks a first sequence. That method also returns '0000' for a negative delay or
        /// an error, so those cases are flagged '1' too.
        /// </summary>
        public string Rec_RPSA_IndPremSeq(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                switch (Rec_RPSA_DelaiDebSeqDatEnt(obj))
                {
                    case "0000":
                        strResult = "1";
                        break;
                    case "0001":
                        strResult = "1";
                        break;
                    default:
                        strResult = "0";
                        break;

                }
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSAINDPREMSEQ);
            }
        }

        /// <summary>
        /// Days from stay entry to sequence start on four digits, so 12 days give '0012'. The cap
        /// is checked first on the absolute span, so any span beyond 9999 days, even a negative
        /// one, gives '9999'. A start before entry gives '0000', as does any exception.
        /// </summary>
        public string Rec_RPSA_DelaiDebSeqDatEnt(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                System.TimeSpan lts = obj.DateDebSeq.Subtract(obj.DatEntSej);
                if (lts.Duration().TotalDays > 9999)
                {
                    strResult = "9999";
                }
                else if (lts.TotalDays < 0)
                {
                    strResult = "0000";
                }
                else
                {
                    strResult = lts.Duration().TotalDays.ToString().PadLeft(4, '0');
                }
            }
            catch
            {
                strResult = "0000";
            }
            return strResult;
        }

        /// <summary>
        /// Formats the static sequence counter on three digits, so 7 gives '007'. The value is
        /// meaningful only while InsertionRPSAnonym is iterating.
        /// </summary>
        public string Rec_RPSA_NoSequence()
        {
            string strResult = string.Empty;
            try
            {
                return cptNoSequenceRPS.ToString().PadLeft(3, '0');
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSANOSEQ);
            }
        }

        /// <summary>
        /// Seven movement fields right-aligned in widths 1, 1, 1, 1, 5, 1 and 1, eleven characters
        /// in all when no value is too long. A null field throws and is rewrapped.
        /// </summary>
        public string Rec_RPSA_InfoMvt(RPS obj)
        {
            string strResult = string.Empty;
            System.Text.StringBuilder sbValeur = new System.Text.StringBuilder();
            sbValeur.EnsureCapacity(15);

            try
            {
                sbValeur.Append(obj.ModEnt.PadLeft(1));
                sbValeur.Append(obj.Prov.PadLeft(1));
                sbValeur.Append(obj.ModSor.PadLeft(1));
                sbValeur.Append(obj.Dest.PadLeft(1));
                sbValeur.Append(obj.NoSecteur.PadLeft(5));
                sbValeur.Append(obj.ModLegSej.PadLeft(1));
                sbValeur.Append(obj.IndSoressai.PadLeft(1));
                strResult = sbValeur.ToString();
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSAINFOMVT);
            }
            finally
            {
                sbValeur.Remove(0, sbValeur.Length);
            }
        }
        /// <summary>
        /// Static stay counter on six digits, so 42 gives '000042'.
        /// </summary>
        public string Rec_RPSA_NoSejour()
        {
            try
            {
                return cptNoSejourRPS.ToString().PadLeft(6, '0');
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSANOSEJOUR);
            }
        }

        /// <summary>
        /// Left-padded with zeros, then cut to the first two characters: '3' gives '03' and '123'
        /// gives '12'.
        /// </summary>
        public string Rec_RIM_NaturePEC(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.NatPec.PadLeft(2, '0').Substring(0, 2);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMNATURPEC);
            }
        }

        /// <summary>
        /// Same two-character rule for RPA records.
        /// </summary>
        public string Rec_RIM_NaturePEC(RPA obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.NatPec.PadLeft(2, '0').Substring(0, 2);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMNATURPEC);
            }
        }

        /// <summary>
        /// The postal code is right-aligned in five spaces before lookup, so '123' becomes '  123'.
        /// Transcod_CP then uses a new CodeGeo with the code-geo reference file under referenceDir.
        /// </summary>
        public string Rec_RIM_CodeGeoRPS(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.CodPost.PadLeft(5);
                return Transcod_CP(this.referenceDir + "/QUATEVIA_REFCODEGEO.ANO", strResult);
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMNATURPEC);
            }
        }

        /// <summary>
        /// Same lookup for RPA records.
        /// </summary>
        public string Rec_RIM_CodeGeoRPA(RPA obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.CodPost.PadLeft(5);
                return Transcod_CP(this.referenceDir + "/QUATEVIA_REFCODEGEO.ANO", strResult);
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMNATURPEC);
            }
        }

        /// <summary>
        /// One character, right-aligned; an empty value becomes a space.
        /// </summary>
        public string Rec_RIM_SexeRPS(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.Sexe.PadLeft(1);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMSEXRPS);
            }
        }

        public string Rec_RIM_SexeRPA(RPA obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.Sexe.PadLeft(1);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMSEXRPS);
            }
        }

        /// <summary>
        /// Age at stay entry as six characters: whole years on three digits followed by '000', or,
        /// under one year, '000' followed by days. A birthday not yet reached in the entry year
        /// removes one year, so 30 calendar years with the birth month still ahead gives 29,
        /// written '029000'; 45 days gives '000045'. More than 999 years gives 'AAA', a negative
        /// age '000' (three characters only), and any exception 'NNNNNN'.
        /// </summary>
        public string Rec_RPSA_Ages(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                int years = obj.DatEntSej.Year - obj.DatNaiss.Year;
                if ((obj.DatEntSej.Month < obj.DatNaiss.Month) ||
                        ((obj.DatEntSej.Month == obj.DatNaiss.Month) && (obj.DatEntSej.Day < obj.DatNaiss.Day)))
                {
                    years--;
                }
                if (years > 999)
                {
                    strResult = "AAA";
                }
                else if (years < 0)
                {
                    strResult = "000";
                }
                else if (years > 0)
                {
                    strResult = years.ToString().PadLeft(3, '0') + "000";
                }
                else
                {
                    // Years is zero here, so the span is under a year, and Duration makes its sign
                    // irrelevant.
                    TimeSpan ts = obj.DatNaiss.Subtract(obj.DatEntSej);
                    if (ts.Duration().TotalDays > 999)
                    {
                        strResult = "JJJ";
                    }
                    else
                    {
                        strResult = "000" + ts.Duration().TotalDays.ToString().PadLeft(3, '0');
                    }
                }
            }
            catch
            {
                strResult = "NNNNNN";
            }
            return strResult;
        }

        /// <summary>
        /// Stay identifier built from the encrypted IPP plus one space and the entry date, cut to
        /// five characters by CalculIdSejour. The IPP is encrypted again here, separately from the
        /// field written just before it.
        /// </summary>
        public string Rec_RPSA_IDSejour(RPS obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = CalculIdSejour(Rec_RIM_IPP_CryptoRPS(obj) + " ", obj.DatEntSej);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSAIDSEJOUR);
            }
        }

        /// <summary>
        /// Same as the RPS version, using the act date in place of a stay entry date.
        /// </summary>
        public string Rec_R3A_IDSejour(RPA obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = CalculIdSejour(Rec_RIM_IPP_CryptoRPA(obj) + " ", obj.DatAct);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSAIDSEJOUR);
            }
        }

        /// <summary>
        /// The IPP is right-aligned in 20 spaces, passed to CryptIPP.GetIPPCrypt, and the first 16
        /// characters are kept. A shorter result makes Substring throw, rewrapped with
        /// METHOD_RIMIPPCRYPTRPS; CryptIPP is constructed outside the try.
        /// </summary>
        public string Rec_RIM_IPP_CryptoRPS(RPS obj)
        {
            string strResult = string.Empty;
            CryptIPP crypt = new CryptIPP();
            try
            {
                return crypt.GetIPPCrypt(obj.Ipp.PadLeft(20)).Substring(0, 16);
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMIPPCRYPTRPS);
            }
        }

        /// <summary>
        /// RPA counterpart of the method above, with its own method code.
        /// </summary>
        public string Rec_RIM_IPP_CryptoRPA(RPA obj)
        {
            string strResult = string.Empty;
            CryptIPP crypt = new CryptIPP();
            try
            {
                return crypt.GetIPPCrypt(obj.Ipp.PadLeft(20)).Substring(0, 16);
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RIMIPPCRYPTRPA);
            }
        }

        /// <summary>
        /// Header: FinessJur right-aligned in nine, the Message.TYPE_RPSA constant, NoFormat in
        /// three and FinessGeo in nine.
        /// </summary>
        public string Rec_RPSA_entete_RPSA(RPS obj)
        {
            string strResult = string.Empty;
            System.Text.StringBuilder sbValeur = new System.Text.StringBuilder();
            sbValeur.EnsureCapacity(30);

            try
            {
                sbValeur.Append(obj.FinessJur.PadLeft(9));
                sbValeur.Append(Message.TYPE_RPSA);
                sbValeur.Append(obj.NoFormat.PadLeft(3));
                sbValeur.Append(obj.FinessGeo.PadLeft(9));
                strResult = sbValeur.ToString();
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPSA_ENTETE);
            }
            finally
            {
                sbValeur.Remove(0, sbValeur.Length);
            }
        }

        /// <summary>
        /// RPA diagnosis count in a single character; values of 10 or more widen the field.
        /// </summary>
        public string Rec_R3A_NbDiag(RPA obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.NbDiag.ToString().PadLeft(1);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPAANBDIAG);
            }
        }

        /// <summary>
        /// Five act fields in widths 1, 3, 1, 1 and 1. NbInterv is numeric and is converted to text
        /// first.
        /// </summary>
        public string Rec_R3A_AutInfo(RPA obj)
        {
            string strResult = string.Empty;
            System.Text.StringBuilder sbValeur = new System.Text.StringBuilder();
            sbValeur.EnsureCapacity(12);

            try
            {
                sbValeur.Append(obj.NaturAct.PadLeft(1));
                sbValeur.Append(obj.LieuAct.PadLeft(3));
                sbValeur.Append(obj.CatProFint.PadLeft(1));
                sbValeur.Append(obj.NbInterv.ToString().PadLeft(1));
                sbValeur.Append(obj.InactivLib.PadLeft(1));
                strResult = sbValeur.ToString();
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPAAUTINFO);
            }
            finally
            {
                sbValeur.Remove(0, sbValeur.Length);
            }

        }


        /// <summary>
        /// MMYYYY of the act date. Unlike the RPS end-of-sequence field, a default date is not
        /// replaced, so it prints '010001'.
        /// </summary>
        public string Rec_R3A_MoisAnDatAct(RPA obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.DatAct.Month.ToString().PadLeft(2, '0') +
                obj.DatAct.Year.ToString().PadLeft(4, '0');
            }
            catch
            {
                strResult = "".PadLeft(6);
            }
            return strResult;
        }

        /// <summary>
        /// NoBs on eight zero-padded digits, the same form used as the key in .RPA.ERR, so 1234
        /// gives '00001234'.
        /// </summary>
        public string Rec_R3A_NoOrdre(RPA obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.NoBs.ToString().PadLeft(8, '0');
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPANOORDRE);
            }
        }

        /// <summary>
        /// Sector right-aligned in five spaces.
        /// </summary>
        public string Rec_R3A_NoSect(RPA obj)
        {
            string strResult = string.Empty;
            try
            {
                strResult = obj.NoSecteur.PadLeft(5);
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPANOSECT);
            }
        }

        /// <summary>
        /// Same age rules as Rec_RPSA_Ages, measured at the act date, with 'MMM' for more than 999
        /// years and 'EEE' for more than 999 days.
        /// </summary>
        public string Rec_R3A_Ages(RPA obj)
        {
            string strResult = string.Empty;
            try
            {
                int years = obj.DatAct.Year - obj.DateNaiss.Year;
                if ((obj.DatAct.Month < obj.DateNaiss.Month) ||
                        ((obj.DatAct.Month == obj.DateNaiss.Month) && (obj.DatAct.Day < obj.DateNaiss.Day)))
                {
                    years--;
                }
                if (years > 999)
                {
                    strResult = "MMM";
                }
                else if (years < 0)
                {
                    strResult = "000";
                }
                else if (years > 0)
                {
                    strResult = years.ToString().PadLeft(3, '0') + "000";
                }
                else
                {
                    TimeSpan ts = obj.DateNaiss.Subtract(obj.DatAct);
                    if (ts.Duration().TotalDays > 999)
                    {
                        strResult = "EEE";
                    }
                    else
                    {
                        strResult = "000" + ts.Duration().TotalDays.ToString().PadLeft(3, '0');
                    }
                }

            }
            catch
            {
                strResult = "NNNNNN";
            }
            return strResult;
        }

        /// <summary>
        /// Same header layout as Rec_RPSA_entete_RPSA, type constant included, but rewrapped with
        /// METHOD_RPA_ENTETE.
        /// </summary>
        public string Rec_R3A_entete_R3A(RPA obj)
        {
            string strResult = string.Empty;
            System.Text.StringBuilder sbValeur = new System.Text.StringBuilder();
            sbValeur.EnsureCapacity(30);

            try
            {
                sbValeur.Append(obj.FinessJur.PadLeft(9));
                sbValeur.Append(Message.TYPE_RPSA);
                sbValeur.Append(obj.NoFormat.PadLeft(3));
                sbValeur.Append(obj.FinessGeo.PadLeft(9));
                strResult = sbValeur.ToString();
                return strResult;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Message.METHOD_RPA_ENTETE);
            }
            finally
            {
                sbValeur.Remove(0, sbValeur.Length);
                sbValeur = null;
            }
        }

        /// <summary>
        /// Entry point for RPS files. It configures a ControlRIM with the RPS format CSVs, creates
        /// the database when GestionBase reports it missing, runs ControlRPS, then calls
        /// CreerFichierParRenseignement. Failures are wrapped with METHOD_ANORPS.
        /// </summary>
        public void AnonymiserRPS()
        {
            try
            {
                // Initialisation des parametres pour classe controlRim
                ControlRIM oController = new ControlRIM();
                oController.ConnectionString = this.ConnectionString;
                oController.FileFormatDescriptionFix = this.referenceDir + "/QUATEVIA-MCOIADE-FORMAT-RPS-F.CSV";
                oController.FileFormatDescriptionVar = this.referenceDir + "/QUATEVIA-MCOIADE-FORMAT-RPS-V.CSV";
                oController.FileToProcess = this.FileToProcess;
                oController.OutputDir = this.OutputDir;
                oController.ReferenceDir = this.referenceDir;

                // Creates the database only when GestionBase reports it missing, before any
                // control or output step runs.
                if (!BaseGestion.VerificationBaseExist())
                {
                    BaseGestion.CreationBase();
                }

                oController.ControlRPS();
                CreerFichierParRenseignement();
            }
            catch (System.Exception e)
            {
                throw new PivoineException(e.Message, e, Message.METHOD_ANORPS);
            }
        }
        #endregion "Private"
    }
}
