/*
 * Checks whether a diagnosis code appears in a binary reference table, and checks date strings.
 * ExistDiag opens the table on first use through InitTablesBinaires. That method skips a header,
 * then reads an index of 2600 running totals, one per prefix made of a letter and two digits. For
 * each prefix that has records it keeps the prefix and its record count. A lookup adds up the
 * counts of the earlier prefixes to seek to the prefix's two-byte records, and turns each record
 * into a three-character suffix with format_Index. The stream and reader stay open across calls
 * until FreeRes closes them.
 */
using System;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;


namespace Quatevia.PIVOINE.SERVICE
{
	/// <summary>
	/// Description résumé de CustomFonction.
	/// </summary>
	public class CustomFunction
	{
		/// <summary>
		/// Set at the end of InitTablesBinaires; ExistDiag checks it so the table is read only once
		/// per instance.
		/// </summary>
		private bool bInitialized = false;
		private FileStream aFileStream;
		private BinaryReader aBinaryReader;
		/// <summary>
		/// Prefixes that have at least one record, in file order; m_alLongIndex holds each one's
		/// record count at the same position.
		/// </summary>
		private ArrayList m_alCodeIndex;
		private ArrayList m_alLongIndex;
		/// <summary>
		/// File position just past the index, where the records of the first kept prefix begin.
		/// </summary>
		private long lPositionDebut;

		public CustomFunction()
		{
			bInitialized = false;
		}

		/// <summary>
		/// Each field is nulled after closing, so a second call does nothing.
		/// </summary>
		public void FreeRes()
		{
			if(aFileStream!=null)
			{
				aFileStream.Close();
				aFileStream = null;
			}
			if(aBinaryReader !=null)
			{
				aBinaryReader.Close();
				aBinaryReader = null;
			}
			
			
		}

		public void InitTablesBinaires(string sTabin)
		{
			int i=0,j=0;
			int longueur = 0;
			int po=0;
			m_alCodeIndex = new ArrayList();
			m_alLongIndex = new ArrayList();

			// FileMode.Open throws if the file is missing; ExistDiag then rethrows that failure.
			aFileStream = new System.IO.FileStream(sTabin,System.IO.FileMode.Open);			
			aBinaryReader = new System.IO.BinaryReader(aFileStream,System.Text.Encoding.Default);
			int j2=0;
			// get_nbrlignes reads the header and returns a count; skip_title then reads past that
			// many fixed-size title records.
			skip_title(aBinaryReader,get_nbrlignes(aBinaryReader));

			// lecture
			for(i=0;i<26;i++)
			{
				for(j=0;j<10;j++)
				{
					for(int k=0;k<10;k++)
					{				
						// Each entry is a big-endian 16-bit running total, and its difference from
						// the previous total is this prefix's record count. Totals 3, 3, 7 give
						// A00 three records, skip A01, and give A02 four.
						po = aBinaryReader.ReadByte()*256 + aBinaryReader.ReadByte();
						longueur = po - j2;
						if (longueur>0)	// on  ne retient que les entrées qui ont au moins un code CIM répertorié, sinon on ignore l'entrée de l'index
						{
							// 65 is 'A', so i=2, j=0, k=5 gives "C05".
							m_alCodeIndex.Add(System.Convert.ToChar(i+65).ToString()+j.ToString()+k.ToString());
							m_alLongIndex.Add(longueur);
						}
						j2=po;
					}
				}
			}
			lPositionDebut= aFileStream.Position;

			

			aFileStream.Seek(84, System.IO.SeekOrigin.Begin);//0X54
			aFileStream.ReadByte();			
			aFileStream.Seek(89, System.IO.SeekOrigin.Begin);//0x59
			bInitialized = true;
		}

		/// <summary>
		/// Maps 1..10 to "0".."9", 11 to "*", and anything else, including 0, to a space.
		/// </summary>
		private  string lecture_Index(int i)
		{
			string chaine="";
			int j=i;
			switch(i)
			{
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
					chaine = System.Convert.ToString(j-1);
					break;
				case 11:
					chaine = "*";
					break;
				default:
					chaine = " ";
					break;
			}
			return chaine;
		}

		/// <summary>
		/// Reads the value as a*132 + b*11 + c and maps each part through lecture_Index. For
		/// example 165 gives 1, 3, 0, which becomes "02 ".
		/// </summary>
		private string format_Index(int j)
		{
			int i=j;
			string chaine="";
			chaine += lecture_Index(j/132);
			i=j%132;
			chaine += lecture_Index(i/11);
			i = i%11;
			chaine += lecture_Index(i);
			return chaine;
		}
		
		/// <summary>
		/// Reads 26 characters and a byte, takes the next byte as the count, then reads four more
		/// bytes.
		/// </summary>
		private int get_nbrlignes(BinaryReader aBinaryReader)
		{
			int nb=0;
			aBinaryReader.ReadChars(8);
			aBinaryReader.ReadChars(2);
			aBinaryReader.ReadChars(2);			
			aBinaryReader.ReadChars(2);
			aBinaryReader.ReadChars(2);
			aBinaryReader.ReadChars(2);
			aBinaryReader.ReadChars(8);
			aBinaryReader.ReadByte();			
			nb = System.Convert.ToInt16(aBinaryReader.ReadByte());
			aBinaryReader.ReadByte();
			aBinaryReader.ReadByte();
			aBinaryReader.ReadByte();
			aBinaryReader.ReadByte();
			return nb;
		}

		/// <summary>
		/// Each title record is 10 characters followed by 14 bytes.
		/// </summary>
		private void skip_title(BinaryReader aBinaryReader,int nbr)
		{
			for(int i=1;i<=nbr;i++)
			{
				aBinaryReader.ReadChars(8);
				aBinaryReader.ReadChars(2);
				aBinaryReader.ReadChars(2);			
				aBinaryReader.ReadChars(2);
				aBinaryReader.ReadChars(2);
				aBinaryReader.ReadChars(2);	
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
				aBinaryReader.ReadByte();
			}

		}

		/// <summary>
		/// Inserts slashes into ddMMyyyy and parses the result with the current culture, accepting
		/// it only if the input is exactly 8 long. If the substrings or the parse throw, the input
		/// is instead matched against a dd/MM/yyyy pattern for years 1900 to 2099.
		/// </summary>
		public bool CtlDatePsy(string DateToControl)
		{
			bool bIsOK;
			string tempDate;
			try 
			{				
				tempDate=DateToControl.Substring(0,2)+"/"+DateToControl.Substring(2,2)+"/"+DateToControl.Substring(4,4);
				DateTime.Parse(tempDate);
				bIsOK=(DateToControl.Length==8);					
			} 
			catch
			{
				Regex LRDate = new Regex(@"^(((((0[1-9])|(1\d)|(2[0-8]))/((0[1-9])|(1[0-2])))|((31/((0[13578])|(1[02])))|((29|30)/((0[1，3-9])|(1[0-2])))))/((20[0-9][0-9])|(19[0-9][0-9])))|(29/02/((20(([02468][048])|([13579][26])))|(19(([02468][048])|([13579][26])))))$");
				bIsOK = LRDate.IsMatch(DateToControl);
			}
			

			return bIsOK;
		}

		// Recherche dans index
		public bool ExistDiag(string sCode,string sTabin)
		{
			bool bExist = false;
			string sIndex="";		
			try
			{
				if(!bInitialized)
				{
					this.InitTablesBinaires(sTabin);
				}
				sIndex = sCode;
				// The first three characters select the prefix.
				if (sIndex.Length > 6 || sIndex.Length < 3) 
				{
					return false;
				}

				
				string sIndexed = "";
				int i = m_alCodeIndex.IndexOf(sIndex.Substring(0,3));
				if (i == -1) 
				{
					return false;
				}		
				long lDebut = 0;
				int j;
				for (j=0;j<i;j++) 
				{
					lDebut += System.Convert.ToInt32(m_alLongIndex[j]);
				}
				// Each record is two bytes. Earlier counts 3 and 4 give a seek 14 bytes past
				// lPositionDebut.
				lDebut = 2 * lDebut;
				aFileStream.Seek(lDebut + lPositionDebut ,System.IO.SeekOrigin.Begin);

				for (j=0;j<System.Convert.ToInt32(m_alLongIndex[i]);j++) 
				{
					// Candidates are always six characters, so only six-character input, with
					// spaces or '*' where the table has them, can match.
					sIndexed = System.Convert.ToString(m_alCodeIndex[i]) + 
						format_Index(aBinaryReader.ReadByte()*256 + aBinaryReader.ReadByte());
					if (String.Compare(sIndex, sIndexed) == 0) 
					{
						bExist = true;						
					}
					
				}

				return bExist;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message,ex.InnerException);
			}
		}

	}
}
