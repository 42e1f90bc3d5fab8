using System;
using System.IO;
using System.Text;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Découpe chaque enregistrement RPS ou RPA en sa ligne fixe et ses lignes de diagnostic.
    /// Ligne fixe : numéro de bulletin (8 chiffres, rang de la ligne dans le fichier) + partie fixe.
    /// Ligne de diagnostic : numéro de bulletin + rang du diagnostic (2 chiffres) + diagnostic (8).
    /// Les fichiers sont écrits dans OutputDir sous les noms de Chemin.
    /// </summary>
    public class DecoupRIM
    {
        #region Constantes
        /// <summary>
        /// PadLeft never truncates. Beyond 99,999,999 lines the number exceeds 8 characters and
        /// shifts every later column.
        /// </summary>
        private const int LONG_NOBS = 8;
        private const int LONG_DIAG = 8;
        private const int LONG_RANG = 2;

        private const int LONG_FIXE_RPS = 150;
        /// <summary>
        /// These are zero-based offsets. 148 + 2 = 150 and 89 + 1 = 90, so the count is the last
        /// field of each fixed part.
        /// </summary>
        private const int POS_NBDIAG_RPS = 148;
        private const int LONG_NBDIAG_RPS = 2;

        private const int LONG_FIXE_RPA = 90;
        private const int POS_NBDIAG_RPA = 89;
        private const int LONG_NBDIAG_RPA = 1;
        #endregion

        #region Données membres
        private string _FileToProcess;
        private string _OutputDir;
        private string _LogFile;
        private int _NbLu;
        private int _NbOK;
        private int _NbKO;
        private int _NbIgnore;
        #endregion

        #region Constructeur
        public DecoupRIM()
        {
            _FileToProcess = string.Empty;
            _OutputDir = string.Empty;
            _LogFile = string.Empty;
        }
        #endregion

        #region Propriétés
        /// <value>Fichier RPS ou RPA à découper</value>
        public string FileToProcess
        {
            get { return _FileToProcess; }
            set { _FileToProcess = value; }
        }

        /// <value>Dossier des fichiers découpés</value>
        public string OutputDir
        {
            get { return _OutputDir; }
            set { _OutputDir = value; }
        }

        /// <value>Fichier où sont décrites les lignes rejetées (aucun si vide)</value>
        public string LogFile
        {
            get { return _LogFile; }
            set { _LogFile = value; }
        }

        /// <value>Nombre de lignes lues</value>
        public int NbLu
        {
            get { return _NbLu; }
        }

        /// <value>Nombre d'enregistrements découpés</value>
        public int NbOK
        {
            get { return _NbOK; }
        }

        /// <value>Nombre d'enregistrements rejetés</value>
        public int NbKO
        {
            get { return _NbKO; }
        }

        /// <value>Nombre de lignes vides ignorées</value>
        public int NbIgnore
        {
            get { return _NbIgnore; }
        }
        #endregion

        #region Méthodes publiques
        /// <summary>
        /// Découpe le fichier RPS (150 caractères fixes, nombre de diagnostics en colonne 148 sur 2)
        /// </summary>
        public void DecoupRPS()
        {
            Decouper(LONG_FIXE_RPS, POS_NBDIAG_RPS, LONG_NBDIAG_RPS,
                     _OutputDir + "/" + Chemin.RPS, _OutputDir + "/" + Chemin.RPS_VAR);
        }

        /// <summary>
        /// Découpe le fichier RPA (90 caractères fixes, nombre de diagnostics en colonne 89 sur 1)
        /// </summary>
        public void DecoupRPA()
        {
            Decouper(LONG_FIXE_RPA, POS_NBDIAG_RPA, LONG_NBDIAG_RPA,
                     _OutputDir + "/" + Chemin.RPA_FIX, _OutputDir + "/" + Chemin.RPA_VAR);
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Découpe chaque ligne du fichier à traiter en sa ligne fixe et ses lignes de diagnostic
        /// </summary>
        private void Decouper(int longFixe, int posNbDiag, int longNbDiag, string fichierFixe, string fichierVar)
        {
            // Reset on every call, so the counters describe only the last file cut.
            _NbLu = _NbOK = _NbKO = _NbIgnore = 0;
            // Checked before any output is opened, so a missing input leaves earlier output files
            // untouched.
            if (!File.Exists(_FileToProcess)) throw new FileNotFoundException("Fichier à découper introuvable", _FileToProcess);

            // Opened only at the first rejection. A run with no rejection leaves any earlier log
            // as it was; once opened, the log is overwritten.
            StreamWriter swLog = null;
            try
            {
                using (StreamReader sr = new StreamReader(_FileToProcess, Encoding.Default))
                using (StreamWriter swFixe = new StreamWriter(fichierFixe, false, Encoding.Default))
                using (StreamWriter swVar = new StreamWriter(fichierVar, false, Encoding.Default))
                {
                    string ligne;
                    while ((ligne = sr.ReadLine()) != null)
                    {
                        _NbLu++;
                        // Blank lines still count in _NbLu, which keeps the bulletin number equal
                        // to the physical line number.
                        if (ligne.Trim().Length == 0)
                        {
                            _NbIgnore++;
                            continue;
                        }

                        string motif = string.Empty;
                        int nbDiag = 0;
                        if (ligne.Length < longFixe)
                        {
                            motif = "longueur " + ligne.Length + " inférieure à " + longFixe;
                        }
                        else if (!int.TryParse(ligne.Substring(posNbDiag, longNbDiag).Trim(), out nbDiag) || nbDiag < 0)
                        {
                            motif = "nombre de diagnostics illisible '" + ligne.Substring(posNbDiag, longNbDiag) + "'";
                        }
                        else if (ligne.Length < longFixe + nbDiag * LONG_DIAG)
                        {
                            motif = "longueur " + ligne.Length + " inférieure à " + (longFixe + nbDiag * LONG_DIAG) + " pour " + nbDiag + " diagnostic(s)";
                        }

                        if (motif.Length > 0)
                        {
                            _NbKO++;
                            if (!string.IsNullOrEmpty(_LogFile))
                            {
                                if (swLog == null) swLog = new StreamWriter(_LogFile, false, Encoding.Default);
                                swLog.WriteLine("Ligne {0} rejetée : {1}", _NbLu, motif);
                            }
                            continue;
                        }

                        _NbOK++;
                        // Rejected and blank lines consume numbers too. Bulletin numbers may
                        // therefore have gaps, but each one points back to its input line.
                        string noBs = _NbLu.ToString().PadLeft(LONG_NOBS, '0');
                        swFixe.WriteLine(noBs + ligne.Substring(0, longFixe));
                        for (int i = 0; i < nbDiag; i++)
                        {
                            swVar.WriteLine(noBs + (i + 1).ToString().PadLeft(LONG_RANG, '0') + ligne.Substring(longFixe + i * LONG_DIAG, LONG_DIAG));
                        }
                    }
                }
            }
            finally
            {
                // Closed here because it is opened lazily outside the using blocks. This also runs
                // when reading throws.
                if (swLog != null) swLog.Close();
            }
        }
        #endregion
    }
}
