/*
 * Checks an input file in two stages and loads what passes into database tables through the calls
 * on gb. ControlRPA and ControlRPS follow the same path: run the DROP_ queries, create any table
 * reported missing, split the input with DecoupRIM into a fixed-record file and a variable-record
 * file under OutputDir, and write the read, accepted, rejected and ignored counts to the report.
 * Only when at least one record was accepted do they call ControlFixedFile and then
 * ControlVarFile. Each of those checks its file with FixedWidthFileValidator, bulk-inserts the
 * result lines and any error lines, then deletes its intermediate files. FileToProcess,
 * ReferenceDir, OutputDir and both format description paths must be set before either public
 * method runs.
 */
using Quatevia.Pivoine.DAL;
using Quatevia.PIVOINE.COMMON;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;

namespace Quatevia.PIVOINE.SERVICE
{
    public class ControlRIM
    {
        #region PRIVATE FIELDS
        //===DAL MANAGER===//
        GestionBase gb = null;                              //BD Manager   
        String _inFile;                                     //Chemin et Nom complet du Fichier à Formater
        String _connectionString;                           //String de connexion à la base    
        String _fixFormat;                                  //Chemin et le Nom Complet du Fichier Format Fichier Fix RPS ou RPA
        String _varFormat;                                  //Chemin et le Nom Complet du Fichier Format Fichier Var RPS ou RPA
        String _refDir;                                     //Chemin du Dossier contenant les tables de références        
        /// <summary>
        /// The constructor does not initialise this field or _varFormat, so they stay null until
        /// set. With a null _outputDir, every path built as _outputDir + "/" + name becomes "/" +
        /// name, a rooted path.
        /// </summary>
        String _outputDir;                                  //Dossier des Resultats	
        #endregion

        #region CONSTRUCTEUR
        /// <summary>
        /// ReferenceDir starts as an empty string, so Directory.Exists returns false and ControlRPA
        /// throws DirectoryNotFoundException until a real directory is assigned.
        /// </summary>
        public ControlRIM()
        {
            gb = new GestionBase();
            _refDir = string.Empty;
            FileToProcess = string.Empty;
            ConnectionString = string.Empty;
            FileFormatDescriptionFix = string.Empty;
        }
        #endregion

        #region PROPERTIES
        public String OutputDir
        {
            get
            {
                return _outputDir;
            }
            set
            {
                _outputDir = value;
            }
        }
        public String FileToProcess
        {
            get
            {
                return _inFile;
            }
            set
            {
                _inFile = value;
            }
        }
        public String ConnectionString
        {
            get
            {
                return _connectionString;
            }
            set
            {
                _connectionString = value;
            }
        }
        public String FileFormatDescriptionFix
        {
            get
            {
                return _fixFormat;
            }
            set
            {
                _fixFormat = value;
            }
        }
        public String FileFormatDescriptionVar
        {
            get
            {
                return _varFormat;
            }
            set
            {
                _varFormat = value;
            }
        }
         public String ReferenceDir
        {
            get
            {
                return _refDir;
            }
            set
            {
                _refDir = value;
            }
        }
        #endregion

        #region PUBLIC METHODES
       //-------------------------------------------
        //Contrôle du Fichier RPA
        public void ControlRPA()
        {
            //Verification des paramètres d'entrée
            if (!File.Exists(_inFile)) throw new FileNotFoundException();
            // Both checks run before the try block, so FileNotFoundException and
            // DirectoryNotFoundException reach the caller as they are, not wrapped in
            // PivoineException.
            if (!Directory.Exists(_refDir)) throw new DirectoryNotFoundException();

            //Contrôle du fichier
            try
            {
                //Déclaration des objets
                DecoupRIM drim = new DecoupRIM();

                //Suppression des tables d'un traitement RPA précédent
                gb.Delete(Requete.DROP_RPA);
                // All DROP_ queries run before any existence check. The creation step below then
                // rebuilds each table only when VerificationTableExist returns false. Running the
                // checks first would let the drops remove tables that had just been confirmed or
                // created.
                gb.Delete(Requete.DROP_ERR);
                gb.Delete(Requete.DROP_VAR);
                gb.Delete(Requete.DROP_VARERR);

                //Vérification des tables
                if (!gb.VerificationTableExist(Requete.TABLE_RPA)) gb.CreationNouvelleTable(Requete.CREATION_TABLE_RPA);
                if (!gb.VerificationTableExist(Requete.TABLE_VAR)) gb.CreationNouvelleTable(Requete.CREATION_TABLE_VAR);
                if (!gb.VerificationTableExist(Requete.TABLE_VARERR)) gb.CreationNouvelleTable(Requete.CREATION_TABLE_VARERR);
                if (!gb.VerificationTableExist(Requete.TABLE_ERR)) gb.CreationNouvelleTable(Requete.CREATION_TABLE_ERR);
                
                //Découpage du fichier				
			    drim.FileToProcess = _inFile;
                // DecoupRPA writes its split output under this directory. The same drim.OutputDir
                // value is used below to build the paths passed to ControlFixedFile and
                // ControlVarFile.
                drim.OutputDir     = _outputDir;
                drim.DecoupRPA();

                //Gestion des restitutions
                PivoineManager.RapportFormatRPA(string.Format(Log.LOG_CONTROLE_FMT_RPA, DateTime.Now.ToString(), _inFile, drim.NbLu, drim.NbOK, drim.NbKO));
                // The report gets a pointer to the error details only when at least one record was
                // rejected. The ignored count is written in every case.
                if (drim.NbKO > 0) PivoineManager.RapportFormatRPA(Log.CONSULT_ERREUR_FMT_RPA);
                PivoineManager.RapportFormatRPA(string.Format(Log.CFMTRPA_NB_IGNORE, drim.NbIgnore));

                // With NbOK at zero nothing is checked further. The exception thrown in the else
                // branch is caught just below and rethrown as PivoineException carrying the
                // ENREGISTREMENT_RPA_NON_EXPLOIT message.
                if (drim.NbOK > 0)
                {
                    //Traitement des fichiers fixes
                    PivoineManager.trace("Contrôle du fichiers des enregistrements de RPA");
                    // The fixed-record pass must finish before the variable-record pass starts.
                    // Each deletes its own result, error and input files before returning, so the
                    // two never hold intermediate files at the same time.
                    ControlFixedFile(drim.OutputDir + "/" + Chemin.RPA_FIX, Variables.NOM_FICHIER_RPA);
                    PivoineManager.trace("Fin du contrôle du fichiers des enregistrements de RPA");
                    
                    //Traitement des fichiers variables
                    PivoineManager.trace("Contrôle du fichiers des enregistrements de VAR RPA");
                    ControlVarFile(drim.OutputDir + "/" + Chemin.RPA_VAR, Variables.NOM_FICHIER_VAR);  
                    PivoineManager.trace("Fin du contrôle du fichiers des enregistrements de VAR RPA");                
                }
                else
                {
                    throw new Exception(Message.ENREGISTREMENT_RPA_NON_EXPLOIT);
                }
            }
            catch (Exception ex)
            {                
                // Exceptions thrown by ControlFixedFile or ControlVarFile are already
                // PivoineException. Here they get wrapped a second time, so the original error
                // sits two InnerException levels down while its message is carried up unchanged.
                throw new PivoineException(ex.Message, ex, Variables.NOM_THIS_CLASS);
            }
        }
        //-------------------------------------------------
        //Contrôle du Fichier RPS
        public void  ControlRPS()
        {
            //Vérification des paramètres d'entrée
            if (!File.Exists(_inFile)) throw new FileNotFoundException();

            //Contrôle du fichier
            try
            {
                //Log
                PivoineManager.RapportFormatRPS(string.Format(Log.CFMTRPS_ENTETE, DateTime.Now, FileToProcess ));
                //Déclaration des objets
                DecoupRIM drim = new DecoupRIM();

                //Suppression des tables d'un traitement précédent
                gb.Delete(Requete.DROP_RPS);
                gb.Delete(Requete.DROP_ERR);
                gb.Delete(Requete.DROP_VAR);
                gb.Delete(Requete.DROP_VARERR);

                //Vérification des tables
                gb.CreationNouvelleTable(Requete.SYNC_OFF);
                if (!gb.VerificationTableExist(Requete.TABLE_RPS)) gb.CreationNouvelleTable(Requete.CREATION_TABLE_RPS);
                if (!gb.VerificationTableExist(Requete.TABLE_ERR)) gb.CreationNouvelleTable(Requete.CREATION_TABLE_ERR);
                if (!gb.VerificationTableExist(Requete.TABLE_VAR)) gb.CreationNouvelleTable(Requete.CREATION_TABLE_VAR);
                if (!gb.VerificationTableExist(Requete.TABLE_VARERR)) gb.CreationNouvelleTable(Requete.CREATION_TABLE_VARERR); 
                
                //Découpage du fichier				
                drim.FileToProcess = _inFile;
                drim.OutputDir     = _outputDir;
                // The log file name comes from the nom_log application setting. If that key is
                // absent, AppSettings returns null and the path becomes OutputDir followed by a
                // bare "/".
                drim.LogFile       = OutputDir + "/" + ConfigurationSettings.AppSettings["nom_log"];

                PivoineManager.trace("Decoupage du fichier");
                drim.DecoupRPS();                
                PivoineManager.trace("Fin du Decoupage du fichier");               

                //Gestion des restitutions
                PivoineManager.RapportFormatRPS(string.Format(Log.CFMTRPS_NB_RAPPORT, drim.NbLu, drim.NbOK, drim.NbKO));
                // As in ControlRPA, the line pointing to the rejection report is written only when
                // NbKO is greater than zero.
                if (drim.NbKO > 0)
                {
                    PivoineManager.RapportFormatRPS(Log.CFMTRPS_CONSULT_RAPPORT);
                }
                PivoineManager.RapportFormatRPS(string.Format(Log.CFMTRPS_NB_IGNORE, drim.NbIgnore));

                // The fixed-record file is found through Chemin.RPS and the variable-record file
                // through Chemin.RPS_VAR. These differ from the RPA_FIX and RPA_VAR constants used
                // by ControlRPA.
                if (drim.NbOK > 0)
                {
                    //Traitement des fichiers fixes
                    PivoineManager.trace("Contrôle du fichiers des enregistrements de RPS");
                    ControlFixedFile(drim.OutputDir + "/" + Chemin.RPS, Variables.NOM_FICHIER_RPS);
                    PivoineManager.trace("Fin du contrôle du fichiers des enregistrements de RPS");

                    //Traitement des fichiers variables
                    PivoineManager.trace("Contrôle du fichiers des enregistrements de VAR RPS");
                    ControlVarFile(drim.OutputDir + "/" + Chemin.RPS_VAR, Variables.NOM_FICHIER_VAR);
                    PivoineManager.trace("Fin du contrôle du fichiers des enregistrements de VAR RPS");
                }
                else
                {
                    // Reached when DecoupRPS accepted no record. Caught below and rethrown as
                    // PivoineException.
                    throw new Exception(Message.ENR_RPS_INEXPLOITABLE);
                }
            }
            catch (Exception ex)
            {
                // This wrap keeps the message and the class name constant. As in ControlRPA, an
                // exception from a private method ends up nested twice.
                throw new PivoineException(ex.Message, ex, Variables.NOM_THIS_CLASS);
            }
        }
        #endregion
        
        #region PRIVATE METHODES
        //Contrôle RPA et RPS FIXE
        private void ControlFixedFile(String inFile, String codeFichier)
        {
            try
            {                        
				// The validator is built from the fixed-format description. FileToProcess,
				// ErrorFile, ReferenceDir and ResultFile are all assigned before ValidFic is
				// called.
				FixedWidthFileValidator fmtFic = new FixedWidthFileValidator(_fixFormat);

				fmtFic.FileToProcess =   inFile;
                // The error and result file names depend only on codeFichier. For a codeFichier of
                // RPS, the files are OutputDir/RPS plus EXTENSION_ERR and OutputDir/RPS plus
                // EXTENSION_RES.
                fmtFic.ErrorFile     =   _outputDir + "/" + codeFichier + Variables.EXTENSION_ERR;
                fmtFic.ReferenceDir  =   _refDir;
                fmtFic.ResultFile    =   _outputDir + "/" + codeFichier + Variables.EXTENSION_RES;
                              
                PivoineManager.trace("Contrôle du fichier " + codeFichier);
                // ValidFic receives the file code and the NOM_TABLE_RPA constant for both RPA and
                // RPS input. NbOK, read just below, is only meaningful after this call.
                fmtFic.ValidFic(codeFichier, Variables.NOM_TABLE_RPA);
                PivoineManager.trace("Fin du Contrôle du fichier "  + codeFichier);

                // When no line passed validation, insertion is skipped. The temporary files are
                // still deleted and FreeRes is still called after this block.
                if (fmtFic.NbOK > 0)
                {
                    // codeFichier picks both the column list and the insert query. If it matches
                    // neither constant, the list stays empty and req stays String.Empty, and both
                    // are still passed to InsertionParFichierParFormat.
                    List<Format> insertParams = new List<Format>();
                    String req = String.Empty;

                    if (codeFichier == Variables.NOM_FICHIER_RPS)
                    {
                        // 34 entries are added in a fixed order, each with a name, a width, a
                        // DbType and true. Their widths sum to 158 (8+9+9+3+20+8+…+8+2). The list
                        // is handed, in this order, to InsertionParFichierParFormat together with
                        // INSERTION_RPS.
                        insertParams.Add(new Format("Doc",                       8, DbType.Int32,    true));
                        insertParams.Add(new Format("Sequence",                  9, DbType.String,     true));
                        insertParams.Add(new Format("NoOrdre",                   9, DbType.String,     true));
                        insertParams.Add(new Format("CodeChamp",                 3, DbType.String,     true));
                        insertParams.Add(new Format("Valeur",                   20, DbType.String,     true));
                        insertParams.Add(new Format("DateEnvoi",                 8, DbType.DateTime,     true));
                        insertParams.Add(new Format("FlagMode",                  1, DbType.String,     true));
                        insertParams.Add(new Format("VersionFormat",             5, DbType.String,     true));
                        insertParams.Add(new Format("FlagCOMEQPA",               2, DbType.String,     true));
                        insertParams.Add(new Format("RaisonModifDernierChamp",  20, DbType.String,     true));
                        insertParams.Add(new Format("DateModifDernierChamp",     8, DbType.DateTime,     true));
                        insertParams.Add(new Format("FlagModeDernierChamp",      1, DbType.String,     true));
                        insertParams.Add(new Format("Rejet",                     1, DbType.String,     true));
                        insertParams.Add(new Format("DateModifRejet",            8, DbType.DateTime,     true));
                        insertParams.Add(new Format("FlagModeRejet",             1, DbType.String,     true));
                        insertParams.Add(new Format("FlagRejetLu",               1, DbType.String,     true));
                        insertParams.Add(new Format("Recyclage",                 4, DbType.String,     true));
                        insertParams.Add(new Format("Rpsa",                      5, DbType.String,     true));
                        insertParams.Add(new Format("FlagMoisPrec",              1, DbType.String,     true));
                        insertParams.Add(new Format("FlagCdcIdentiqueEnvoiPrec", 1, DbType.String,     true));
                        insertParams.Add(new Format("DateRum",                   8, DbType.DateTime,     true));
                        insertParams.Add(new Format("DateDebRum",                8, DbType.DateTime,     true));
                        insertParams.Add(new Format("RangDebRum",                3, DbType.Int32,     true));
                        insertParams.Add(new Format("RangFinRum",                3, DbType.Int32,     true));
                        insertParams.Add(new Format("NbSeances",                 3, DbType.Int32,     true));
                        insertParams.Add(new Format("Dp",                        1, DbType.String,     true));
                        insertParams.Add(new Format("Da",                        1, DbType.String,     true));
                        insertParams.Add(new Format("Dr",                        1, DbType.String,     true));
                        insertParams.Add(new Format("ContratInitial",            1, DbType.String,     true));
                        insertParams.Add(new Format("ContratNouveauSejour",      1, DbType.String,     true));
                        insertParams.Add(new Format("ContratMajeurSourd",        1, DbType.String,     true));
                        insertParams.Add(new Format("DatePrelevInvalide",        1, DbType.String,     true));
                        insertParams.Add(new Format("Filler",                    8, DbType.String,     true));
                        insertParams.Add(new Format("IdenRejet",                 2, DbType.Int32,    true));

                        req = Requete.INSERTION_RPS;
                    }
                    else if (codeFichier == Variables.NOM_FICHIER_RPA)
                    {
                        // The RPA layout has 19 entries whose widths sum to 98. It shares its
                        // first nine columns and their widths with the RPS layout, except that the
                        // eighth is named VersionFormatCorps instead of VersionFormat.
                        insertParams.Add(new Format("Doc", 8, DbType.Int32, true));
                        insertParams.Add(new Format("Sequence", 9, DbType.String, true));
                        insertParams.Add(new Format("NoOrdre", 9, DbType.String, true));
                        insertParams.Add(new Format("CodeChamp", 3, DbType.String, true));
                        insertParams.Add(new Format("Valeur", 20, DbType.String, true));
                        insertParams.Add(new Format("DateEnvoi", 8, DbType.DateTime, true));
                        insertParams.Add(new Format("FlagMode", 1, DbType.String, true));
                        insertParams.Add(new Format("VersionFormatCorps", 5, DbType.String, true));
                        insertParams.Add(new Format("FlagCOMEQPA", 2, DbType.String, true));
                        insertParams.Add(new Format("Filler1", 4, DbType.String, true));
                        insertParams.Add(new Format("Nir", 5, DbType.String, true));
                        insertParams.Add(new Format("DateDebRum", 8, DbType.DateTime, true));
                        insertParams.Add(new Format("FlagMoisPrec", 1, DbType.String, true));
                        insertParams.Add(new Format("TypeRafp", 3, DbType.String, true));
                        insertParams.Add(new Format("Filler2", 1, DbType.String, true));
                        insertParams.Add(new Format("NbSejours", 1, DbType.Int32, true));
                        insertParams.Add(new Format("FlagAnomalies", 1, DbType.String, true));
                        insertParams.Add(new Format("Rpsa", 8, DbType.String, true));
                        insertParams.Add(new Format("Datage", 1, DbType.Int32, true));

                        req = Requete.INSERTION_RPA;
                        
                    }
                    // The result file is opened only after ValidFic has written it. The finally
                    // block closes the reader whether the insertion returns false or throws, so
                    // the file can be deleted further down.
                    StreamReader cleanFile = new StreamReader(fmtFic.ResultFile);
                    PivoineManager.trace("Insertion du fichier " + codeFichier);
                    try
                    {
                        // A false return from the insertion becomes an exception. The catch at the
                        // end of the method then turns it into PivoineException, and the deletions
                        // below are skipped.
                        if (!gb.InsertionParFichierParFormat(req, cleanFile, insertParams))
                        {
                            throw new Exception("Erreur Insertion base de données");
                        }
                    }
                    finally
                    {
                        cleanFile.Close();
                    }
                    PivoineManager.trace("Fin Insertion en base du fichier " + codeFichier);

                    //Elimination du fichier temporaire
                    File.Delete(OutputDir + "/" + Chemin.RPA_FIX);

                    //Insertion des erreurs
                    FileInfo errFic = new FileInfo(fmtFic.ErrorFile);
                    PivoineManager.trace("Insertion des erreurs sur le fichier " + codeFichier);
                    // FileInfo.Length reports the error file's size in bytes. An empty error file
                    // means every validated line was accepted, so no error rows are inserted.
                    if (errFic.Length > 0)
                    {
                        // Each error row is inserted as two typed values, Int32 then String.
                        // ID_TYPE_FICHIER_RPA is passed as an extra argument alongside them.
                        List<DbType> insertParamsErr = new List<DbType>();
                        insertParamsErr.Add(DbType.Int32);
                        insertParamsErr.Add(DbType.String);

                        StreamReader ErrFile = new StreamReader(fmtFic.ErrorFile);
                        try
                        {
                            if (!gb.InsertionParFichier
                                (Requete.INSERTION_ERR, ErrFile, insertParamsErr, Variables.ID_TYPE_FICHIER_RPA))
                            {
                                throw new Exception("Erreur Insertion base de données Erreur");
                            }
                        }
                        finally
                        {
                            ErrFile.Close();
                        }
                    }
                    PivoineManager.trace("Fin Insertion des erreurs en base du fichier " + codeFichier);
                }

                //On efface les fichiers temporaires
                File.Delete(fmtFic.ResultFile);
                // These deletions run whether or not any line passed. The split input file is
                // removed too, so checking it again requires splitting the original file again.
                // FreeRes is called last, after the files it points to are gone.
                File.Delete(fmtFic.ErrorFile);
                File.Delete(inFile);
                fmtFic.FreeRes();
            }
            catch (Exception ex)
            {
                // Any failure in validation, insertion or deletion leaves this method as
                // PivoineException with the original exception inside.
                throw new PivoineException(ex.Message, ex, Variables.NOM_THIS_CLASS);
            }
        }
        //Contrôle RPA et RPS VAR
        private void ControlVarFile(String inFile, String codeFichier)
        {
            try
            {
                // Same sequence as ControlFixedFile, but built from the variable-format
                // description and validated against NOM_TABLE_VAR. When a codeFichier is shared
                // with the fixed pass, the result and error file names follow the same scheme and
                // are the same files.
                FixedWidthFileValidator fmtFic = new FixedWidthFileValidator(_varFormat);
                
                fmtFic.FileToProcess = inFile;
                fmtFic.ErrorFile = _outputDir + "/" + codeFichier + Variables.EXTENSION_ERR;
                fmtFic.ReferenceDir = _refDir;
                fmtFic.ResultFile = _outputDir + "/" + codeFichier + Variables.EXTENSION_RES;

                PivoineManager.trace("Contrôle du fichier " + codeFichier);
                fmtFic.ValidFic(codeFichier, Variables.NOM_TABLE_VAR);
                PivoineManager.trace("Fin du Contrôle du fichier " + codeFichier);

                if (fmtFic.NbOK > 0)
                {
                    //Insertion des enregistrements
                    List<Format> insertParams = new List<Format>();
                    // The layout always starts with Doc (8, Int32) and ends with Valeurs (8,
                    // String). The middle column is NoAuto (2, Int32) for NOM_FICHIER_RPS or NoSej
                    // (1, Int32) for NOM_FICHIER_RPA. If codeFichier matches neither, only Doc and
                    // Valeurs are sent.
                    insertParams.Add(new Format("Doc"         , 8, DbType.Int32, true));
                    if (codeFichier == Variables.NOM_FICHIER_RPS)
                    {
                        insertParams.Add(new Format("NoAuto", 2, DbType.Int32, true));
                    }
                    else if(codeFichier == Variables.NOM_FICHIER_RPA)
                    {
                        insertParams.Add(new Format("NoSej", 1, DbType.Int32, true));
                    }
                    insertParams.Add(new Format("Valeurs",8, DbType.String, true));

                    PivoineManager.trace("Insertion du fichier " + codeFichier);
                    // The reader is closed in the finally block whatever the insertion outcome,
                    // before the result file is deleted below.
                    StreamReader cleanFile = new StreamReader(fmtFic.ResultFile);
                    try
                    {
                        // Every variable-record layout goes through the single INSERTION_VAR
                        // query, whichever middle column was added above.
                        if (!gb.InsertionParFichierParFormat(Requete.INSERTION_VAR, cleanFile, insertParams))
                        {
                            throw new Exception("Erreur Insertion base de données");
                        }
                    }
                    finally
                    {
                        cleanFile.Close();
                    }
                    PivoineManager.trace("Fin Insertion en base du fichier " + codeFichier);

                    //Insertion des erreurs				
                    FileInfo errFic = new FileInfo(fmtFic.ErrorFile);
                    PivoineManager.trace("Insertion des erreurs sur le fichier " + codeFichier);
                    // Error rows are inserted only when the error file has content. Here they
                    // carry two Int32 values, where the fixed pass uses Int32 then String.
                    if (errFic.Length > 0)
                    {
                        List<DbType> insertParamsErr = new List<DbType>();
                        insertParamsErr.Add(DbType.Int32);
                        insertParamsErr.Add(DbType.Int32);

                        StreamReader ErrFile = new StreamReader(fmtFic.ErrorFile);
                        try
                        {
                            // Uses INSERTION_VAR_ERR with ID_TYPE_FICHIER_ERR as the extra
                            // argument. A false return raises an exception that skips the
                            // deletions below.
                            if (!gb.InsertionParFichier
                                (Requete.INSERTION_VAR_ERR, ErrFile, insertParamsErr, Variables.ID_TYPE_FICHIER_ERR))
                            {
                                throw new Exception("Erreur Insertion base de données Erreur");
                            }
                        }
                        finally
                        {
                            ErrFile.Close();
                        }
                    }
                    PivoineManager.trace("Fin Insertion en base du fichier " + codeFichier);
                }
                //On efface les fichiers temporaires
                File.Delete(fmtFic.ResultFile);
                // As in the fixed pass, the result, error and split input files are deleted and
                // FreeRes is called, whether or not any line was accepted.
                File.Delete(fmtFic.ErrorFile);
                File.Delete(inFile);
                fmtFic.FreeRes();            
            }
            catch (Exception ex)
            {
                // Wrapped here, then wrapped again by the public method that made the call.
                throw new PivoineException(ex.Message, ex, Variables.NOM_THIS_CLASS);
            }
        }
        #endregion
        
    }
}
