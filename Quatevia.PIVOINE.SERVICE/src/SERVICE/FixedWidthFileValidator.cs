/*
 * Checks fixed-width text records, one per line, and copies each valid record in its reformatted
 * form to a result file, while failing fields are logged to an error file. The constructor reads
 * an XML description whose Champ elements give field widths and control rules; the sum of those
 * widths becomes the record length every line must have. ValidFic reads the input file line by
 * line and passes each line to ValidFmtEnr. ValidFmtEnr slices the line using the field lists of
 * Domaine.FormatRPS or Domaine.FormatRPA, applies a fixed check for each field name, reports
 * anomalies through TraiterErreur and builds the formatted record in ResFmt. FileToProcess,
 * ResultFile, ErrorFile and ReferenceDir must be set before ValidFic runs, and the NbLu, NbOK and
 * NbKO counters keep growing across calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Classe spécialisée pour le contrôle des fichiers de type RPS/RPA
    /// </summary>
    public class FixedWidthFileValidator
    {
        #region Données membres
        private string _Libelle;
        private string _CodeFmt;
        /// <summary>
        /// Sum of every Taille element read by the constructor. ValidFmtEnr rejects any record
        /// whose length differs from it, yet slices the record with the Domaine field lists. If a
        /// Domaine list is wider than this total, Substring throws on the last fields.
        /// </summary>
        private int _TailleEnr;
        private string _FileToProcess;
        private string _LogFile;
        private string _FileFormatDescription;
        private string _ResultFile;
        /// <summary>
        /// Path of the error log, created or overwritten by ValidFic. It receives one line for each
        /// field that TraiterErreur reports.
        /// </summary>
        private string _ErrorFile;
        /// <summary>
        /// Folder for every reference file: depcom.dat, cim10.txt and the files named by RefCtl.
        /// Each path is built as this value, a '/' and the file name.
        /// </summary>
        private string _ReferenceDir;
        /// <summary>
        /// CChampFmtFic descriptions in document order, filled only by the constructor. An entry is
        /// added only when a Champ has Taille, Controle, Reference and Cadrage children in that
        /// exact sequence. ControlerChamp and ExtraireChamp read these entries.
        /// </summary>
        private ArrayList _Champs;
        /// <summary>
        /// Cleared at the start of each ValidFmtEnr call. Only ControlerChamp sets it, for an
        /// unknown date mask, an unknown control type or a missing list file.
        /// </summary>
        private string _MsgErr;
        /// <summary>
        /// While ValidFmtEnr runs, holds the formatted value of the current field. After a full
        /// pass it holds the concatenation of the accepted fields. ValidFic writes it to the result
        /// file only when the record is valid.
        /// </summary>
        private string _ResFmt;
        /// <summary>
        /// Incremented once per line read by ValidFic and never reset by this class, so a second
        /// ValidFic call adds to the first call's totals.
        /// </summary>
        private int _NbLu;
        /// <summary>
        /// Lines for which ValidFmtEnr returned true; NbOK plus NbKO equals NbLu for the lines read
        /// by ValidFic.
        /// </summary>
        private int _NbOK;
        private int _NbKO;
        /// <summary>
        /// One CustomFunction shared by every diagnosis check in ValidFmtEnr and by the Reference
        /// branch of ControlerChamp. FreeRes hands it back.
        /// </summary>
        private CustomFunction _cust;

        #endregion

        #region Propriétés
        /// <value>Libellé du format</value>
        public string Libelle
        {
            get { return _Libelle; }
            set { _Libelle = value; }
        }

        /// <value>Code du format</value>
        public string CodeFmt
        {
            get { return _CodeFmt; }
            set { _CodeFmt = value; }
        }

        /// <value>Taille totale des données composant un enregistrement</value>
        public int TailleEnr
        {
            get { return _TailleEnr; }
            set { _TailleEnr = value; }
        }

        /// <value>Fichier en entrée</value>
        public string FileToProcess
        {
            get { return _FileToProcess; }
            set { _FileToProcess = value; }
        }

        /// <value>Fichier de log</value>
        public string LogFile
        {
            get { return _LogFile; }
            set { _LogFile = value; }
        }

        /// <value>Spécifications du fichier à traiter</value>
        public string FileFormatDescription
        {
            get { return _FileFormatDescription; }
            set { _FileFormatDescription = value; }
        }

        /// <value>Fichier résultat</value>
        public string ResultFile
        {
            get { return _ResultFile; }
            set { _ResultFile = value; }
        }

        /// <value>Fichier d'erreurs</value>
        public string ErrorFile
        {
            get { return _ErrorFile; }
            set { _ErrorFile = value; }
        }

        /// <value>Répertoire des fichiers de référence</value>
        public string ReferenceDir
        {
            get { return _ReferenceDir; }
            set { _ReferenceDir = value; }
        }

        // Une collection permettant d'accéder à chaque champ
        public CChampFmtFic this[int i]
        {
            // Casts the ArrayList entry back to CChampFmtFic. An index outside zero to the entry
            // count minus one throws ArgumentOutOfRangeException. The setter replaces the
            // description in place, so later checks read the new entry.
            get { return (CChampFmtFic)_Champs[i]; }
            set { _Champs[i] = value; }
        }

        /// <value>Message d'erreur</value>
        public string MsgErr
        {
            get { return _MsgErr; }
            set { _MsgErr = value; }
        }

        /// <value>Résultat du formatage</value>
        public string ResFmt
        {
            get { return _ResFmt; }
            set { _ResFmt = value; }
        }

        /// <value>Nombre d'enregistrements lus</value>
        public int NbLu
        {
            get { return _NbLu; }
            set { _NbLu = value; }
        }

        /// <value>Nombre d'enregistrements valides</value>
        public int NbOK
        {
            get { return _NbOK; }
            set { _NbOK = value; }
        }

        /// <value>Nombre d'enregistrements non valides</value>
        public int NbKO
        {
            get { return _NbKO; }
            set { _NbKO = value; }
        }

        #endregion
        #region Constructeurs

        /// <summary>
        /// Initialise une instance de la classe avec le nom de fichiers contenant ses spécifidations
        /// </summary>
        /// <param name="sFicFmt">Nom de fichier contenant les spécifications du format du fichier à traiter</param>
        public FixedWidthFileValidator(string sFicFmt)
        {
            #region Initialisations
            // Strings start empty so readers see no null before the description is parsed. The
            // exceptions are Libelle and CodeFmt, which GetAttribute may set to null below.
            Libelle = "";
            CodeFmt = "";
            _FileToProcess = string.Empty;
            _LogFile = string.Empty;
            _FileFormatDescription = string.Empty;
            _ResultFile = string.Empty;
            _ErrorFile = string.Empty;
            _ReferenceDir = string.Empty;
            _MsgErr = "";
            _ResFmt = "";
            // _cust is always null at this point in a new instance, so each validator gets its own
            // CustomFunction.
            if (_cust == null)
            {
                _cust = new CustomFunction();
            }
            #endregion

            #region Lecture du fichier   qui décrit le format du fichier à contrôler
            FileFormatDescription = sFicFmt;
            // The list is created before the existence test. A missing description throws below,
            // so no instance is ever returned without a list.
            _Champs = new ArrayList();
            if (File.Exists(FileFormatDescription))
            {
                // The StreamReader decodes the text with Encoding.Default before the XML reader
                // sees it. The Cadrage values compared in ControlerChamp contain an accented word,
                // so the file's bytes must decode to the same characters.
                StreamReader sr = new StreamReader(FileFormatDescription, Encoding.Default);
                XmlTextReader reader = new XmlTextReader(sr);
                // With XmlResolver set to null, the reader fetches no external DTD or entity that
                // the description might reference.
                reader.XmlResolver = null;
                // MoveToContent skips the declaration, comments and whitespace. Only a root named
                // DebutCadrage is parsed. Any other root leaves the field list empty and TailleEnr
                // at zero, so every non-empty record later fails the length test.
                if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "DebutCadrage")
                {
                    // Lire les attributs de DebutCadrage
                    Libelle = reader.GetAttribute("Libelle");
                    // GetAttribute returns null when the attribute is absent, so CodeFmt and
                    // Libelle may end up null.
                    CodeFmt = reader.GetAttribute("Code");
                    // Each branch of the loop either consumes an element with ReadElementString or
                    // calls Read. The reader therefore always advances and the loop ends at end of
                    // file.
                    while (!reader.EOF)
                    {
                        // Expected shape: a Champ with attribute Nom, then the children Taille,
                        // Controle (attribute Optionnel), Reference (attribute TailleRef) and
                        // Cadrage in that order. A different element at any step drops the field
                        // and scanning resumes with the next node.
                        if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "Champ")
                        {
                            // Lire les attributs de Champ
                            CChampFmtFic ch = new CChampFmtFic();
                            ch.NomChamp = reader.GetAttribute("Nom");
                            // Steps inside Champ; the next MoveToContent skips whitespace to land
                            // on the Taille element.
                            reader.Read();

                            if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "Taille")
                            {
                                // Convert.ToInt32 throws FormatException on non-numeric text,
                                // which ends the construction with that exception.
                                ch.Taille = Convert.ToInt32(reader.ReadElementString());
                                // The width is added before Controle, Reference and Cadrage are
                                // checked, so a field dropped later still counts here. Example:
                                // widths 3 and 9 where the second Champ lacks Cadrage give
                                // TailleEnr 12 but only one entry in _Champs.
                                TailleEnr += ch.Taille;
                                reader.Read();

                                if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "Controle")
                                {
                                    // Lire les attributs de Controle
                                    string sTmp = reader.GetAttribute("Optionnel");
                                    // Only 'oui', ignoring case and surrounding blanks, makes the
                                    // field optional. ' Oui ' counts; any other text or a missing
                                    // attribute gives false.
                                    if (sTmp != null)
                                        ch.Optionnel = sTmp.Trim().ToLower() == "oui" ? true : false;
                                    else
                                        ch.Optionnel = false;

                                    // ReadElementString returns the element's text and moves past
                                    // its end tag. TypeCtl selects the branch in ControlerChamp:
                                    // Date, Reference, Reader function, Regex or List.
                                    ch.TypeCtl = reader.ReadElementString();
                                    reader.Read();

                                    if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "Reference")
                                    {
                                        // When TailleRef is absent the value is -1, which
                                        // ControlerChamp reads as "use the whole value".
                                        string TailleRefCtl = reader.GetAttribute("TailleRef");
                                        if (TailleRefCtl != null)
                                            ch.TailleRefCtl = Convert.ToInt32(TailleRefCtl);
                                        else
                                            ch.TailleRefCtl = -1;

                                        // Depending on TypeCtl, RefCtl is a date mask, a reference
                                        // file name, a regex pattern, a function spec or a list
                                        // file name.
                                        ch.RefCtl = reader.ReadElementString();
                                        reader.Read();

                                        if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "Cadrage")
                                        {
                                            // This is the only place a field is added, reached
                                            // only once all four children have been read in order.
                                            ch.Cadrage = reader.ReadElementString();
                                            _Champs.Add(ch);
                                        }
                                        else { reader.Read(); }
                                    }
                                    else reader.Read();
                                }
                                else reader.Read();
                            }
                            else reader.Read();
                        }
                        else
                            reader.Read();
                    }
                }
                else
                    reader.Read();
                reader.Close();
                sr.Close();
            }
            else
                throw new FileNotFoundException("Fichier de description de format " + FileFormatDescription + "non trouvé");
            #endregion
        }
        #endregion
        #region Méthodes
        /// <summary>
        /// Libère les ressources occupées par mon objet CustomFunction
        /// </summary>
        public void FreeRes()
        {
            // Releases only the shared _cust. The Reader function branch of ControlerChamp builds
            // its own CustomFunction on each call, and this call does not reach those.
            _cust.FreeRes();
        }

        /// <summary>
        /// Vérifie le format d'un enregistrement
        /// </summary>
        /// <param name="sEnrFic">Enregistrement à contrôler</param>
        /// <param name="swErr">Stream pour écrire les enregistrements en anomalie</param>
        /// <param name="type">Type de fichier (RPS ou RPA)</param>
        /// <param name="partie">Partie de l'enregistrement à contrôler</param>
        /// <returns>true si l'enregistrement a passé tous les contrôles, faux dans le cas contraire</returns>
        public bool ValidFmtEnr(string sEnrFic, StreamWriter swErr, string type, string partie)
        {
            // Offset of the current field in the record. It starts at 0 and grows by each field's
            // width, so fields are read back to back in list order.
            int ichamp = 0;
            // Anomaly number passed to TraiterErreur. It is a double so a field can report a main
            // case and a sub-case, such as 4 for empty and 4.1 for bad content. It is not reset
            // per field, so a case that sets no number reports the previous field's number.
            double noanomalie = 0;
            bool bres;
            // Turns false only when a non-optional field fails. Failing optional fields are logged
            // but do not reject the record.
            bool bFinal = true;
            StringBuilder sbResFmt = new StringBuilder();
            // Only a starting size; the builder grows past 1024 characters if a record needs it.
            sbResFmt.EnsureCapacity(1024);
            // None of the switch cases below set MsgErr, so it is always empty when this method
            // returns.
            MsgErr = string.Empty;

            // A record whose length differs from TailleEnr returns false before anything is
            // logged. ValidFic then counts it in NbKO, writes no error line, and ResFmt keeps the
            // previous record's value.
            if (sEnrFic.Length != TailleEnr) return false;

            try
            {

                // type picks RPS or RPA. partie picks the fixed part (NOM_TABLE_RPA, used for both
                // types) or the variable part (NOM_TABLE_VAR). Any other combination checks
                // nothing and returns true with an empty ResFmt.
                if (type == Variables.NOM_FICHIER_RPS)
                {
                    // Field order, names and widths here come from Domaine.FormatRPS, not from the
                    // description file. Only the record length links the two.
                    Domaine.FormatRPS rps = new Domaine.FormatRPS();
                    if (partie == Variables.NOM_TABLE_RPA)
                    {
                        // State carried between fields of one record. Sexe sets sSexe and
                        // bSansAutorisation, and Date de sortie sets sDateSortie. The fields that
                        // read these values only see them if they come later in LstFormatRPS.
                        bool bSansAutorisation = false;
                        string sDateSortie = null, sSexe = null;
                        foreach (Domaine.Fmt champ in rps.LstFormatRPS)
                        {
                            // Substring throws ArgumentOutOfRangeException if the list's widths
                            // run past the record; the catch below passes it on to ValidFic.
                            string sData = sEnrFic.Substring(ichamp, champ.Taille);
                            // Upper-casing first lets the patterns list only capital letters, and
                            // makes every ResFmt value upper case.
                            sData = sData.ToUpper();
                            bres = false;
                            // A non-empty sErrMsg is what makes TraiterErreur write a line. The
                            // message text itself is never written anywhere.
                            string sErrMsg = string.Empty;
                            // Each case sets ResFmt, bres and, on failure, sErrMsg. A field name
                            // with no case leaves bres false and ResFmt unchanged. If that field
                            // is required, the record fails with no log line; if it is optional,
                            // the previous field's value is appended again.
                            switch (champ.Nom)
                            {
                                #region Constante, int
                                case "Constante, int":
                                    {
                                        // Numeric field: trimmed for the test, then right-aligned
                                        // in its width. Example: width 4 with ' 12 ' tests '12'
                                        // and gives ResFmt '  12'. No anomaly number is set, so a
                                        // failure reports the current noanomalie.
                                        sData = sData.Trim();
                                        ResFmt = sData.PadLeft(champ.Taille);
                                        bres = Regex.IsMatch(sData, @"^\d+$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Constante "RPS"
                                case "Constante \"RPS\"":
                                    {
                                        // The slice must read exactly RPS once upper-cased, so
                                        // 'rps' passes and 'RP ' fails with 1.
                                        noanomalie = 1;
                                        ResFmt = sData;
                                        bres = Regex.IsMatch(sData, "^RPS$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region numéro de version
                                case "numéro de version":
                                    {
                                        noanomalie = 2;
                                        ResFmt = sData;
                                        // One digit or capital letter followed by two digits, for
                                        // example 'A12' or '012'; anything else reports 2.
                                        bres = Regex.IsMatch(sData, "^[0-9A-Z][0-9][0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;

                                #endregion
                                #region numéro aut établissement
                                case "numéro aut établissement":
                                    {
                                        noanomalie = 3;
                                        ResFmt = sData;
                                        // Exactly four digits; blanks anywhere fail with 3.
                                        bres = Regex.IsMatch(sData, "^[0-9][0-9][0-9][0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region numéro FINESS
                                case "numéro FINESS":
                                    {
                                        noanomalie = 4;
                                        // Trimmed, then padded on the right, and the padded value
                                        // is tested. The pattern has nine positions, so it can
                                        // only match when the width is nine. Example: ' 12345678'
                                        // gives ResFmt '12345678 ', which matches. An empty value
                                        // reports 4 and bad content 4.1.
                                        sData = sData.Trim();
                                        ResFmt = sData.PadRight(champ.Taille);
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 4;
                                        }
                                        else
                                        {
                                            bres = Regex.IsMatch(ResFmt, "^[0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ]$");
                                            noanomalie = 4.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Date naissance
                                case "Date naissance":
                                    {
                                        // A blank value is refused before the date test and
                                        // reports 5. Otherwise the result of Utils.CtlDatePsy
                                        // decides, and a refusal reports 5.1.
                                        noanomalie = 5;
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 5;
                                        }
                                        else
                                        {
                                            bres = Utils.CtlDatePsy(sData);
                                            noanomalie = 5.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Numéro PMSI
                                case "Numéro PMSI":
                                    {
                                        // Blank reports 6. Otherwise only digits are allowed, with
                                        // no blanks, so a padded ' 123' fails with 6.1.
                                        noanomalie = 6;
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 6;
                                        }
                                        else
                                        {
                                            bres = Regex.IsMatch(sData, @"^\d+$");
                                            noanomalie = 6.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Code postal de résidence du malade
                                case "Code postal de résidence du malade":
                                    {
                                        // Shape first, then existence. Only a five-position value
                                        // of digits or blanks is checked through
                                        // PsyAnonymiser.Verif_CP against depcom.dat in
                                        // ReferenceDir. A new PsyAnonymiser is created each time a
                                        // record reaches this step. Both kinds of failure report
                                        // 7.1.
                                        noanomalie = 7;
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 7;
                                        }
                                        else
                                        {
                                            bres = Regex.IsMatch(sData, "^[0-9 ][0-9 ][0-9 ][0-9 ][0-9 ]$");
                                            if (bres)
                                            {
                                                PsyAnonymiser an = new PsyAnonymiser();
                                                bres = an.Verif_CP(ReferenceDir + @"/depcom.dat", sData);
                                            }
                                            noanomalie = 7.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;

                                #endregion
                                #region Sexe
                                case "Sexe":
                                    {
                                        // A blank value reports 8 and leaves sSexe null and
                                        // bSansAutorisation false. A non-blank value sets both,
                                        // even when it is not a single digit and the field fails
                                        // with 8.1.
                                        noanomalie = 8;
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 8;
                                        }
                                        else
                                        {
                                            bres = Regex.IsMatch(sData, "^[0-9]$");
                                            sSexe = sData;
                                            // When this match succeeds, every Aut autorisation
                                            // field later in the same record passes without its
                                            // own check.
                                            bSansAutorisation = Regex.IsMatch(sData, "^1|3|5|7$");
                                            noanomalie = 8.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Mode d'entrée
                                case "Mode d'entrée":
                                    {
                                        noanomalie = 9;
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 9;
                                        }
                                        else
                                        {
                                            // Only 4, 6 or 8 are accepted; anything else reports
                                            // 9.1.
                                            bres = Regex.IsMatch(sData, "^[468]$");
                                            noanomalie = 9.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Provenance
                                case "Provenance":
                                    {
                                        noanomalie = 10;
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 10;

                                            // This early exit sets the same message the shared
                                            // tail would set, so a blank value fails with 10
                                            // either way.
                                            if (bres == false)
                                                sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                            break;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // The value is read as ddmmyyyy; for example
                                                // '01022020' becomes '01/02/2020' for
                                                // DateTime.Parse, which uses the current culture.
                                                // Any exception, including a slice shorter than
                                                // eight characters, is caught and means invalid
                                                // (10.1).
                                                DateTime.Parse(sData.Substring(0, 2) + "/" + sData.Substring(2, 2) + "/" + sData.Substring(4, 4));
                                                bres = true;
                                            }
                                            catch
                                            {
                                                bres = false;
                                            }
                                            noanomalie = 10.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Date d'entrée dans l'établissement
                                case "Date d'entrée dans l'établissement":
                                    {
                                        noanomalie = 11;
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 11;
                                        }
                                        else
                                        {
                                            // Only the shape is tested: eight digits with no
                                            // calendar check, so '99999999' passes. A blank value
                                            // reports 11.
                                            bres = Regex.IsMatch(sData, "^[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]$");
                                            noanomalie = 11.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Date de sortie dans l'établissement
                                case "Date de sortie dans l'établissement":
                                    {
                                        noanomalie = 12;
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            // A blank exit date leaves the case with bres still
                                            // false and no message. Nothing is logged, and the
                                            // record fails only if this field is not optional.
                                            // sDateSortie stays null, so a blank Mode de sortie is
                                            // then accepted.
                                            break;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                DateTime.Parse(sData.Substring(0, 2) + "/" + sData.Substring(2, 2) + "/" + sData.Substring(4, 4));
                                                // Stored only after a successful parse; Mode de
                                                // sortie uses it to decide whether a blank value is
                                                // allowed.
                                                sDateSortie = sData;
                                                bres = true;
                                            }
                                            catch
                                            {
                                                bres = false;
                                            }
                                            noanomalie = 12.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Mode de sortie
                                case "Mode de sortie":
                                    {
                                        noanomalie = 13;
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            // A blank value is allowed only when no parsed exit
                                            // date was seen earlier in this record; otherwise it
                                            // fails with 13.
                                            if (!string.IsNullOrEmpty(sDateSortie))
                                            {
                                                bres = false;
                                                noanomalie = 13;
                                            }
                                            else
                                                bres = true;
                                        }
                                        else
                                        {
                                            // A non-blank value must be 6, 7, 8 or 9, else 13.1.
                                            bres = Regex.IsMatch(sData, "^[6789]$");
                                            noanomalie = 13.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Durée de ventilation
                                case "Durée de ventilation":
                                    {
                                        noanomalie = 14;
                                        ResFmt = sData;
                                        // Digits with an optional dot and optional decimals, such
                                        // as '12', '12.' or '12.5'. Any blank, including padding,
                                        // fails with 14.
                                        bres = Regex.IsMatch(sData, "^\\d+(\\.{1}\\d*)?$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region poids
                                case "poids":
                                    {
                                        noanomalie = 15;
                                        ResFmt = sData;
                                        bres = Regex.IsMatch(sData, "^ [0-9] [0-9] [0-9] [0-9] [0-9] [0-9] [0-9] [0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Rang de naissance
                                case "Rang de naissance":
                                    {
                                        noanomalie = 16;
                                        ResFmt = sData;
                                        // Depends on sSexe from this record's Sexe field. For '1',
                                        // the value must be nine characters of N, J or blank and
                                        // must not be all blank. For any other value, including
                                        // null, the slice must be exactly '0'. Failures report 16.
                                        if (sSexe == "1")
                                        {
                                            if (string.IsNullOrEmpty(sData.Trim()))
                                                bres = false;
                                            else
                                                bres = Regex.IsMatch(sData, "^[NJ ][NJ ][NJ ][NJ ][NJ ][NJ ][NJ ][NJ ][NJ ]$");
                                        }
                                        else
                                            bres = Regex.IsMatch(sData, @"^0$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region dime mineure
                                case "dime mineure":
                                    {
                                        noanomalie = 17;
                                        // Trimmed, then right-aligned. The pattern '(\d)*' also
                                        // accepts an empty string, so an all-blank slice passes
                                        // and becomes a run of blanks in ResFmt.
                                        sData = sData.Trim();
                                        ResFmt = sData.PadLeft(champ.Taille);
                                        bres = Regex.IsMatch(sData, @"^(\d)*$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region date début tarif
                                case "date début tarif":
                                    {
                                        noanomalie = 18;

                                        ResFmt = sData;
                                        // Same ddmmyyyy rule as Provenance: blank reports 18, a
                                        // value DateTime.Parse refuses reports 18.1.
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 18;

                                            if (bres == false)
                                                sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                            break;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                DateTime.Parse(sData.Substring(0, 2) + "/" + sData.Substring(2, 2) + "/" + sData.Substring(4, 4));
                                                bres = true;
                                            }
                                            catch
                                            {
                                                bres = false;
                                            }
                                            noanomalie = 18.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region date fin tarif
                                case "date fin tarif":
                                    {
                                        noanomalie = 19;
                                        ResFmt = sData;

                                        // Same rule as date début tarif with 19 and 19.1. The
                                        // non-blank path has no else, because the early break
                                        // already handles the blank case.
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 19;

                                            if (bres == false)
                                                sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                            break;
                                        }
                                        try
                                        {
                                            DateTime.Parse(sData.Substring(0, 2) + "/" + sData.Substring(2, 2) + "/" + sData.Substring(4, 4));
                                            bres = true;
                                        }
                                        catch
                                        {
                                            bres = false;
                                        }
                                        noanomalie = 19.1;
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region numéro s'il s'agit d'un enfant de + de 28 jours né dans la structure
                                case "numéro s\'il s\'agit d\'un enfant de + de 28 jours né dans la structure":
                                    {
                                        noanomalie = 20;
                                        ResFmt = sData;
                                        // Nine positions of digit or blank, so an all-blank value
                                        // passes. Failures report 20.
                                        bres = Regex.IsMatch(sData, "^[0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ]$");

                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Poids en fin de période néonatale
                                case "Poids en fin de période néonatale":
                                    {
                                        noanomalie = 21;
                                        ResFmt = sData;
                                        // Five positions of digit or blank; an all-blank value
                                        // passes, otherwise 21.
                                        bres = Regex.IsMatch(sData, "^[0-9 ][0-9 ][0-9 ][0-9 ][0-9 ]$");

                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Taille
                                case "Taille":
                                    {
                                        noanomalie = 22;
                                        ResFmt = sData;
                                        // Three positions of digit or blank; an all-blank value
                                        // passes, otherwise 22.
                                        bres = Regex.IsMatch(sData, "^[0-9 ][0-9 ][0-9 ]$");

                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Aut autorisation MCO
                                case "Aut autorisation MCO":
                                    {
                                        noanomalie = 23;
                                        ResFmt = sData;
                                        // When Sexe set bSansAutorisation, the case succeeds
                                        // before the pattern and logs nothing. The MCO, HAD, SSR,
                                        // PSY, REA and USC cases share this shortcut and pattern
                                        // and differ only in their anomaly number, 23 to 28.
                                        if (bSansAutorisation == true)
                                        {
                                            bres = true;
                                            break;
                                        }
                                        bres = Regex.IsMatch(sData, "^ [0-9] [0-9] [0-9] [0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Aut autorisation HAD
                                case "Aut autorisation HAD":
                                    {
                                        noanomalie = 24;
                                        ResFmt = sData;
                                        // Same shortcut and pattern as the MCO case; reports 24.
                                        if (bSansAutorisation == true)
                                        {
                                            bres = true;
                                            break;
                                        }
                                        bres = Regex.IsMatch(sData, "^ [0-9] [0-9] [0-9] [0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Aut autorisation SSR
                                case "Aut autorisation SSR":
                                    {
                                        noanomalie = 25;
                                        ResFmt = sData;
                                        // Same shortcut and pattern as the MCO case; reports 25.
                                        if (bSansAutorisation == true)
                                        {
                                            bres = true;
                                            break;
                                        }
                                        bres = Regex.IsMatch(sData, "^ [0-9] [0-9] [0-9] [0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Aut autorisation PSY
                                case "Aut autorisation PSY":
                                    {
                                        noanomalie = 26;
                                        ResFmt = sData;
                                        // Same shortcut and pattern as the MCO case; reports 26.
                                        if (bSansAutorisation == true)
                                        {
                                            bres = true;
                                            break;
                                        }
                                        bres = Regex.IsMatch(sData, "^ [0-9] [0-9] [0-9] [0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Aut autorisation REA
                                case "Aut autorisation REA":
                                    {
                                        noanomalie = 27;
                                        ResFmt = sData;
                                        // Same shortcut and pattern as the MCO case; reports 27.
                                        if (bSansAutorisation == true)
                                        {
                                            bres = true;
                                            break;
                                        }
                                        bres = Regex.IsMatch(sData, "^ [0-9] [0-9] [0-9] [0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Aut autorisation USC
                                case "Aut autorisation USC":
                                    {
                                        noanomalie = 28;
                                        ResFmt = sData;
                                        // Same shortcut and pattern as the MCO case; reports 28.
                                        if (bSansAutorisation == true)
                                        {
                                            bres = true;
                                            break;
                                        }
                                        bres = Regex.IsMatch(sData, "^ [0-9] [0-9] [0-9] [0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Numéro UM
                                case "Numéro UM":
                                    {
                                        noanomalie = 29;
                                        ResFmt = sData;
                                        // Five positions of digit, capital letter or blank. Lower
                                        // case was already upper-cased at the slice, so 'ab12c'
                                        // passes as 'AB12C'.
                                        bres = Regex.IsMatch(sData, "^[0-9 A-Z][0-9 A-Z][0-9 A-Z][0-9 A-Z][0-9 A-Z]$");

                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region DIP
                                case "DIP":
                                    {
                                        // Normalises the diagnosis to six characters. It is
                                        // trimmed, padded to eight, then cut to its first six, so
                                        // a code longer than six loses its tail. Example: ' f2001+
                                        // ' becomes 'F2001+'.
                                        sData = sData.Trim().ToUpper();
                                        sData = sData.PadRight(8);
                                        sData = sData.Substring(0, 6);
                                        noanomalie = 30;
                                        int i;
                                        // Walks back from the sixth character while it is '+'. The
                                        // next line keeps the characters up to the last one that
                                        // is not '+'. Example: 'F2001+' stops at index 4 and keeps
                                        // 'F2001'. Six '+' characters drive the index below zero,
                                        // and the indexer then throws out of the method.
                                        for (i = 5; sData[i] == '+'; i--)
                                            sData.Substring(i, 1).Replace('+', ' ');
                                        // Padded back to six, so 'F2001' becomes 'F2001 ' for the
                                        // lookup; ResFmt then pads it on to the field width.
                                        sData = sData.Substring(0, i + 1).PadRight(6).ToUpper();
                                        ResFmt = sData.PadRight(champ.Taille);
                                        // The field is accepted only if CustomFunction.ExistDiag
                                        // returns true for this six-character code and the
                                        // cim10.txt path in ReferenceDir. A refusal reports 30.
                                        bres = _cust.ExistDiag(sData, ReferenceDir + @"/cim10.txt");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Code geo
                                case "Code géo":
                                    {
                                        noanomalie = 31;
                                        // Trimmed, one to four digits, right-aligned. Example: '
                                        // 75 ' in a width of 4 gives '  75'. Five digits or a
                                        // blank value fail with 31.
                                        sData = sData.Trim();
                                        ResFmt = sData.PadLeft(champ.Taille);
                                        bres = Regex.IsMatch(sData, "^\\d{1,4}$");

                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                            }
                            // The offset moves on before the failure test; after a required
                            // failure the loop ends anyway.
                            ichamp += champ.Taille;
                            // Called for every field, and it writes only when sErrMsg is set. A
                            // failing optional field therefore produces an error line even when
                            // the record is accepted.
                            TraiterErreur(ref swErr, sEnrFic, noanomalie, sErrMsg);
                            // The first failing required field ends the loop. Later fields are
                            // neither checked nor logged, and ResFmt keeps only the fields
                            // accepted before it.
                            if (bres == false && champ.Optionnel == false)
                            {
                                bFinal = false;
                                break;
                            }
                            // Passed fields, and optional fields that failed, are appended in
                            // slice order. A valid record therefore comes out with the same layout
                            // as the input, but with aligned values.
                            AjouterResFmt(ref sbResFmt, ResFmt);
                        }
                    }
                    else if (partie == Variables.NOM_TABLE_VAR)
                    {
                        // In the variable part, the logged anomaly number is the field's index in
                        // LstFormatRPSVar, starting at 0, rather than a number fixed per case.
                        double noVar = 0;
                        foreach (Domaine.Fmt champ in rps.LstFormatRPSVar)
                        {
                            string sData = sEnrFic.Substring(ichamp, champ.Taille);
                            sData = sData.ToUpper();
                            bres = false;
                            string sErrMsg = string.Empty;
                            switch (champ.Nom)
                            {
                                #region Champ variable 1
                                case "Champ variable 1":
                                    {
                                        // Digits only after trimming, right-aligned in the width;
                                        // Champ variable 2 follows the same rule.
                                        sData = sData.Trim();
                                        ResFmt = sData.PadLeft(champ.Taille);
                                        bres = Regex.IsMatch(sData, @"^\d+$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ variable 2
                                case "Champ variable 2":
                                    {
                                        sData = sData.Trim();
                                        ResFmt = sData.PadLeft(champ.Taille);
                                        bres = Regex.IsMatch(sData, @"^\d+$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Diagnostic variable
                                case "Diagnostic variable":
                                    {
                                        // Same six-character normalisation and cim10.txt lookup as
                                        // DIP.
                                        sData = sData.Trim().ToUpper();
                                        sData = sData.PadRight(8);
                                        sData = sData.Substring(0, 6);
                                        int i;
                                        for (i = 5; sData[i] == '+'; i--)
                                            sData.Substring(i, 1).Replace('+', ' ');
                                        sData = sData.Substring(0, i + 1).PadRight(6).ToUpper();
                                        ResFmt = sData.PadRight(champ.Taille);
                                        bres = _cust.ExistDiag(sData, ReferenceDir + @"/cim10.txt");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                            }
                            ichamp += champ.Taille;
                            TraiterErreur(ref swErr, sEnrFic, noVar, sErrMsg);
                            if (bres == false && champ.Optionnel == false)
                            {
                                bFinal = false;
                                break;
                            }
                            AjouterResFmt(ref sbResFmt, ResFmt);
                            // Advanced only after a field is kept, which is the field's position
                            // in the list, because a required failure leaves the loop first.
                            noVar++;
                        }
                    }
                }
                else if (type == Variables.NOM_FICHIER_RPA)
                {
                    // Mirrors the RPS branch with names and widths from Domaine.FormatRPA. Each
                    // case sets its own anomaly number, and one cross-field rule ties field 13 to
                    // field 8.
                    Domaine.FormatRPA rpa = new Domaine.FormatRPA();
                    if (partie == Variables.NOM_TABLE_RPA)
                    {
                        // Value of Champ RPA 8, kept for the extra check in Champ RPA 13. It stays
                        // empty if field 8 comes later or is missing.
                        string sValeur8 = string.Empty;
                        foreach (Domaine.Fmt champ in rpa.LstFormatRPA)
                        {
                            string sData = sEnrFic.Substring(ichamp, champ.Taille);
                            sData = sData.ToUpper();
                            bres = false;
                            string sErrMsg = string.Empty;
                            switch (champ.Nom)
                            {
                                #region Champ RPA 0
                                case "Champ RPA 0":
                                    {
                                        // Trimmed digits, right-aligned; a failure reports 0.
                                        sData = sData.Trim();
                                        noanomalie = 0;
                                        ResFmt = sData.PadLeft(champ.Taille);
                                        bres = Regex.IsMatch(sData, @"^\d+$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 1
                                case "Champ RPA 1":
                                    {
                                        ResFmt = sData;
                                        noanomalie = 1;
                                        // The slice must read exactly RPA once upper-cased;
                                        // otherwise 1.
                                        bres = Regex.IsMatch(sData, "^RPA$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 2
                                case "Champ RPA 2":
                                    {
                                        ResFmt = sData;
                                        noanomalie = 2;
                                        bres = Regex.IsMatch(sData, "^[0-9A-Z][0-9][0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 3
                                case "Champ RPA 3":
                                    {
                                        ResFmt = sData;
                                        noanomalie = 3;
                                        bres = Regex.IsMatch(sData, "^[0-9][0-9][0-9][0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 4
                                case "Champ RPA 4":
                                    {
                                        // Same rule as numéro FINESS in the RPS branch:
                                        // left-aligned, nine positions of digit or blank, 4 when
                                        // blank, 4.1 when malformed.
                                        sData = sData.Trim();
                                        ResFmt = sData.PadRight(champ.Taille);
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 4;
                                        }
                                        else
                                        {
                                            bres = Regex.IsMatch(ResFmt, "^[0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ][0-9 ]$");
                                            noanomalie = 4.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 5
                                case "Champ RPA 5":
                                    {
                                        ResFmt = sData;
                                        // Blank reports 5. Otherwise Utils.CtlDatePsy decides,
                                        // with 5.1 on refusal.
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 5;
                                        }
                                        else
                                        {
                                            bres = Utils.CtlDatePsy(sData);
                                            noanomalie = 5.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 6
                                case "Champ RPA 6":
                                    {
                                        ResFmt = sData;
                                        // Blank reports 6. Otherwise digits only, with no padding
                                        // blanks, or 6.1.
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 6;
                                        }
                                        else
                                        {
                                            bres = Regex.IsMatch(sData, @"^\d+$");
                                            noanomalie = 6.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 7
                                case "Champ RPA 7":
                                    {
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 7;
                                        }
                                        else
                                        {
                                            // Five positions of digit or blank, then a
                                            // PsyAnonymiser.Verif_CP check against depcom.dat;
                                            // either failure reports 7.1.
                                            bres = Regex.IsMatch(sData, "^[0-9 ][0-9 ][0-9 ][0-9 ][0-9 ]$");
                                            if (bres)
                                            {
                                                PsyAnonymiser an = new PsyAnonymiser();
                                                bres = an.Verif_CP(ReferenceDir + @"/depcom.dat", sData);
                                            }
                                            noanomalie = 7.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 8
                                case "Champ RPA 8":
                                    {
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 8;
                                        }
                                        else
                                        {
                                            bres = Regex.IsMatch(sData, "^[0-9]$");
                                            noanomalie = 8.1;
                                        }
                                        // Stored whatever the outcome, blanks included, so field
                                        // 13 sees the raw upper-cased slice.
                                        sValeur8 = sData;
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 9
                                case "Champ RPA 9":
                                    {
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 9;
                                        }
                                        else
                                        {
                                            // Only 4, 6 or 8 pass; blank reports 9, anything else
                                            // 9.1.
                                            bres = Regex.IsMatch(sData, "^[468]$");
                                            noanomalie = 9.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 10
                                case "Champ RPA 10":
                                    {
                                        ResFmt = sData;
                                        // There is no blank case here, so every failure of this
                                        // field reports 10.1.
                                        noanomalie = 10.1;
                                        bres = Regex.IsMatch(sData, "^ [0-9] [0-9] [0-9] [0-9] [0-9] [0-9] [0-9] [0-9]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 11
                                case "Champ RPA 11":
                                    {
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 11;

                                            if (bres == false)
                                                sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                            break;
                                        }
                                        try
                                        {
                                            // Read as ddmmyyyy, like the RPS dates. Blank reports
                                            // 11, and a value the current culture cannot parse
                                            // reports 11.1.
                                            DateTime.Parse(sData.Substring(0, 2) + "/" + sData.Substring(2, 2) + "/" + sData.Substring(4, 4));
                                            bres = true;
                                        }
                                        catch
                                        {
                                            bres = false;
                                        }
                                        noanomalie = 11.1;
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 12
                                case "Champ RPA 12":
                                    {
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 12;
                                        }
                                        else
                                        {
                                            // Eight digits with no calendar test; blank reports
                                            // 12, otherwise 12.1.
                                            bres = Regex.IsMatch(sData, "^[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]$");
                                            noanomalie = 12.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 13
                                case "Champ RPA 13":
                                    {
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 13;
                                        }
                                        else
                                        {
                                            // The field's own rule comes first: blank reports 13,
                                            // and a non-blank value must be 6, 7, 8 or 9, else
                                            // 13.1.
                                            bres = Regex.IsMatch(sData, "^[6789]$");
                                            noanomalie = 13.1;
                                        }
                                        // Field 8's value can then override that result. '01'
                                        // accepts only '001' here, and '02' accepts only '001' to
                                        // '009'. Either override fails the field with 8.2, even if
                                        // its own rule passed.
                                        if (sValeur8 == "01" && sData != "001")
                                        {
                                            bres = false;
                                            noanomalie = 8.2;
                                        }
                                        else if (sValeur8 == "02" && sData != "001" && sData != "002" && sData != "003" && sData != "004" && sData != "005" && sData != "006" && sData != "007" && sData != "008" && sData != "009")
                                        {
                                            bres = false;
                                            noanomalie = 8.2;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 14
                                case "Champ RPA 14":
                                    {
                                        ResFmt = sData;
                                        if (string.IsNullOrEmpty(sData.Trim()))
                                        {
                                            bres = false;
                                            noanomalie = 14;
                                        }
                                        else
                                        {
                                            // A single digit; blank reports 14, otherwise 14.1.
                                            bres = Regex.IsMatch(sData, "^[0-9]$");
                                            noanomalie = 14.1;
                                        }
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 15
                                case "Champ RPA 15":
                                    {
                                        // Trimmed digits, right-aligned; failure reports 15.
                                        sData = sData.Trim();
                                        noanomalie = 15;
                                        ResFmt = sData.PadLeft(champ.Taille);
                                        bres = Regex.IsMatch(sData, @"^\d+$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 16
                                case "Champ RPA 16":
                                    {
                                        ResFmt = sData;
                                        noanomalie = 16;
                                        // Five positions of digit, capital letter or blank;
                                        // failure reports 16.
                                        bres = Regex.IsMatch(sData, "^[0-9 A-Z][0-9 A-Z][0-9 A-Z][0-9 A-Z][0-9 A-Z]$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 17
                                case "Champ RPA 17":
                                    {
                                        // Same six-character normalisation and cim10.txt lookup as
                                        // DIP, reporting 17.
                                        sData = sData.Trim().ToUpper();
                                        sData = sData.PadRight(8);
                                        sData = sData.Substring(0, 6);
                                        noanomalie = 17;
                                        int i;
                                        for (i = 5; sData[i] == '+'; i--)
                                            sData.Substring(i, 1).Replace('+', ' ');
                                        sData = sData.Substring(0, i + 1).PadRight(6).ToUpper();
                                        ResFmt = sData.PadRight(champ.Taille);
                                        bres = _cust.ExistDiag(sData, ReferenceDir + @"/cim10.txt");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ RPA 18
                                case "Champ RPA 18":
                                    {
                                        sData = sData.Trim();
                                        noanomalie = 18;
                                        ResFmt = sData.PadLeft(champ.Taille);
                                        // One to four digits after trimming, right-aligned;
                                        // failure reports 18.
                                        bres = Regex.IsMatch(sData, "^\\d{1,4}$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                            }
                            ichamp += champ.Taille;
                            TraiterErreur(ref swErr, sEnrFic, noanomalie, sErrMsg);
                            if (bres == false && champ.Optionnel == false)
                            {
                                bFinal = false;
                                break;
                            }
                            AjouterResFmt(ref sbResFmt, ResFmt);
                        }
                    }
                    else if (partie == Variables.NOM_TABLE_VAR)
                    {
                        // Same index-based anomaly numbering as the RPS variable part, over
                        // LstFormatRPAVar.
                        double noVar = 0;
                        foreach (Domaine.Fmt champ in rpa.LstFormatRPAVar)
                        {
                            string sData = sEnrFic.Substring(ichamp, champ.Taille);
                            sData = sData.ToUpper();
                            bres = false;
                            string sErrMsg = string.Empty;
                            switch (champ.Nom)
                            {
                                #region Champ variable 1
                                case "Champ variable 1":
                                    {
                                        sData = sData.Trim();
                                        ResFmt = sData.PadLeft(champ.Taille);
                                        bres = Regex.IsMatch(sData, @"^\d+$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Champ variable 2
                                case "Champ variable 2":
                                    {
                                        sData = sData.Trim();
                                        ResFmt = sData.PadLeft(champ.Taille);
                                        bres = Regex.IsMatch(sData, @"^\d+$");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                                #region Diagnostic variable
                                case "Diagnostic variable":
                                    {
                                        // Same six-character normalisation and cim10.txt lookup as
                                        // DIP, with the field index as the anomaly number.
                                        sData = sData.Trim().ToUpper();
                                        sData = sData.PadRight(8);
                                        sData = sData.Substring(0, 6);
                                        int i;
                                        for (i = 5; sData[i] == '+'; i--)
                                            sData.Substring(i, 1).Replace('+', ' ');
                                        sData = sData.Substring(0, i + 1).PadRight(6).ToUpper();
                                        ResFmt = sData.PadRight(champ.Taille);
                                        bres = _cust.ExistDiag(sData, ReferenceDir + @"/cim10.txt");
                                        if (bres == false)
                                            sErrMsg = "Champ non valide '" + sData + "' n° anomalie ";
                                    }
                                    break;
                                #endregion
                            }
                            ichamp += champ.Taille;
                            TraiterErreur(ref swErr, sEnrFic, noVar, sErrMsg);
                            if (bres == false && champ.Optionnel == false)
                            {
                                bFinal = false;
                                break;
                            }
                            AjouterResFmt(ref sbResFmt, ResFmt);
                            noVar++;
                        }
                    }
                }

                // ResFmt becomes the assembled record only here; the early return at the length
                // test skips this step.
                ResFmt = sbResFmt.ToString();
                sbResFmt = null;
                return bFinal;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Écrit l'anomalie dans le fichier d'erreurs si un message est présent
        /// </summary>
        /// <param name="swErr">Stream du fichier d'erreurs</param>
        /// <param name="sEnrFic">Enregistrement en anomalie</param>
        /// <param name="noAnomalie">Numéro d'anomalie</param>
        /// <param name="sErrMsg">Message d'erreur</param>
        private void TraiterErreur(ref StreamWriter swErr, string sEnrFic, double noAnomalie, string sErrMsg)
        {
            // An empty message means the field passed. Otherwise one line is written: the first
            // eight characters of the record, a literal backslash from the verbatim format, then
            // the anomaly number. Example: '12345678\4.1'.
            if (string.Compare(sErrMsg, string.Empty) != 0)
                swErr.WriteLine(@"{0}\{1}", sEnrFic.Substring(0, 8), noAnomalie);
        }
        /// <summary>
        /// Ajoute la valeur formatée au résultat
        /// </summary>
        /// <param name="sbResFmt">Résultat en construction</param>
        /// <param name="sValeur">Valeur formatée</param>
        private void AjouterResFmt(ref StringBuilder sbResFmt, string sValeur)
        {
            // The builder is passed by reference but only appended to, so the caller's builder
            // grows in place.
            sbResFmt.Append(sValeur);
        }
        /// <summary>
        /// Contrôle la valeur d'un champ selon sa description
        /// </summary>
        /// <param name="sValeur">Valeur du champ</param>
        /// <param name="champ">Description du champ</param>
        /// <returns>true si le champ est valide ou optionnel</returns>
        private bool ControlerChamp(string sValeur, CChampFmtFic champ)
        {
            string sData = string.Empty;
            bool bRes = true;
            // The field's message is cleared on each call, so it only reflects the current value.
            champ.ErrMessage = string.Empty;
            string sRef;
            // Cadrage fixes both the value tested (sData) and the formatted value (ResFmt).
            // Example with width 5 and ' ab ': 'Cadrage centré' gives sData 'AB' and ResFmt '
            // AB'; 'Cadrage left' gives 'AB   '; any other value keeps ' AB ' for both.
            switch (champ.Cadrage)
            {
                case "Cadrage centré":
                    sData = sValeur.Trim().ToUpper();
                    ResFmt = sData.PadLeft(champ.Taille);
                    break;
                case "Cadrage left":
                    sData = sValeur.Trim().ToUpper();
                    ResFmt = sData.PadRight(champ.Taille);
                    break;
                default:
                    sData = sValeur.ToUpper();
                    ResFmt = sData;
                    break;
            }
            // Reference and Reader function checks work on this aligned value, not on the trimmed
            // sData.
            sRef = ResFmt;
            switch (champ.TypeCtl)
            {
                case "Date":
                    // 'libre' accepts anything. 'ddmmaaaa' parses the first eight characters as
                    // day, month and year, and a failure gives false. Any other mask sets MsgErr
                    // and returns false before the Optionnel rule, so even an optional field
                    // fails.
                    switch (champ.RefCtl)
                    {
                        case "libre":
                            bRes = true;
                            break;
                        case "ddmmaaaa":
                            try
                            { DateTime.Parse(sData.Substring(0, 2) + "/" + sData.Substring(2, 2) + "/" + sData.Substring(4, 4)); }
                            catch { bRes = false; }
                            break;
                        default:
                            MsgErr = "Date format mask erroné.";
                            return false;
                    }
                    break;
                case "Reference":
                    // With TailleRef set, only the first TailleRefCtl characters are looked up.
                    // Trailing '+' are dropped and the result is padded back. The walk starts at
                    // index 5, so TailleRefCtl below 6 makes the indexer throw. Example: 'K59+++'
                    // keeps 'K59' and becomes 'K59   '.
                    if (champ.TailleRefCtl != -1)
                    {
                        sRef = sRef.Substring(0, champ.TailleRefCtl);
                        int iPos;
                        for (iPos = 5; sRef[iPos] == '+'; iPos--)
                            sRef.Substring(iPos, 1).Replace('+', ' ');
                        sRef = sRef.Substring(0, iPos + 1).PadRight(champ.TailleRefCtl).ToUpper();
                        ResFmt = sRef.PadRight(champ.Taille);
                    }
                    // The file comes from RefCtl under ReferenceDir. With TailleRef at -1, the
                    // whole aligned value goes to ExistDiag unchanged.
                    bRes = _cust.ExistDiag(sRef, ReferenceDir + @"/" + champ.RefCtl);
                    break;
                case "Reader function":
                    #region Reader function
                    string[] sParams = null;
                    Type T;
                    object cust;
                    try
                    {
                        T = typeof(CustomFunction);
                        // A new CustomFunction is created through reflection on each call,
                        // separate from _cust, so FreeRes does not reach it.
                        cust = T.InvokeMember(null, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null);
                        // RefCtl takes the form 'Method' or 'CtlCPvrFrs|file'. Only CtlCPvrFrs
                        // gets a second argument: the reference file path built from the text
                        // after '|'.
                        sParams = champ.RefCtl.Split('|');
                        if (string.Compare(sParams[0].Trim(), "CtlCPvrFrs") == 0)
                        {
                            if (champ.TailleRefCtl != -1)
                            {
                                sRef = sRef.Substring(0, champ.TailleRefCtl);
                                int iPos;
                                for (iPos = 5; sRef[iPos] == '+'; iPos--)
                                    sRef.Substring(iPos, 1).Replace('+', ' ');
                                sRef = sRef.Substring(0, iPos + 1).PadRight(champ.TailleRefCtl).ToUpper();
                                ResFmt = sRef.PadRight(champ.Taille);
                            }
                            // Any failure in this block becomes an Exception naming the requested
                            // method. That covers a missing method, a missing file part after '|',
                            // a non-bool result and an exception inside the method.
                            bRes = (bool)T.InvokeMember("CtlCPvrFrs", BindingFlags.InvokeMethod | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, cust, new object[] { sRef, ReferenceDir + @"/" + sParams[1].Trim() });
                        }
                        else
                        {
                            // Any other named method on CustomFunction is called with the aligned
                            // value alone and must return a bool.
                            bRes = (bool)T.InvokeMember(sParams[0], BindingFlags.InvokeMethod | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, cust, new object[] { sRef });
                        }
                    }
                    catch { throw new Exception("La fonction rappelée est inconnue : " + sParams[0]); }
                    break;
                #endregion
                case "Regex":
                    // RefCtl is used directly as the pattern on sData. With a Cadrage the value is
                    // already trimmed, so a pattern anchored on blanks will not see them.
                    bRes = Regex.IsMatch(sData, champ.RefCtl);
                    if (bRes == false)
                        champ.ErrMessage = "Erreur sur le champ " + sValeur + " et pour le filtre ";
                    break;
                case "List":
                    // A missing list file stops the run instead of failing the field: MsgErr is
                    // set and FileNotFoundException is thrown.
                    if (File.Exists(ReferenceDir + @"/" + champ.RefCtl))
                    {
                        if (champ.TailleRefCtl != -1)
                        {
                            // With TailleRef set, the first TailleRefCtl characters are searched
                            // after trimming. Trimming can shorten them, and
                            // ExisteDansListePartielle then refuses. Example: TailleRef 3 and 'AB
                            // ' trims to 'AB', which is shorter than 3, so the result is false.
                            if (sData.Length < champ.TailleRefCtl)
                                bRes = false;
                            else
                                bRes = ExisteDansListePartielle(sData.Substring(0, champ.TailleRefCtl).Trim(), ReferenceDir + @"/" + champ.RefCtl, champ.TailleRefCtl);
                        }
                        else
                            bRes = ExisteDansListe(sData.Trim(), ReferenceDir + @"/" + champ.RefCtl);
                        if (bRes == false)
                            champ.ErrMessage = "Erreur sur le champ " + sValeur + " et pour le filtre ";
                    }
                    else
                    {
                        MsgErr = "Nom de fichier reference : " + ReferenceDir + @"\" + champ.RefCtl + "non spécifié.";
                        throw new FileNotFoundException("Fichier de référence " + ReferenceDir + @"\" + champ.RefCtl + " introuvable");
                    }
                    break;
                default:
                    {
                        MsgErr = "Type de contrôle non reconnu.";
                        return false;
                    }
            }
            // A generic message is set only if no branch supplied one, so Regex and List failures
            // keep their own text.
            if (bRes == false && string.Compare(champ.ErrMessage, string.Empty) == 0)
                champ.ErrMessage = "Erreur sur le champ.";
            // Non-short-circuit OR: an optional field is accepted even when its check failed,
            // while ErrMessage still records the failure.
            return bRes | champ.Optionnel;
        }

        /// <summary>
        /// Extrait la valeur d'un champ de l'enregistrement selon sa position
        /// </summary>
        /// <param name="sEnrFic">Enregistrement</param>
        /// <param name="iChamp">Index du champ</param>
        /// <param name="champs">Description des champs</param>
        /// <returns>Valeur du champ</returns>
        private string ExtraireChamp(string sEnrFic, int iChamp, ArrayList champs)
        {
            int iDebut = 0;
            // The start offset is the sum of the widths of the preceding entries in champs.
            // Example: widths 3, 4 and 2 with iChamp 2 give a start of 7 and a length of 2.
            for (int j = 0; j < iChamp; j++)
            {
                iDebut += ((CChampFmtFic)champs[j]).Taille;
            }
            return sEnrFic.Substring(iDebut, ((CChampFmtFic)champs[iChamp]).Taille);
        }
        /// <summary>
        /// Contrôle tous les enregistrements du fichier à traiter
        /// </summary>
        /// <param name="type">Type de fichier (RPS ou RPA)</param>
        /// <param name="partie">Partie de l'enregistrement à contrôler</param>
        /// <returns>true si tous les enregistrements sont valides</returns>
        public bool ValidFic(string type, string partie)
        {
            string sLigne;
            bool bResFic = true, bResEnr = true;
            // Only the input is checked up front. A bad ResultFile or ErrorFile path throws when
            // its writer is created inside the try.
            if (!File.Exists(FileToProcess))
            { throw new FileNotFoundException(); }
            // Opened before the try so the finally can close it on every path, including a failure
            // to create either writer.
            StreamReader sr = new StreamReader(FileToProcess, Encoding.Default);
            StreamWriter swRes = null;
            StreamWriter swErr = null;
            try
            {
                // Both outputs are overwritten on each call (append false), so a second run
                // replaces the earlier files.
                swRes = new StreamWriter(ResultFile, false, Encoding.Default);
                swErr = new StreamWriter(ErrorFile, false, Encoding.Default);
                // ReadLine strips the line ending, so each record is compared to TailleEnr without
                // its CR or LF.
                while ((sLigne = sr.ReadLine()) != null)
                {
                    // The counters add to values left from earlier calls; nothing here resets
                    // them.
                    NbLu += 1;
                    bResEnr = ValidFmtEnr(sLigne, swErr, type, partie);
                    if (bResEnr)
                    {
                        NbOK += 1;
                        // ResFmt now holds the record that ValidFmtEnr has just assembled.
                        swRes.WriteLine(ResFmt);
                    }
                    else
                        NbKO += 1;
                    // Once a record fails, the file result stays false, but the remaining lines
                    // are still checked, counted, logged and written.
                    bResFic = !bResFic ? false : bResEnr;
                }
                // An empty input file returns true and leaves all three counters unchanged.
                return bResFic;
            }
            catch (Exception e) { throw e; }
            finally
            {
                // Closing flushes both writers. The error file holds only lines from
                // TraiterErreur, and the result file only valid records.
                if (swErr != null) swErr.Close();
                if (swRes != null) swRes.Close();
                sr.Close();
            }
        }
        #endregion
        /// <summary>
        /// Recherche une valeur dans un fichier liste XML
        /// </summary>
        /// <param name="sData">Valeur recherchée</param>
        /// <param name="sListName">Fichier liste</param>
        /// <returns>true si la valeur est présente</returns>
        private bool ExisteDansListe(string sData, string sListName)
        {
            bool bTrouve = false;
            StreamReader sr = new StreamReader(sListName, Encoding.Default);
            XmlTextReader reader = new XmlTextReader(sr);
            reader.XmlResolver = null;
            // Scans Valeur elements in document order and stops at the first equal one. A Valeur
            // element anywhere in the tree counts, whatever its parent.
            while (!reader.EOF && !bTrouve)
            {
                // string.Compare without options is case-sensitive. The list entry is trimmed,
                // while the searched value is compared exactly as passed.
                if (reader.MoveToContent() == XmlNodeType.Element && string.Compare(reader.Name, "Valeur") == 0)
                { bTrouve = string.Compare(sData, reader.ReadElementString().Trim()) == 0; }
                else
                    reader.Read();
            }
            reader.Close();
            sr.Close();
            return bTrouve;
        }
        /// <summary>
        /// Recherche le début d'une valeur dans un fichier liste XML
        /// </summary>
        /// <param name="sData">Valeur recherchée</param>
        /// <param name="sListName">Fichier liste</param>
        /// <param name="iLongueur">Nombre de caractères comparés</param>
        /// <returns>true si la valeur est présente</returns>
        private bool ExisteDansListePartielle(string sData, string sListName, int iLongueur)
        {
            // Short-circuit: a value shorter than iLongueur returns false without opening the
            // file. Otherwise only its first iLongueur characters are searched, as a whole list
            // entry. Example: iLongueur 3 and 'A10X' search for 'A10'.
            return sData.Length >= iLongueur && ExisteDansListe(sData.Substring(0, iLongueur), sListName);
        }
    }
}
