/*
 * Turns an IPP string into a 16-character code. The IPP is written to a temporary file, and a file
 * under the same temporary base path is MD5-hashed. Each hash byte becomes two base-32 characters,
 * and only the second character of each pair is kept. The hashing runs through DecToBin,
 * CreerChaineBase32 and BinToDec, which use the alphabet built in the constructor.
 */
using System;
using System.IO;
using System.Text;
using System.CodeDom.Compiler;

namespace Quatevia.PIVOINE.SERVICE
{
	public class CryptIPP
	{
		//=========================================================================
		private char[] baseCaractere;
		//=========================================================================
		public CryptIPP()
		{
            //Chaîne de caractère en base 32
			baseCaractere = new char[]{'0','1','2','3','4','5','6','7','8','9',
					   'A','B','C','D','E','F','G','H','I','J',
					   'K','L','M','N','O','P','Q','R','S','T',
					   'U','V'};
			
		}
		public string GetIPPCrypt(string IPP) 
		{
			//Nom de fichier temporaire                               
            TempFileCollection tfc = new TempFileCollection();
			try
			{
                // Registered with keepFile false so the Delete in the finally block removes it.
                tfc.AddFile(tfc.BasePath + MemoryPatching.Patcher.DecryptString(41552), false);
                
                //Ecriture de l'IPP dans un fichier temporaire
                StreamWriter fichierTemporaire = new StreamWriter(tfc.BasePath + MemoryPatching.Patcher.DecryptString(41578),false, Encoding.Default);				
                fichierTemporaire.WriteLine(IPP);
				fichierTemporaire.Close();

				string hexaMD5 = string.Empty;
				string IPPCrypt = string.Empty;
				
				hexaMD5 = MD5(tfc.BasePath + MemoryPatching.Patcher.DecryptString(41604));

				// i+1 takes each byte's second character, its low five bits; byte 255 renders as
				// "7V", so 'V' is kept.
				for(int i=0;i<32;i+=2)
				{
					IPPCrypt += hexaMD5.Substring(i+1,1);
				}
				
				return IPPCrypt;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message, e.InnerException);
			}
            finally
            {
                tfc.Delete();
            }
		}
		
		/// <summary>
		/// Every byte is widened to 10 bits, which gives two 5-bit groups, so a 16-byte hash yields
		/// 32 characters.
		/// </summary>
		private string MD5(string fichier)
		{
			string MD5 = "";

			FileStream fs = new FileStream(fichier,FileMode.Open,FileAccess.Read);
			System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

			byte[] tabMD5 = md5.ComputeHash(fs);
			fs.Close();

			for (int i=0;i<tabMD5.Length;i++)
				MD5 += CreerChaineBase32(DecToBin(Convert.ToInt32(tabMD5[i]),10));

			return MD5;
		}
		
		private string CreerChaineBase32(string chaineBinaire)
		{
			int longueur;
			string chaineBase32 = "";
			string chaineBinaireAux = "";
			int position;

			longueur = chaineBinaire.Length;

			if (longueur%5!=0)
				longueur=((longueur/5)+1)*5;

			// Left-padding to a multiple of five (7 bits become 10) keeps each group 5 bits wide,
			// so indexes stay within 0 to 31.
			chaineBinaireAux = chaineBinaire.PadLeft(longueur,'0');

			for(int i=0;i<(longueur/5);i++)
			{
				position = BinToDec(chaineBinaireAux.Substring(5*i,5));
				chaineBase32 += baseCaractere[position];
			}

			return chaineBase32;
		}

		private int BinToDec(string chaineBinaire)
		{
			int i;
			int valeurDecimale=0;
			int longueur=chaineBinaire.Length;

			for(i=0;i<longueur;i++)
				valeurDecimale = Convert.ToInt32(chaineBinaire.Substring(i,1))+(2*(valeurDecimale));

			return valeurDecimale;
		}
		private string DecToBin(int i_valeurDecimale,int tailleChaineBinaire)
		{
			// Each recursion lowers the width by one, so the result has exactly the requested
			// width for values below 2^width; 0 gives ten zeros.
			if(((i_valeurDecimale)/2)==0)
				return Convert.ToString(i_valeurDecimale%2).PadLeft(tailleChaineBinaire,'0');
			else
				return DecToBin((i_valeurDecimale/2),tailleChaineBinaire-1)+Convert.ToString(i_valeurDecimale%2);
		}
	}
}
