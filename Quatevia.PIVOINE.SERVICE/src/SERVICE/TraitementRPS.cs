/*
 * Runs the stages of an RPS file (preliminary checks, HOSP-PMSI file, anonymisation, chaining),
 * each through another class set up from this object's properties and appSettings paths under the
 * working directory. Callers set RepTrav, Annee, IndexCombo, IsBdgfEnabled and the file names
 * first. Tt_Preli_RPS sets the preliminary file name that Creer_HOSP_PMSI and Anonymiser_RPS read,
 * so it must run before them. Creer_HOSP_PMSI sets the name that Chainer_RPS passes on. AnoLog and
 * CtlsLog expose the logs the later stages return.
 */
using System;
using System.Configuration;


namespace Quatevia.PIVOINE.SERVICE
{
	public class TraitementRPS
	{
		/// <summary>
		/// Null until Tt_Preli_RPS builds it.
		/// </summary>
		private string NomFichierPreliminaire;
		/// <summary>
		/// Replaced by the chaining log once Chainer_RPS succeeds.
		/// </summary>
		private AnoDataSet dsAnoLog;
		/// <summary>
		/// Replaced by the anonymiser's log once Anonymiser_RPS succeeds.
		/// </summary>
		private ErrorReportDataSet dsCtlsLog;
		private string NomFichierRPS;
		private string NomFichierAnoHosp;
		private string NomFichierAnoPmsi;
		private int iAnnee;
		private bool bBDgf;
		private int iIndexCombo;
		private string sRepTrav;

		public AnoDataSet AnoLog
		{
			get{ return dsAnoLog; }
		}
		public ErrorReportDataSet CtlsLog
		{
			get{ return dsCtlsLog; }
		}
		public string FichierRPS
		{
			set{ NomFichierRPS = value; }
		}
		public string FichierAnoHosp
		{
			set{ NomFichierAnoHosp = value; }
		}
		public string FichierHospPmsi
		{
			get{ return NomFichierAnoPmsi; }
			set{ NomFichierAnoPmsi = value; }
		}
		public int Annee
		{
			set{ iAnnee=value; }
		}
		public bool IsBdgfEnabled
		{
			set{ bBDgf=value; }
		}
		public int IndexCombo
		{
			set{ iIndexCombo=value; }
		}

		public string RepTrav
		{
			set{ this.sRepTrav=value; }
		}

		/// <summary>
		/// Empty logs, so AnoLog and CtlsLog are not null before any stage runs.
		/// </summary>
		public TraitementRPS()
		{
			dsAnoLog = new AnoDataSet();
			dsCtlsLog = new ErrorReportDataSet();
		}

		/// <summary>
		/// Hands TraitementPreli the year, quarter, FINESS, input file and log and result paths,
		/// then runs its RPS checks; any failure is rethrown as a PivoineException tagged
		/// "Service".
		/// </summary>
		public void Tt_Preli_RPS()
		{
			try
			{
				// 1. INFOS GENERALES NECESSAIRES AUX CONTROLES
				NomFichierPreliminaire =  sRepTrav + ConfigurationSettings.AppSettings["PathPreliminaire"] + @"/" + @"RPS2001.psy";
				TraitementPreli iCtl = new TraitementPreli();
				iCtl.Annee = this.iAnnee.ToString();
				int	iTrimestre;
				// The quarter comes from the selected combo index.
				Utils.CalcNoTrimestre(out iTrimestre,iIndexCombo);
				iCtl.Trimestre = iTrimestre.ToString();
				iCtl.FINESS = Utils.LireFINESS();
							
				// 2. INFOS FICHIERS ENTREE + AFFECTATION FICHIERS SORTIE
				iCtl.FileToProcess = NomFichierRPS;
				iCtl.ErrorFile = sRepTrav + ConfigurationSettings.AppSettings["PathLog"] + ConfigurationSettings.AppSettings["FichLog"];
				iCtl.ResultFile = sRepTrav + ConfigurationSettings.AppSettings["PathResult"] + ConfigurationSettings.AppSettings["FichRes"];
				// Status is "02" unless IsBdgfEnabled was set true.
				if (bBDgf)
					iCtl.Statut = ConstantesPreli.STATUT_DGF;
				else
					iCtl.Statut = "02";

				// 3. CONTROLES
				iCtl.MinLength = 150;
				// Line length bounds, 150 to 942, handed to the checker.
				iCtl.MaxLength = 942;
				iCtl.ControlePreliminaires_RPS();
			}
			catch(Exception ex)
			{
				throw(new Quatevia.PIVOINE.COMMON.PivoineException(ex.Message, ex,"Service"));
			}

		}



		/// <summary>
		/// The delete and the reader sit outside the try, so their failures are not wrapped.
		/// File.Delete does not throw when the file is absent.
		/// </summary>
		public void Creer_HOSP_PMSI()
		{
			System.IO.File.Delete(sRepTrav + ConfigurationSettings.AppSettings["PathTemp"] + ConfigurationSettings.AppSettings["FichHospPmsiFinal"]);
			System.IO.StreamReader FichEntree = new System.IO.StreamReader(NomFichierPreliminaire,System.Text.Encoding.Default);
			System.IO.StreamWriter FichSortie = null;

			try
			{	
				FichSortie = new System.IO.StreamWriter(sRepTrav + ConfigurationSettings.AppSettings["PathTemp"] + ConfigurationSettings.AppSettings["FichHospPmsi"], false, System.Text.Encoding.Default);
				string ligne = string.Empty;
				while ((ligne = FichEntree.ReadLine()) != null)
				{
					// Writes the 20 characters from column 57 twice, so each output line is 40
					// characters; a line shorter than 77 throws and ends the copy.
					FichSortie.WriteLine("{0}{1}",ligne.Substring(57,20),ligne.Substring(57,20));
				}					
				// Set only after every line is copied, so a failure leaves the previous name.
				this.NomFichierAnoPmsi = (sRepTrav + ConfigurationSettings.AppSettings["PathAno"] + ConfigurationSettings.AppSettings["FichAnoHospPMSI"]);
			}
			catch(Exception ex)
			{
				throw(new Exception("fonction Creer_HOSP_PMSI"+System.Environment.NewLine+ex.Message));
			}
			finally{if (FichSortie != null) FichSortie.Close();FichEntree.Close();}

		}


		/// <summary>
		/// Hands PsyAnonymiser the quarter, year, FINESS EJ and GEO, the preliminary file and the
		/// output and reference directories, then takes its control log. A failure is rethrown with
		/// the method name and the message only.
		/// </summary>
		public void Anonymiser_RPS()
		{
			try
			{
				//INFORMATIONS GENERALES
				int iTrimestre;
				Utils.CalcNoTrimestre(out iTrimestre,iIndexCombo);
				PsyAnonymiser iAno= new PsyAnonymiser();
				iAno.Trimestre = iTrimestre.ToString();
				iAno.Annee = this.iAnnee.ToString();
				iAno.FINESS_EJ = Utils.LireFINESS_EJ();
				iAno.FINESS_GEO = Utils.LireFINESS_GEO();
				iAno.FileToProcess = NomFichierPreliminaire;

				//INFOS FICHIERS ENTREE + AFFECTATION FICHIERS SORTIE
				iAno.OutputDir = sRepTrav + ConfigurationSettings.AppSettings["PathAno"];
				iAno.ReferenceDir = sRepTrav + ConfigurationSettings.AppSettings["PathBin"];
				iAno.RepTrav = this.sRepTrav;
				//LANCEMENT
				iAno.AnonymiserRPS();
				dsCtlsLog = iAno.CtlsLog;
			}
			catch(Exception ex)
			{
				throw(new Exception("fonction Anonymiser_RPS"+System.Environment.NewLine+ex.Message));
			}

		}


		/// <summary>
		/// Hands ChainagePsy the FINESS values, directories, log file, anonymised hospital file and
		/// HOSP-PMSI file, runs Creer_ANO and keeps its AnoLog.
		/// </summary>
		public void Chainer_RPS()
		{
			try
			{
				string OutputDir = sRepTrav + ConfigurationSettings.AppSettings["PathResult"];
				//INFORMATIONS GENERALES
				ChainagePsy iChainage = new ChainagePsy();
				int	iTrimestre;
				Utils.CalcNoTrimestre(out iTrimestre,iIndexCombo);
				iChainage.chaineFINESS_EJ = Utils.LireFINESS_EJ();
				iChainage.chaineFINESS_GEO = Utils.LireFINESS_GEO();
				iChainage.chaineOutputDir = OutputDir;

				//INFOS FICHIERS ENTREE + AFFECTATION FICHIERS SORTIE
				iChainage.chaineLogFile = sRepTrav + ConfigurationSettings.AppSettings["PathLog"] + ConfigurationSettings.AppSettings["FichLog"];
				iChainage.chaineReferenceDir = sRepTrav + ConfigurationSettings.AppSettings["PathBin"];
				iChainage.chaineResultFile = OutputDir + @"/FichResultAnoHosp";
				iChainage.chaineResultFile = OutputDir + @"/FichResultHospPMSI";
				iChainage.AnoHosp_File  = NomFichierAnoHosp;
				iChainage.chaineHospPMSI_File = NomFichierAnoPmsi;
				iChainage.chaineFicTra = OutputDir + @"/FichTra";

				// Traces bracket the call, so a log with no return trace shows that Creer_ANO
				// failed.
				Quatevia.PIVOINE.COMMON.PivoineManager.trace("Appel Chainer_RPS.Creer_ANO");
				//LANCEMENT
				iChainage.chaineRepTrav = this.sRepTrav;
				iChainage.Creer_ANO();
				dsAnoLog = iChainage.AnoLog;
				Quatevia.PIVOINE.COMMON.PivoineManager.trace("retour Chainer_RPS.Creer_ANO");
			}
			catch(Exception ex)
			{
				// Only the message is kept; the original exception is not attached.
				throw(new Exception("fonction Chainer_RPS"+System.Environment.NewLine+ex.Message));
			}
		}			
	}

}
