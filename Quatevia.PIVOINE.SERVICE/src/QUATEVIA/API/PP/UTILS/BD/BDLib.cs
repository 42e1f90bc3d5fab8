using System;
using System.Data;
using System.Data.OleDb;
using System.IO;


namespace QUATEVIA.API.PP.UTILS.BD
{
    /// <summary>
    /// Every call builds its own connection or adapter from ConnectionString and releases it before
    /// returning. Nothing stays open between calls.
    /// </summary>
    public class BDLib
    {
        // Méthode       : ConnectionString
        // Description   : Allow user to define connection string
        private string sConnectionString;
        /// <summary>
        /// A new value applies only to later calls.
        /// </summary>
        public string ConnectionString
        {
            get { return sConnectionString; }
            set { sConnectionString = value; }
        }

        // Méthode       : BDLib() 
        // Description   : Constructor with connection string define in argument
        public BDLib(string sCnxString)
        {
            sConnectionString = sCnxString;
        }

        // Méthode		 : doREQ_SEL_DS
        // Description	 : Permet de renvoyer un dataset
        public DataSet doREQ_SEL_DS(string sRequete, string sNomTable)
        {
            try
            {
                OleDbDataAdapter objAdapter = new OleDbDataAdapter(sRequete, ConnectionString);
                DataSet objDataSet = new DataSet();
                // Fill opens and closes the connection itself. The rows land in a table named
                // sNomTable.
                objAdapter.Fill(objDataSet, sNomTable);
                objAdapter.Dispose();
                return objDataSet;
            }
            catch (Exception err)
            {
                throw new BDLibException(err.Message, err.InnerException);
            }
        }

        // Méthode		 : doREQ_SEL_DT
        // Description	 : Permet de renvoyer un datatable
        public DataTable doREQ_SEL_DT(string sRequete, string sNomTable)
        {
            try
            {
                OleDbDataAdapter objAdapter = new OleDbDataAdapter(sRequete, ConnectionString);
                DataSet objDataSet = new DataSet();
                objAdapter.Fill(objDataSet, sNomTable);
                DataTable objDataTable = objDataSet.Tables[sNomTable];
                objAdapter.Dispose();
                return objDataTable;
            }
            catch (Exception err)
            {
                throw new BDLibException(err.Message, err.InnerException);
            }
        }

        // Méthode		 : doREQ_ACT
        // Description	 : Permet d'effectuer une action sur une table
        public void doREQ_ACT(string sRequete)
        {

            // Disposed in finally, so the connection is closed even when the command fails.
            OleDbConnection objCnx = new OleDbConnection(ConnectionString);
            // Only text starting with uppercase SELECT is silenced on error. A lowercase "select"
            // still throws, with the query text put before the message.
            try
            {
                //Ouverture connection
                objCnx.Open();
                OleDbCommand objCommand = new OleDbCommand(sRequete, objCnx);
                //Le timeout est mis à 0, sinon il est à 30s par défaut
                objCommand.CommandTimeout = 0;
                objCommand.ExecuteNonQuery();
                objCommand.Dispose();
            }
            catch (Exception err)
            {
                //La requête select permet de tester la connexion dans le pp,
                //on laisse passé l'erreur sans rien faire
                if (!sRequete.StartsWith("SELECT"))
                    throw new BDLibException(sRequete + System.Environment.NewLine + err.Message
                            , err.InnerException);
            }
            finally
            {
                objCnx.Dispose();
            }
        }

        // Meth                  : doREQ_SEL
        // Description   : Permet de renvoyer une valeur scalaire
        public virtual object doREQ_SEL(string sRequete)
        {
            OleDbConnection objCnx = new OleDbConnection(ConnectionString);

            try
            {
                objCnx.Open();
                OleDbCommand objCommand = new OleDbCommand(sRequete, objCnx);
                try
                {
                    objCommand.CommandTimeout = 0;

                    // ExecuteScalar gives the first column of the first row, or null when no row
                    // comes back. A timeout of 0 means no time limit.
                    return objCommand.ExecuteScalar();
                }
                catch (Exception err)
                {
                    throw new BDLibException(err.Message, err.InnerException);
                }
                finally
                {
                    objCommand.Dispose();
                }
            }
            catch (Exception err)
            {
                throw new BDLibException(err.Message, err.InnerException);
            }
            finally
            {
                objCnx.Dispose();
            }
        }

        /// <summary>
        /// Permet d'importer des données d'un fichier texte dans la table
        /// 
        /// La table doit préalablement être crée
        /// </summary>
        public void ImporterFichier(string sNomFichier, string sNomTable, int iTypBD)
        {
            // Both import commands append rows, so the table is emptied by DELETE first. If the
            // import then fails, the table is left empty.
            string sCommande = "";
            try
            {
                FileInfo objFile = new FileInfo(sNomFichier);
                switch (iTypBD)
                {
                    //Si on est sur Access,on prend la fonction Importer d'Access, car plus rapide.
                    //Il est obligatoire de vider la table avant car l'import fonctionne en insert.
                    case 1:
                        // The folder is opened as the source database and the file name as its
                        // table. There is no header row; fields are semicolon-delimited and ANSI,
                        // and each line is read into Champ1.
                        sCommande = @"INSERT INTO  " + sNomTable
                                    + @" IN '" + EchapperQuote(objFile.DirectoryName) + @"' 'Text;ColNameHeader=False;Delimited(;);CharacterSet=ANSI;FMT=Delimited(;)' SELECT Champ1 "
                                    + " FROM [" + objFile.Name + "]";
                        break;

                    case 2:
                        // The verbatim string passes \r\n to the server as escape sequences, so
                        // lines must end in CR LF. Each line fills Champ1.
                        sCommande = @"LOAD DATA INFILE '" + EchapperQuote(sNomFichier) + @"' INTO TABLE " + sNomTable + @" "
                                    + @"LINES TERMINATED BY '\r\n' "
                                    + @"(Champ1) "
                                    + @" SET con = concat('" + EchapperQuote(objFile.DirectoryName) + @"','\" + EchapperQuote(sNomFichier) + "')";
                        break;

                }

                //Commande vide la table de travail
                this.doREQ_ACT("DELETE FROM " + sNomTable);
                //Execution de la commande d'import
                this.doREQ_ACT(sCommande);

            }
            catch (Exception err)
            {
                throw new BDLibException(err.Message, err.InnerException);
            }
        }

        // Méthode		 : EchapperQuote
        // Description	 : Double les apostrophes d'une valeur placée entre quotes
        private static string EchapperQuote(string sValeur)
        {
            // Keeps a value with an apostrophe inside its SQL literal: l'an becomes l''an. Null
            // stays null.
            return sValeur == null ? null : sValeur.Replace("'", "''");
        }
	}
}
