/*
 * Maps integer identifiers to fixed strings: control names and captions of two windows, message
 * box titles, folder fragments, link targets and a configuration file path. The whole table is
 * built once, the first time the class is used, by Charger, which fills one dictionary from two
 * filler methods. DecryptString then does a plain dictionary lookup and transforms nothing.
 * Identifiers must be unique across both fillers.
 */
using System.Collections.Generic;

namespace Localization
{
    /// <summary>
    /// Table des chaînes des fenêtres obfusquées (A propos, Options) : chaque identifiant rend la chaîne qu'il remplace.
    /// </summary>
    public static class StringTable
    {
        #region Table

        /// <summary>
        /// Built by the static initializer on first access; if any Add throws, the type fails to
        /// initialize and every later use of StringTable throws TypeInitializationException.
        /// </summary>
        private static readonly Dictionary<int, string> _chaines = Charger();

        /// <summary>
        /// Both fillers write into the same dictionary, so an identifier used in both would make
        /// the second Add throw and fail the whole table.
        /// </summary>
        private static Dictionary<int, string> Charger()
        {
            Dictionary<int, string> t = new Dictionary<int, string>();
            ChargerAPropos(t);
            ChargerOptions(t);
            return t;
        }

        #endregion

        /// <summary>
        /// Rend la chaîne de l'identifiant
        /// </summary>
        public static string DecryptString(int id)
        {
            // An identifier missing from the table throws KeyNotFoundException; it never returns
            // null or an empty string.
            return _chaines[id];
        }

        #region A propos

        /// <summary>
        /// Control names and their display texts are separate entries, so changing a caption never
        /// changes the control name stored next to it.
        /// </summary>
        private static void ChargerAPropos(Dictionary<int, string> t)
        {
            // Noms et textes des contrôles
            t.Add(13898, "tableLayoutPanel");
            t.Add(13934, "logoPictureBox");
            t.Add(13966, "lblProductName");
            t.Add(13998, "Nom logiciel");
            t.Add(14026, "lblVersion");
            t.Add(14050, "Version");
            t.Add(14068, "grpAide");
            t.Add(14086, "Aide");
            t.Add(14098, "lnkMail");
            t.Add(14116, "Nous contacter");
            t.Add(14148, "lblAide");
            t.Add(14166, "Pour toute question ou demande d'assistance, contactez le support Quatevia par courriel.");
            t.Add(14346, "okButton");
            t.Add(14366, "&OK");
            t.Add(14376, "lnkSite");
            t.Add(14394, "Visitez notre site : https://www.quatevia.com/");
            t.Add(14490, "grpInfos");
            t.Add(14510, "lblDetail");
            t.Add(14532, "Les formats et les référentiels RIM-P sont publiés par l'ATIH");
            t.Add(14658, "lnkInfos");
            t.Add(14678, "Consulter le site web de l'ATIH");
            t.Add(14744, "lblNotice");
            t.Add(14766, "Ce logiciel est réservé aux établissements de santé pour leurs données du RIM-P.");
            t.Add(14930, "lblVersionProgramme");
            t.Add(14972, "Version programme");
            t.Add(15010, "lblSignatureEpop");
            t.Add(15046, "Signature ePOP");
            t.Add(15078, "txtVersionProgramme");
            t.Add(15120, "txtEpop");
            // Fenêtre
            t.Add(15138, "APropos");
            t.Add(15156, "A propos");
            // Format strings with one placeholder, e.g. "Infos sur {0}" formatted with "PIVOINE"
            // gives "Infos sur PIVOINE".
            t.Add(15176, "Infos sur {0}");
            t.Add(15206, "Version {0}");
            // Cibles des liens : ATIH, courriel du support, site Quatevia
            t.Add(15232, "http://www.atih.sante.fr/index.php");
            t.Add(15304, "mailto:assistance@quatevia.com");
            t.Add(15368, "https://www.quatevia.com/");
        }

        #endregion

        #region Options

        private static void ChargerOptions(Dictionary<int, string> t)
        {
            // Export / import du paramétrage : clé App.config du dossier des paramètres, dossiers
            t.Add(15422, "PathPar");
            // Two identifiers hold the same text; each caller keeps its own identifier, so editing
            // one entry leaves the other unchanged.
            t.Add(15440, "/Parametre/");
            t.Add(15466, "/Parametre/");
            t.Add(15534, "/Atih/");
            // Répertoire de sauvegarde proposé par défaut
            t.Add(15592, "/Sauvegarde");
            // Titres des messages
            t.Add(15492, "Exportation");
            t.Add(15518, "Erreur");
            t.Add(15550, "Importation");
            t.Add(15576, "Erreur");
            t.Add(15618, "Erreur");
            t.Add(15634, "Erreur");
            t.Add(15650, "Paramétrage");
            t.Add(15676, "Paramétrage");
            t.Add(15702, "Erreur");
            // Noms et textes des contrôles
            t.Add(15718, "tabOptions");
            t.Add(15742, "tabPageRepertoires");
            t.Add(15782, "Répertoires de travail");
            t.Add(15830, "btnImporter");
            t.Add(15856, "Importer paramétrage");
            t.Add(15900, "btnExporter");
            t.Add(15926, "Exporter paramétrage");
            t.Add(15970, "btnRepSauvegarde");
            t.Add(16006, "btnRepTravail");
            t.Add(16036, "txtRepTravail");
            t.Add(16066, "lblRepTravail");
            t.Add(16096, "Répertoire de travail");
            t.Add(16142, "lblRepSauvegarde");
            t.Add(16178, "Répertoire de sauvegarde");
            t.Add(16230, "txtRepSauvegarde");
            t.Add(16266, "tpEPOPClient");
            t.Add(16294, "Paramétrage ePOP");
            t.Add(16330, "btnValider");
            t.Add(16354, "&Valider");
            t.Add(16374, "btAnnuler");
            t.Add(16396, "Annuler");
            // A bare file name with no folder, unlike the full path added next.
            t.Add(16414, "Params.ini");
            // Fichier de configuration ePOP : celui que lit et écrit EPOPClientConfiguration (ApplicationData/Quatevia/ePOP3)
            t.Add(16438, System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "/Quatevia/ePOP3/EPOPClientConfiguration.xml");
            // The entry just above builds its path from the current user's ApplicationData folder
            // when the table loads, so it stays fixed for the life of the process.
            t.Add(16614, "cicConfEPOP");
            // Fenêtre
            t.Add(16640, "frmOptions");
            t.Add(16664, "Options");
        }

        #endregion
    }
}
