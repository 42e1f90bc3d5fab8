using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;
using Quatevia.PIVOINE.COMMON;

namespace Quatevia.Pivoine.DAL
{
    /// <summary>
    /// Accès à la base de travail : fichier SQLite du répertoire de travail
    /// (PivoineManager.RepTrav + "/" + clé FileMDB de App.config, "Db.mdb"), ouvert par la chaîne de connexion "Pivoine" de App.config.
    /// Une connexion est ouverte pour chaque opération.
    /// </summary>
    public class GestionBase
    {
        #region Constantes
        private const string NOM_CLASSE = "GestionBase";
        private const string CLE_FICHIER_BASE = "FileMDB";
        private const string CHAINE_CONNEXION = "Pivoine";
        private const string FORMAT_DATE = "ddMMyyyy";
        #endregion

        #region Propriétés
        /// <value>Chemin complet du fichier de la base</value>
        private string CheminBase
        {
            get { return PivoineManager.RepTrav + "/" + ConfigurationManager.AppSettings[CLE_FICHIER_BASE]; }
        }
        #endregion

        #region Base et tables
        /// <summary>
        /// Indique si le fichier de la base existe
        /// </summary>
        public bool VerificationBaseExist()
        {
            return File.Exists(CheminBase);
        }

        /// <summary>
        /// Crée le fichier (vide) de la base
        /// </summary>
        public void CreationBase()
        {
            try
            {
                SqliteConnection.CreateFile(CheminBase);
            }
            catch (Exception ex)
            {
                // Unlike the update methods, failures here are rethrown as PivoineException,
                // already logged.
                throw new PivoineException(ex.Message, ex, NOM_CLASSE + ".CreationBase");
            }
        }

        /// <summary>
        /// Indique si la table existe dans la base
        /// </summary>
        public bool VerificationTableExist(string nomTable)
        {
            try
            {
                using (SqliteConnection cnx = Ouvrir())
                using (SqliteCommand cmd = cnx.CreateCommand())
                {
                    // COLLATE NOCASE ignores case, so "Rps" finds a table created as "RPS".
                    cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @nom COLLATE NOCASE";
                    cmd.Parameters.Add(new SqliteParameter("@nom", nomTable));
                    return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, NOM_CLASSE + ".VerificationTableExist");
            }
        }

        /// <summary>
        /// Exécute une requête de création (table, index, pragma)
        /// </summary>
        public bool CreationNouvelleTable(string requete)
        {
            return Executer(requete, "CreationNouvelleTable");
        }
        #endregion

        #region Mises à jour
        /// <summary>
        /// Exécute une requête d'insertion
        /// </summary>
        public bool Insertion(string requete)
        {
            return Executer(requete, "Insertion");
        }

        /// <summary>
        /// Exécute une requête d'insertion pour chaque ligne (tableau de valeurs dans l'ordre des formats)
        /// </summary>
        public bool Insertion(string requete, List<object> lignes, List<Format> formats)
        {
            // Each element of lignes must be an object[] holding at least formats.Count values, in
            // format order. Extra values are ignored and null becomes DBNull.
            return ExecuterEnTransaction(requete, "Insertion", delegate(SqliteCommand cmd)
            {
                foreach (object ligne in lignes)
                {
                    object[] valeurs = (object[])ligne;
                    // Parameters are rebuilt for every line because the same command is reused
                    // across the loop.
                    cmd.Parameters.Clear();
                    for (int i = 0; i < formats.Count; i++)
                    {
                        AjouterParametre(cmd, formats[i].Nom, formats[i].Type, valeurs[i] ?? DBNull.Value);
                    }
                    cmd.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// Exécute une requête de mise à jour
        /// </summary>
        public bool Update(string requete)
        {
            return Executer(requete, "Update");
        }

        /// <summary>
        /// Exécute une requête de suppression
        /// </summary>
        public bool Delete(string requete)
        {
            return Executer(requete, "Delete");
        }

        /// <summary>
        /// Insère chaque ligne du fichier découpée selon les largeurs des formats :
        /// un paramètre par format, nommé par le format.
        /// Dates JJMMAAAA, nombres et textes vides (si le format l'admet) sont convertis.
        /// </summary>
        public bool InsertionParFichierParFormat(string requete, StreamReader fichier, List<Format> formats)
        {
            return ExecuterEnTransaction(requete, "InsertionParFichierParFormat", delegate(SqliteCommand cmd)
            {
                string ligne;
                while ((ligne = fichier.ReadLine()) != null)
                {
                    // Empty lines insert no row. A line of spaces is not empty and is inserted.
                    if (ligne.Length == 0) continue;
                    cmd.Parameters.Clear();
                    int debut = 0;
                    foreach (Format fmt in formats)
                    {
                        string texte = string.Empty;
                        // A short line leaves later fields empty. With widths 8, 9, 9, a
                        // 20-character line gives 8, 9 and 3 characters; a 12-character line gives
                        // 8, 4 and an empty third field.
                        if (debut < ligne.Length)
                        {
                            texte = ligne.Substring(debut, Math.Min(fmt.Taille, ligne.Length - debut));
                        }
                        // The offset advances by the declared width even past the end of the line,
                        // so later fields stay aligned with the format list.
                        debut += fmt.Taille;
                        AjouterParametre(cmd, fmt.Nom, fmt.Type, Convertir(texte, fmt.Type, fmt.Nullable));
                    }
                    cmd.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// Insère chaque ligne du fichier d'erreurs (valeurs séparées par '\') :
        /// paramètres positionnels (?) dans l'ordre des types, puis la valeur ajoutée.
        /// </summary>
        public bool InsertionParFichier(string requete, StreamReader fichier, List<DbType> types, int valeurAjoutee)
        {
            return ExecuterEnTransaction(requete, "InsertionParFichier", delegate(SqliteCommand cmd)
            {
                string ligne;
                while ((ligne = fichier.ReadLine()) != null)
                {
                    if (ligne.Length == 0) continue;
                    // Values are separated by a backslash. With three types, "A\B" gives A, B and
                    // an empty third value, which becomes NULL.
                    string[] valeurs = ligne.Split('\\');
                    cmd.Parameters.Clear();
                    for (int i = 0; i < types.Count; i++)
                    {
                        string texte = i < valeurs.Length ? valeurs[i] : string.Empty;
                        // Parameters are unnamed, so the query must hold types.Count + 1 '?'
                        // placeholders, bound in order. Split values beyond types.Count are
                        // ignored.
                        AjouterParametre(cmd, null, types[i], Convertir(texte, types[i], true));
                    }
                    // Always bound last, after the file values, and the same for every line.
                    AjouterParametre(cmd, null, DbType.Int32, valeurAjoutee);
                    cmd.ExecuteNonQuery();
                }
            });
        }
        #endregion

        #region Sélections
        /// <summary>
        /// Rend les lignes du résultat, chaque ligne avec ses valeurs dans l'ordre du SELECT
        /// </summary>
        public List<List<object>> Selection(string requete)
        {
            try
            {
                List<List<object>> resultat = new List<List<object>>();
                using (SqliteConnection cnx = Ouvrir())
                using (SqliteCommand cmd = cnx.CreateCommand())
                {
                    cmd.CommandText = requete;
                    using (SqliteDataReader lecteur = cmd.ExecuteReader())
                    {
                        while (lecteur.Read())
                        {
                            List<object> ligne = new List<object>(lecteur.FieldCount);
                            for (int i = 0; i < lecteur.FieldCount; i++)
                            {
                                ligne.Add(lecteur.GetValue(i));
                            }
                            resultat.Add(ligne);
                        }
                    }
                }
                return resultat;
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, NOM_CLASSE + ".Selection");
            }
        }

        /// <summary>
        /// Rend la première valeur du résultat (DBNull si aucune ligne)
        /// </summary>
        public object SelectionScalar(string requete)
        {
            try
            {
                using (SqliteConnection cnx = Ouvrir())
                using (SqliteCommand cmd = cnx.CreateCommand())
                {
                    cmd.CommandText = requete;
                    object valeur = cmd.ExecuteScalar();
                    // ExecuteScalar returns null when the query yields no row. Returning DBNull
                    // lets callers test one marker for both no row and a NULL value.
                    return valeur ?? DBNull.Value;
                }
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, NOM_CLASSE + ".SelectionScalar");
            }
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Ouvre une connexion sur le fichier de la base
        /// </summary>
        private SqliteConnection Ouvrir()
        {
            // The configured connection string must hold a {0} placeholder, which receives the
            // database path.
            SqliteConnection cnx = new SqliteConnection(string.Format(ConfigurationManager.ConnectionStrings[CHAINE_CONNEXION].ConnectionString, CheminBase));
            cnx.Open();
            return cnx;
        }

        /// <summary>
        /// Exécute une requête sans résultat
        /// </summary>
        private bool Executer(string requete, string methode)
        {
            try
            {
                using (SqliteConnection cnx = Ouvrir())
                using (SqliteCommand cmd = cnx.CreateCommand())
                {
                    cmd.CommandText = requete;
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Created only to write the error to the log. Failure is reported by returning
                // false instead of throwing, so callers must check the result.
                new PivoineException(ex.Message, ex, NOM_CLASSE + "." + methode);
                return false;
            }
        }

        /// <summary>
        /// Exécute la requête ligne par ligne dans une seule transaction (le délégué lie et exécute chaque ligne)
        /// </summary>
        private bool ExecuterEnTransaction(string requete, string methode, Action<SqliteCommand> executerLignes)
        {
            try
            {
                // All lines share one transaction and Commit is reached only after the last one,
                // so a failing line leaves none of the file's lines committed.
                using (SqliteConnection cnx = Ouvrir())
                using (SqliteTransaction trans = cnx.BeginTransaction())
                using (SqliteCommand cmd = cnx.CreateCommand())
                {
                    cmd.CommandText = requete;
                    cmd.Transaction = trans;
                    executerLignes(cmd);
                    trans.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                new PivoineException(ex.Message, ex, NOM_CLASSE + "." + methode);
                return false;
            }
        }

        /// <summary>
        /// Ajoute un paramètre typé (sans nom : paramètre positionnel)
        /// </summary>
        private void AjouterParametre(SqliteCommand cmd, string nom, DbType type, object valeur)
        {
            SqliteParameter param = new SqliteParameter();
            // A null name leaves ParameterName unset, which is how InsertionParFichier binds its
            // '?' placeholders by order.
            if (nom != null) param.ParameterName = nom;
            param.DbType = type;
            param.Value = valeur;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Convertit le texte d'un champ selon son type : date JJMMAAAA, nombre, texte.
        /// Vide (ou illisible pour une date ou un nombre) : NULL ; texte vide : NULL si nullable.
        /// </summary>
        private object Convertir(string texte, DbType type, bool nullable)
        {
            // Trimming only serves parsing and the emptiness test; text fields keep their padding
            // spaces.
            string valeur = texte.Trim();
            switch (type)
            {
                case DbType.Date:
                case DbType.DateTime:
                case DbType.DateTime2:
                    DateTime date;
                    // Requires an exact eight-character day-month-year layout. Blanks or any other
                    // layout give NULL rather than an error.
                    if (DateTime.TryParseExact(valeur, FORMAT_DATE, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return date;
                    return DBNull.Value;
                case DbType.Byte:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                    long entier;
                    // Every integer type is stored as a long, including Byte and Int16. Unparsable
                    // or blank text gives NULL.
                    if (long.TryParse(valeur, NumberStyles.Integer, CultureInfo.InvariantCulture, out entier)) return entier;
                    return DBNull.Value;
                case DbType.Decimal:
                case DbType.Double:
                case DbType.Single:
                    decimal nombre;
                    // A comma is read as the decimal point, so "12,5" becomes 12.5.
                    if (decimal.TryParse(valeur.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out nombre)) return nombre;
                    return DBNull.Value;
                default:
                    // Blank text becomes NULL only for nullable fields. Otherwise the original
                    // text, spaces included, is stored.
                    if (valeur.Length == 0 && nullable) return DBNull.Value;
                    return texte;
            }
        }
        #endregion
    }
}
