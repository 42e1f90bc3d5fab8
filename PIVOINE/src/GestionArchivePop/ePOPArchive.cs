/*
 * Collects a list of file paths and a set of descriptive text fields in memory, then writes them
 * as one zip archive. construitArchive writes each added file under its bare file name, followed
 * by an XML description built from the fields. It assembles the zip at a temporary path and only
 * then moves it to ArchiveFilePath. verifieArchive reopens a zip and checks it against the same
 * file list, so it must run on the instance that built the archive, before razArchive empties that
 * list. RepertoireTemporaire, ArchiveFilePath and the files must be set before construitArchive is
 * called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace GestionArchivePop
{
    /// <summary>
    /// Archive ePOP à transmettre sur e-PMSI : les fichiers du lot et leur description
    /// (établissement, période, statut, application génératrice, identifiant de l'archive).
    /// </summary>
    public class ePOPArchive
    {
        #region Constantes
        /// <summary>
        /// Nom, dans l'archive, du fichier de description.
        /// </summary>
        private const string NOM_DESCRIPTION = "DescriptionArchive.xml";
        /// <summary>
        /// Appended to the archive's file name to give the assembly path in RepertoireTemporaire,
        /// e.g. "X.rimp.zip" becomes "X.rimp.zip.tmp".
        /// </summary>
        private const string EXT_TEMPORAIRE = ".tmp";
        #endregion

        #region Donnees
        /// <summary>
        /// Paths in the order they were added; that order is kept both for the zip entries and for
        /// the file list in the description.
        /// </summary>
        private List<string> fichiers = new List<string>();
        /// <summary>
        /// Every field starts empty and is written unchanged into the description, so a field that
        /// was never set gives an empty element rather than a missing one.
        /// </summary>
        private string annee = string.Empty;
        private string finess = string.Empty;
        private string periode = string.Empty;
        private string archiveFilePath = string.Empty;
        private string statut = string.Empty;
        private string applicationCible = string.Empty;
        private string champPMSI = string.Empty;
        private string typeArchive = string.Empty;
        private string applicationGeneratrice = string.Empty;
        private string signatureApplicationGeneratrice = string.Empty;
        private string nbPartiesArchive = string.Empty;
        private string numeroArchive = string.Empty;
        private string datafileName = string.Empty;
        private string archiveID = string.Empty;
        private string repertoireTemporaire = string.Empty;
        #endregion

        #region Proprietes
        public string Annee
        {
            get { return annee; }
            set { annee = value; }
        }

        public string Finess
        {
            get { return finess; }
            set { finess = value; }
        }

        /// <summary>
        /// Mois de fin de la période transmise.
        /// </summary>
        public string Periode
        {
            get { return periode; }
            set { periode = value; }
        }

        /// <summary>
        /// Chemin complet du fichier archive généré.
        /// </summary>
        public string ArchiveFilePath
        {
            get { return archiveFilePath; }
            set { archiveFilePath = value; }
        }

        /// <summary>
        /// Code MONO, OQN, OQS ou DGF.
        /// </summary>
        public string Statut
        {
            get { return statut; }
            set { statut = value; }
        }

        /// <summary>
        /// Code de l'application cible (tableau Tprog du PMSI).
        /// </summary>
        public string ApplicationCible
        {
            get { return applicationCible; }
            set { applicationCible = value; }
        }

        public string ChampPMSI
        {
            get { return champPMSI; }
            set { champPMSI = value; }
        }

        /// <summary>
        /// Code DA, DP, RA ou RP.
        /// </summary>
        public string TypeArchive
        {
            get { return typeArchive; }
            set { typeArchive = value; }
        }

        public string ApplicationGeneratrice
        {
            get { return applicationGeneratrice; }
            set { applicationGeneratrice = value; }
        }

        public string SignatureApplicationGeneratrice
        {
            get { return signatureApplicationGeneratrice; }
            set { signatureApplicationGeneratrice = value; }
        }

        public string NbPartiesArchive
        {
            get { return nbPartiesArchive; }
            set { nbPartiesArchive = value; }
        }

        public string NumeroArchive
        {
            get { return numeroArchive; }
            set { numeroArchive = value; }
        }

        public string DatafileName
        {
            get { return datafileName; }
            set { datafileName = value; }
        }

        /// <summary>
        /// Identifiant (signature) des fichiers de l'archive.
        /// </summary>
        public string ArchiveID
        {
            get { return archiveID; }
            set { archiveID = value; }
        }

        /// <summary>
        /// Dossier où l'archive est assemblée avant d'être placée à son chemin définitif.
        /// </summary>
        public string RepertoireTemporaire
        {
            get { return repertoireTemporaire; }
            set { repertoireTemporaire = value; }
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Ajoute un fichier à l'archive.
        /// </summary>
        public void ajoutFichier(string chemin)
        {
            // The path is not checked here; a missing file only fails later, in construitArchive
            // or construitDescription, when its size is read.
            fichiers.Add(chemin);
        }

        /// <summary>
        /// Ecrit l'archive zip (fichiers ajoutés et description) au chemin ArchiveFilePath.
        /// </summary>
        public void construitArchive()
        {
            // Path.Combine with an empty RepertoireTemporaire returns just the file name, so the
            // temporary file then lands in the current directory.
            string cheminTemporaire = Path.Combine(repertoireTemporaire, Path.GetFileName(archiveFilePath) + EXT_TEMPORAIRE);

            // File.Create overwrites any temporary file left by an earlier failed run; disposing
            // the zip stream also closes the file stream, which must happen before the move below.
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(cheminTemporaire)))
            {
                // Level 9 is the highest compression level.
                zip.SetLevel(9);
                foreach (string fichier in fichiers)
                {
                    FileInfo fi = new FileInfo(fichier);
                    // Only the file name is kept, so two added paths in different folders with the
                    // same name give two entries with one name; verifieArchive searches by this
                    // same bare name.
                    ZipEntry entree = new ZipEntry(fi.Name);
                    entree.DateTime = fi.LastWriteTime;
                    // The size is declared before the data is copied; if the file changes length
                    // during the copy, closing the entry fails because the byte count no longer
                    // matches.
                    entree.Size = fi.Length;
                    zip.PutNextEntry(entree);
                    using (FileStream flux = fi.OpenRead())
                    {
                        flux.CopyTo(zip);
                    }
                    zip.CloseEntry();
                }

                // Built after the data entries, so each file's length is read a second time for
                // the description.
                byte[] description = construitDescription();
                ZipEntry entreeDescription = new ZipEntry(NOM_DESCRIPTION);
                entreeDescription.DateTime = DateTime.Now;
                entreeDescription.Size = description.Length;
                zip.PutNextEntry(entreeDescription);
                zip.Write(description, 0, description.Length);
                zip.CloseEntry();
            }

            // File.Move fails when the destination exists, hence the delete first. Because the
            // move comes after the zip is fully written, a failure during writing leaves any
            // earlier archive at this path untouched.
            if (File.Exists(archiveFilePath))
            {
                File.Delete(archiveFilePath);
            }
            File.Move(cheminTemporaire, archiveFilePath);
        }

        /// <summary>
        /// Contrôle l'archive indiquée : elle s'ouvre, ses entrées sont intègres (CRC) et elle contient
        /// chaque fichier ajouté ainsi que sa description. Une archive endommagée lève une exception.
        /// </summary>
        public void verifieArchive(string chemin)
        {
            // Checked first so that a missing file gives FileNotFoundException rather than the
            // generic damaged-archive message.
            if (!File.Exists(chemin))
            {
                throw new FileNotFoundException("Archive ePOP introuvable : " + chemin, chemin);
            }

            try
            {
                using (ZipFile zip = new ZipFile(chemin))
                {
                    // TestArchive(true) reads and checks the CRC of every entry's data; it reports
                    // some faults by returning false, and others surface as a ZipException caught
                    // below.
                    if (!zip.TestArchive(true))
                    {
                        throw new Exception("Archive ePOP endommagée : " + chemin);
                    }
                    foreach (string fichier in fichiers)
                    {
                        // The search ignores case and compares names only, not content or size; -1
                        // means the entry is absent.
                        if (zip.FindEntry(Path.GetFileName(fichier), true) < 0)
                        {
                            throw new Exception("Le fichier " + Path.GetFileName(fichier) + " manque dans l'archive ePOP " + chemin);
                        }
                    }
                    if (zip.FindEntry(NOM_DESCRIPTION, true) < 0)
                    {
                        throw new Exception("La description manque dans l'archive ePOP " + chemin);
                    }
                }
            }
            catch (ZipException ex)
            {
                // Only ZipException is wrapped, keeping it as the inner exception; the exceptions
                // thrown inside the try are not ZipException and pass through unchanged.
                throw new Exception("Archive ePOP endommagée : " + chemin + " (" + ex.Message + ")", ex);
            }
        }

        /// <summary>
        /// Remet l'archive à zéro : liste des fichiers et description.
        /// </summary>
        public void razArchive()
        {
            // Paths are cleared too, so RepertoireTemporaire and ArchiveFilePath must be set again
            // before the next construitArchive.
            fichiers.Clear();
            annee = string.Empty;
            finess = string.Empty;
            periode = string.Empty;
            archiveFilePath = string.Empty;
            statut = string.Empty;
            applicationCible = string.Empty;
            champPMSI = string.Empty;
            typeArchive = string.Empty;
            applicationGeneratrice = string.Empty;
            signatureApplicationGeneratrice = string.Empty;
            nbPartiesArchive = string.Empty;
            numeroArchive = string.Empty;
            datafileName = string.Empty;
            archiveID = string.Empty;
            repertoireTemporaire = string.Empty;
        }

        /// <summary>
        /// Description XML de l'archive : ses champs et la liste de ses fichiers.
        /// </summary>
        private byte[] construitDescription()
        {
            XmlWriterSettings reglages = new XmlWriterSettings();
            reglages.Indent = true;
            // UTF-8 without a byte order mark; the XML declaration still names utf-8 as the
            // encoding.
            reglages.Encoding = new UTF8Encoding(false);

            using (MemoryStream memoire = new MemoryStream())
            {
                // The writer is disposed before ToArray so that every buffered byte has reached
                // the memory stream.
                using (XmlWriter ecrivain = XmlWriter.Create(memoire, reglages))
                {
                    ecrivain.WriteStartElement("ArchiveEPOP");
                    ecrivain.WriteElementString("ArchiveID", archiveID);
                    ecrivain.WriteElementString("Finess", finess);
                    ecrivain.WriteElementString("Annee", annee);
                    ecrivain.WriteElementString("Periode", periode);
                    ecrivain.WriteElementString("Statut", statut);
                    ecrivain.WriteElementString("ApplicationCible", applicationCible);
                    ecrivain.WriteElementString("ChampPMSI", champPMSI);
                    ecrivain.WriteElementString("TypeArchive", typeArchive);
                    ecrivain.WriteElementString("ApplicationGeneratrice", applicationGeneratrice);
                    ecrivain.WriteElementString("SignatureApplicationGeneratrice", signatureApplicationGeneratrice);
                    ecrivain.WriteElementString("NbPartiesArchive", nbPartiesArchive);
                    ecrivain.WriteElementString("NumeroArchive", numeroArchive);
                    ecrivain.WriteElementString("DatafileName", datafileName);
                    ecrivain.WriteStartElement("Fichiers");
                    // One element per added file, e.g. a 1024-byte "RPS.txt" gives nom="RPS.txt"
                    // taille="1024"; the size is whatever the file measures at this moment.
                    foreach (string fichier in fichiers)
                    {
                        ecrivain.WriteStartElement("Fichier");
                        ecrivain.WriteAttributeString("nom", Path.GetFileName(fichier));
                        ecrivain.WriteAttributeString("taille", new FileInfo(fichier).Length.ToString());
                        ecrivain.WriteEndElement();
                    }
                    ecrivain.WriteEndElement();
                    ecrivain.WriteEndElement();
                }
                return memoire.ToArray();
            }
        }
        #endregion
    }
}
