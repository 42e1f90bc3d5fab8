/*
 * Runs RPA processing in two steps: preliminary checks, then anonymisation. Callers set the
 * parameters through write-only properties. Tt_Preli_RPA builds the result file path from the
 * working directory and app settings, then hands it, with the year, quarter and FINESS, to a
 * TraitementPreli. Anonymiser_RPA feeds that same result file to a PsyAnonymiser.
 * strFichierResultat is set only in Tt_Preli_RPA, so it must run first on the same instance. Each
 * step wraps any failure in a PivoineException.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using Quatevia.PIVOINE.COMMON;
namespace Quatevia.PIVOINE.SERVICE
{
    public class TraitementRPA
    {
        #region Variables Membres
        /// <summary>
        /// Log returned by CtlaLog: a new dsCtla from the constructor, replaced by the anonymiser's
        /// log once Anonymiser_RPA completes.
        /// </summary>
        private dsCtla dsCtlaLog;

        //Pour les paramètres
        private string strFichierRPA;
        private int intAnnee;
        /// <summary>
        /// Combo index, not a quarter number; each step converts it with Utils.CalcNoTrimestre.
        /// </summary>
        private int intIndexComboTrimestre;
        private bool boolBDgf;
        private string strRepTrav;
        /// <summary>
        /// Shared between the steps: written by Tt_Preli_RPA as its result file and read by
        /// Anonymiser_RPA as its input.
        /// </summary>
        private string strFichierResultat;
        #endregion //Variables Membres

        #region Constructeur
        public TraitementRPA()
        {

            dsCtlaLog = new dsCtla();
        }
        #endregion //Constructeur


        public dsCtla CtlaLog
        {
            get
            {
                return this.dsCtlaLog;
            }

        }

        /// <summary>
        /// Permet d'affecter le nom du fichier à traiter
        /// </summary>
        public string FichierRPA { set { this.strFichierRPA = value; } }
        public int Annee { set { this.intAnnee = value; } }
        public int IndexComboTrimestre { set { this.intIndexComboTrimestre = value; } }
        public bool IsBdgfEnabled { set { this.boolBDgf = value; } }
        public string RepTrav { set { this.strRepTrav = value; } }

        #region Public
        /// <summary>
        /// Pour les contrôles preliminaires RPA
        /// </summary>
        public void Tt_Preli_RPA()
        {
            try
            {
                int iTrimestre;

                // Parts are joined as given, with no separator added except before RPA.epj:
                // RepTrav "C:\Trav" and RepertoireResultat "\Res" give "C:\Trav\Res/RPA.epj".
                strFichierResultat = strRepTrav + ConfigurationSettings.AppSettings["RepertoireResultat"] + @"/RPA.epj";

                TraitementPreli Prelim = new TraitementPreli();

                //Valeurs de départ
                Prelim.Annee = this.intAnnee.ToString();
                // Quarter is derived from the combo index here rather than taken directly from the
                // caller.
                Utils.CalcNoTrimestre(out iTrimestre, this.intIndexComboTrimestre);
                Prelim.Trimestre = iTrimestre.ToString();
                Prelim.FINESS = Utils.LireFINESS();
                Prelim.FileToProcess = strFichierRPA;
                Prelim.ErrorFile = strRepTrav + ConfigurationSettings.AppSettings["RepertoireRejet"]
                                                            + ConfigurationSettings.AppSettings["NomFichierManquant"];
                Prelim.ResultFile = strFichierResultat;

                //Sert à vérifié que l'on est sur GF et non sur FD ou autre.
                if (boolBDgf)
                    Prelim.Statut = ConstantesPreli.STATUT_DGF;
                else
                    Prelim.Statut = "02";
                // Length bounds passed as fixed values to the preliminary check.
                Prelim.MinLength = 90;
                Prelim.MaxLength = 162;

                Prelim.ControlePreliminaires_RPA();

            }
            catch (Exception err)
            {
                throw new PivoineException(err.Message, err, "Erreur Traitement_Preli_RPA()");
            }
        }

        /// <summary>
        /// Pour l'anonymisation RPA
        /// </summary>
        public void Anonymiser_RPA()
        {
            try
            {
                int TrimNum;

                // Same conversion as in Tt_Preli_RPA, so both steps use the same quarter for a
                // given index.
                Utils.CalcNoTrimestre(out TrimNum, this.intIndexComboTrimestre);

                PsyAnonymiser Ano = new PsyAnonymiser();
                Ano.Trimestre = TrimNum.ToString();
                Ano.Annee = this.intAnnee.ToString();
                Ano.FINESS_EJ = Utils.LireFINESS_EJ();
                Ano.FINESS_GEO = Utils.LireFINESS_GEO();
                // Input is the result file written by Tt_Preli_RPA; it is null if that step never
                // ran on this instance.
                Ano.FileToProcess = strFichierResultat;
                Ano.OutputDir = strRepTrav + ConfigurationSettings.AppSettings["REPERTOIRE_VERSION"];
                Ano.ReferenceDir = strRepTrav + ConfigurationSettings.AppSettings["PathBin"];
                Ano.RepTrav = strRepTrav;

                Ano.AnonymiserRPA();
                // Log is replaced only after AnonymiserRPA returns; if it throws, CtlaLog keeps
                // its previous value.
                this.dsCtlaLog = Ano.CtlaLog;


            }
            catch (Exception err)
            {
                throw new PivoineException(err.Message, err, "Erreur Control_RPS()");
            }
        }

        #endregion //Public

    }
}
