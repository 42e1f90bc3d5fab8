/*
 * Converts a postal code string into a five-character geographic code. CodePost2CodeGeo first
 * checks the upper-cased code against a pattern and three prefixes, and either rejects it with a
 * fixed string or, for one prefix, answers from a fixed list. Any other code is looked up in a
 * binary table file named by path. The table maps a department number to a run of four-byte
 * records, each pairing the code's last two digits with a 24-bit value, and EncodeGeoCode turns
 * that value into characters by mixed-radix division. Each rejection clears the public bCodeGeoOK
 * flag, which callers read after the call.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.OleDb;

namespace Quatevia.PIVOINE.SERVICE
{
	/// <summary>
	/// ------------------------------------------------------------------------------
	/// Classe CODEGEO
	/// Description : Conversion CODEPOS -> CODE GEO
	/// ------------------------------------------------------------------------------
	/// </summary>
	public class CodeGeo
	{
		/// <summary>
		/// Set to true by the constructor and only ever set to false by CodePost2CodeGeo. Once one
		/// code is rejected, the flag stays false for the rest of this instance's life unless a
		/// caller resets it.
		/// </summary>
		public bool bCodeGeoOK;

		public CodeGeo()
		{
			bCodeGeoOK = true;
		}

		/// <summary>
		/// Splits value into five mixed-radix digits, most significant first, and maps each digit
		/// to one character of its own alphabet.
		/// </summary>
		private string EncodeGeoCode(long value)
		{
			string result = string.Empty;
			long remaining = value;
			// Place values: 1331, 121, 11 and 1 are powers of 11, and 25289 is 19 × 1331. So the
			// second digit ranges 0 to 18, the last three range 0 to 10, and the first digit
			// (value / 25289) has no upper bound here.
			long[] divisors = new long[] {
				25289L,
				1331L,
				121L,
				11L,
				1L
			};
			// Position i of the result is read from alphabets[i], so each alphabet must be longer
			// than the largest digit its position can take, or Substring throws
			// ArgumentOutOfRangeException.
			string[] alphabets = {
				MemoryPatching.Patcher.DecryptString(43786),
				MemoryPatching.Patcher.DecryptString(43826),
				MemoryPatching.Patcher.DecryptString(43868),
				MemoryPatching.Patcher.DecryptString(43906),
				MemoryPatching.Patcher.DecryptString(43946)
			};
			// Worked example: 66051 / 25289 = 2 remainder 15473, then 15473 / 1331 = 11 remainder
			// 832, 832 / 121 = 6 remainder 106, 106 / 11 = 9 remainder 7, and 7 / 1 = 7. The
			// characters therefore come from indices 2, 11, 6, 9 and 7.
			for (int index = 0; index < 5; index++)
			{
				result += alphabets[index].Substring((int)(remaining / divisors[index]), 1);
				// Keeping only the remainder passes the lower part of the value on to the next,
				// smaller place value.
				remaining %= divisors[index];
			}
			return result;
		}

		/// <summary>
		/// Returns the geographic code for CodePost, or a fixed string when the code is rejected or
		/// has no table match; some of these fixed strings are prefixed by the code's first two
		/// characters. The file at TabBin is opened only after every prefix check has passed.
		/// </summary>
		public string CodePost2CodeGeo(string CodePost, string TabBin)
		{
			// Upper-casing means the pattern, prefix and list comparisons below see letters in one
			// case. A null CodePost throws NullReferenceException here, outside the try block.
			string codePost = CodePost.ToUpper();
			// Codes accepted verbatim for the third prefix checked below. Array.IndexOf tests
			// membership with exact string equality.
			string[] validCodes = {
				MemoryPatching.Patcher.DecryptString(43986),
				MemoryPatching.Patcher.DecryptString(44000),
				MemoryPatching.Patcher.DecryptString(44014),
				MemoryPatching.Patcher.DecryptString(44028),
				MemoryPatching.Patcher.DecryptString(44042),
				MemoryPatching.Patcher.DecryptString(44056),
				MemoryPatching.Patcher.DecryptString(44070),
				MemoryPatching.Patcher.DecryptString(44084),
				MemoryPatching.Patcher.DecryptString(44098),
				MemoryPatching.Patcher.DecryptString(44112),
				MemoryPatching.Patcher.DecryptString(44126),
				MemoryPatching.Patcher.DecryptString(44140),
				MemoryPatching.Patcher.DecryptString(44154),
				MemoryPatching.Patcher.DecryptString(44168),
				MemoryPatching.Patcher.DecryptString(44182),
				MemoryPatching.Patcher.DecryptString(44196),
				MemoryPatching.Patcher.DecryptString(44210),
				MemoryPatching.Patcher.DecryptString(44224),
				MemoryPatching.Patcher.DecryptString(44238),
				MemoryPatching.Patcher.DecryptString(44252),
				MemoryPatching.Patcher.DecryptString(44266),
				MemoryPatching.Patcher.DecryptString(44280),
				MemoryPatching.Patcher.DecryptString(44294),
				MemoryPatching.Patcher.DecryptString(44308),
				MemoryPatching.Patcher.DecryptString(44322),
				MemoryPatching.Patcher.DecryptString(44336),
				MemoryPatching.Patcher.DecryptString(44350),
				MemoryPatching.Patcher.DecryptString(44364),
				MemoryPatching.Patcher.DecryptString(44378),
				MemoryPatching.Patcher.DecryptString(44392),
				MemoryPatching.Patcher.DecryptString(44406),
				MemoryPatching.Patcher.DecryptString(44420),
				MemoryPatching.Patcher.DecryptString(44434),
				MemoryPatching.Patcher.DecryptString(44448),
				MemoryPatching.Patcher.DecryptString(44462),
				MemoryPatching.Patcher.DecryptString(44476),
				MemoryPatching.Patcher.DecryptString(44490),
				MemoryPatching.Patcher.DecryptString(44504),
				MemoryPatching.Patcher.DecryptString(44518),
				MemoryPatching.Patcher.DecryptString(44532),
				MemoryPatching.Patcher.DecryptString(44546),
				MemoryPatching.Patcher.DecryptString(44560),
				MemoryPatching.Patcher.DecryptString(44574),
				MemoryPatching.Patcher.DecryptString(44588),
				MemoryPatching.Patcher.DecryptString(44602),
				MemoryPatching.Patcher.DecryptString(44616),
				MemoryPatching.Patcher.DecryptString(44630),
				MemoryPatching.Patcher.DecryptString(44644),
				MemoryPatching.Patcher.DecryptString(44658),
				MemoryPatching.Patcher.DecryptString(44672),
				MemoryPatching.Patcher.DecryptString(44686),
				MemoryPatching.Patcher.DecryptString(44700),
				MemoryPatching.Patcher.DecryptString(44714),
				MemoryPatching.Patcher.DecryptString(44728),
				MemoryPatching.Patcher.DecryptString(44742),
				MemoryPatching.Patcher.DecryptString(44756),
				MemoryPatching.Patcher.DecryptString(44770),
				MemoryPatching.Patcher.DecryptString(44784),
				MemoryPatching.Patcher.DecryptString(44798),
				MemoryPatching.Patcher.DecryptString(44812),
				MemoryPatching.Patcher.DecryptString(44826),
				MemoryPatching.Patcher.DecryptString(44840),
				MemoryPatching.Patcher.DecryptString(44854),
				MemoryPatching.Patcher.DecryptString(44868),
				MemoryPatching.Patcher.DecryptString(44882),
				MemoryPatching.Patcher.DecryptString(44896),
				MemoryPatching.Patcher.DecryptString(44910),
				MemoryPatching.Patcher.DecryptString(44924),
				MemoryPatching.Patcher.DecryptString(44938),
				MemoryPatching.Patcher.DecryptString(44952),
				MemoryPatching.Patcher.DecryptString(44966),
				MemoryPatching.Patcher.DecryptString(44980),
				MemoryPatching.Patcher.DecryptString(44994),
				MemoryPatching.Patcher.DecryptString(45008),
				MemoryPatching.Patcher.DecryptString(45022),
				MemoryPatching.Patcher.DecryptString(45036),
				MemoryPatching.Patcher.DecryptString(45050),
				MemoryPatching.Patcher.DecryptString(45064),
				MemoryPatching.Patcher.DecryptString(45078),
				MemoryPatching.Patcher.DecryptString(45092),
				MemoryPatching.Patcher.DecryptString(45106),
				MemoryPatching.Patcher.DecryptString(45120),
				MemoryPatching.Patcher.DecryptString(45134),
				MemoryPatching.Patcher.DecryptString(45148),
				MemoryPatching.Patcher.DecryptString(45162),
				MemoryPatching.Patcher.DecryptString(45176),
				MemoryPatching.Patcher.DecryptString(45190),
				MemoryPatching.Patcher.DecryptString(45204),
				MemoryPatching.Patcher.DecryptString(45218),
				MemoryPatching.Patcher.DecryptString(45232),
				MemoryPatching.Patcher.DecryptString(45246),
				MemoryPatching.Patcher.DecryptString(45260),
				MemoryPatching.Patcher.DecryptString(45274),
				MemoryPatching.Patcher.DecryptString(45288),
				MemoryPatching.Patcher.DecryptString(45302),
				MemoryPatching.Patcher.DecryptString(45316),
				MemoryPatching.Patcher.DecryptString(45330),
				MemoryPatching.Patcher.DecryptString(45344),
				MemoryPatching.Patcher.DecryptString(45358),
				MemoryPatching.Patcher.DecryptString(45372),
				MemoryPatching.Patcher.DecryptString(45386),
				MemoryPatching.Patcher.DecryptString(45400),
				MemoryPatching.Patcher.DecryptString(45414),
				MemoryPatching.Patcher.DecryptString(45428),
				MemoryPatching.Patcher.DecryptString(45442),
				MemoryPatching.Patcher.DecryptString(45456),
				MemoryPatching.Patcher.DecryptString(45470),
				MemoryPatching.Patcher.DecryptString(45484),
				MemoryPatching.Patcher.DecryptString(45498),
				MemoryPatching.Patcher.DecryptString(45512),
				MemoryPatching.Patcher.DecryptString(45526),
				MemoryPatching.Patcher.DecryptString(45540),
				MemoryPatching.Patcher.DecryptString(45554),
				MemoryPatching.Patcher.DecryptString(45568),
				MemoryPatching.Patcher.DecryptString(45582),
				MemoryPatching.Patcher.DecryptString(45596),
				MemoryPatching.Patcher.DecryptString(45610),
				MemoryPatching.Patcher.DecryptString(45624),
				MemoryPatching.Patcher.DecryptString(45638),
				MemoryPatching.Patcher.DecryptString(45652),
				MemoryPatching.Patcher.DecryptString(45666),
				MemoryPatching.Patcher.DecryptString(45680),
				MemoryPatching.Patcher.DecryptString(45694),
				MemoryPatching.Patcher.DecryptString(45708),
				MemoryPatching.Patcher.DecryptString(45722),
				MemoryPatching.Patcher.DecryptString(45736),
				MemoryPatching.Patcher.DecryptString(45750),
				MemoryPatching.Patcher.DecryptString(45764),
				MemoryPatching.Patcher.DecryptString(45778),
				MemoryPatching.Patcher.DecryptString(45792),
				MemoryPatching.Patcher.DecryptString(45806),
				MemoryPatching.Patcher.DecryptString(45820),
				MemoryPatching.Patcher.DecryptString(45834),
				MemoryPatching.Patcher.DecryptString(45848),
				MemoryPatching.Patcher.DecryptString(45862),
				MemoryPatching.Patcher.DecryptString(45876),
				MemoryPatching.Patcher.DecryptString(45890),
				MemoryPatching.Patcher.DecryptString(45904),
				MemoryPatching.Patcher.DecryptString(45918),
				MemoryPatching.Patcher.DecryptString(45932),
				MemoryPatching.Patcher.DecryptString(45946),
				MemoryPatching.Patcher.DecryptString(45960),
				MemoryPatching.Patcher.DecryptString(45974),
				MemoryPatching.Patcher.DecryptString(45988),
				MemoryPatching.Patcher.DecryptString(46002),
				MemoryPatching.Patcher.DecryptString(46016),
				MemoryPatching.Patcher.DecryptString(46030),
				MemoryPatching.Patcher.DecryptString(46044),
				MemoryPatching.Patcher.DecryptString(46058),
				MemoryPatching.Patcher.DecryptString(46072),
				MemoryPatching.Patcher.DecryptString(46086),
				MemoryPatching.Patcher.DecryptString(46100),
				MemoryPatching.Patcher.DecryptString(46114),
				MemoryPatching.Patcher.DecryptString(46128),
				MemoryPatching.Patcher.DecryptString(46142),
				MemoryPatching.Patcher.DecryptString(46156),
				MemoryPatching.Patcher.DecryptString(46170),
				MemoryPatching.Patcher.DecryptString(46184),
				MemoryPatching.Patcher.DecryptString(46198),
				MemoryPatching.Patcher.DecryptString(46212),
				MemoryPatching.Patcher.DecryptString(46226),
				MemoryPatching.Patcher.DecryptString(46240),
				MemoryPatching.Patcher.DecryptString(46254),
				MemoryPatching.Patcher.DecryptString(46268),
				MemoryPatching.Patcher.DecryptString(46282),
				MemoryPatching.Patcher.DecryptString(46296),
				MemoryPatching.Patcher.DecryptString(46310),
				MemoryPatching.Patcher.DecryptString(46324),
				MemoryPatching.Patcher.DecryptString(46338),
				MemoryPatching.Patcher.DecryptString(46352),
				MemoryPatching.Patcher.DecryptString(46366),
				MemoryPatching.Patcher.DecryptString(46380),
				MemoryPatching.Patcher.DecryptString(46394),
				MemoryPatching.Patcher.DecryptString(46408),
				MemoryPatching.Patcher.DecryptString(46422),
				MemoryPatching.Patcher.DecryptString(46436),
				MemoryPatching.Patcher.DecryptString(46450),
				MemoryPatching.Patcher.DecryptString(46464),
				MemoryPatching.Patcher.DecryptString(46478),
				MemoryPatching.Patcher.DecryptString(46492),
				MemoryPatching.Patcher.DecryptString(46506),
				MemoryPatching.Patcher.DecryptString(46520),
				MemoryPatching.Patcher.DecryptString(46534),
				MemoryPatching.Patcher.DecryptString(46548),
				MemoryPatching.Patcher.DecryptString(46562),
				MemoryPatching.Patcher.DecryptString(46576),
				MemoryPatching.Patcher.DecryptString(46590),
				MemoryPatching.Patcher.DecryptString(46604),
				MemoryPatching.Patcher.DecryptString(46618),
				MemoryPatching.Patcher.DecryptString(46632),
				MemoryPatching.Patcher.DecryptString(46646),
				MemoryPatching.Patcher.DecryptString(46660),
				MemoryPatching.Patcher.DecryptString(46674),
				MemoryPatching.Patcher.DecryptString(46688),
				MemoryPatching.Patcher.DecryptString(46702),
				MemoryPatching.Patcher.DecryptString(46716),
				MemoryPatching.Patcher.DecryptString(46730),
				MemoryPatching.Patcher.DecryptString(46744),
				MemoryPatching.Patcher.DecryptString(46758),
				MemoryPatching.Patcher.DecryptString(46772),
				MemoryPatching.Patcher.DecryptString(46786),
				MemoryPatching.Patcher.DecryptString(46800),
				MemoryPatching.Patcher.DecryptString(46814),
				MemoryPatching.Patcher.DecryptString(46828),
				MemoryPatching.Patcher.DecryptString(46842),
				MemoryPatching.Patcher.DecryptString(46856),
				MemoryPatching.Patcher.DecryptString(46870),
				MemoryPatching.Patcher.DecryptString(46884),
				MemoryPatching.Patcher.DecryptString(46898),
				MemoryPatching.Patcher.DecryptString(46912)
			};
			try
			{
				// The pattern check runs before anything else; a failure sets the flag and returns
				// without touching the file.
				if (!Regex.IsMatch(codePost, MemoryPatching.Patcher.DecryptString(46926)))
				{
					bCodeGeoOK = false;
					return MemoryPatching.Patcher.DecryptString(46974);
				}
				// These two prefixes are rejected outright, each with its own returned string.
				if (codePost.StartsWith(MemoryPatching.Patcher.DecryptString(46988)))
				{
					bCodeGeoOK = false;
					return MemoryPatching.Patcher.DecryptString(46996);
				}
				if (codePost.StartsWith(MemoryPatching.Patcher.DecryptString(47010)))
				{
					bCodeGeoOK = false;
					return MemoryPatching.Patcher.DecryptString(47018);
				}
				// Codes with this prefix bypass the table. A listed code is returned unchanged
				// with bCodeGeoOK left as it is; any other code gets a rejection string.
				if (codePost.StartsWith(MemoryPatching.Patcher.DecryptString(47032)))
				{
					if (Array.IndexOf(validCodes, codePost) == -1)
					{
						bCodeGeoOK = false;
						return MemoryPatching.Patcher.DecryptString(47040);
					}
					return codePost;
				}
				// The file is opened read-only with FileShare.Read, so other readers may hold the
				// table open at the same time.
				FileStream stream = new FileStream(TabBin, FileMode.Open, FileAccess.Read, FileShare.Read);
				BinaryReader reader = new BinaryReader(stream, Encoding.Default);
				try
				{
					// Table layout: a 64-byte header, then 1020 big-endian two-byte index entries,
					// then four-byte records. Index entry d-1 holds the first record number of
					// department d and entry d holds the first of d+1, so department must be at
					// most 1019 for both reads to stay inside the index.
					int headerSize = 64;
					int indexEntrySize = 2;
					int department = 0;
					int indexCount = 1020;
					int recordSize = 4;
					// The department number comes from the code's first characters, using a
					// culture-sensitive comparison of the first two. At or above this prefix it is
					// the first three digits plus 20, so 971 in this branch gives 991. Two
					// specific prefixes build it from a fixed string plus the third character.
					// Convert.ToInt32 throws FormatException on non-digits.
					if (string.Compare(codePost, 0, MemoryPatching.Patcher.DecryptString(47054), 0, 2) >= 0)
					{
						department = Convert.ToInt32(codePost.Substring(0, 3)) + 20;
					}
					else if (string.Compare(codePost, 0, MemoryPatching.Patcher.DecryptString(47062), 0, 2) == 0)
					{
						department = Convert.ToInt32(MemoryPatching.Patcher.DecryptString(47070) + codePost.Substring(2, 1));
					}
					else if (string.Compare(codePost, 0, MemoryPatching.Patcher.DecryptString(47078), 0, 2) == 0)
					{
						department = Convert.ToInt32(MemoryPatching.Patcher.DecryptString(47086) + codePost.Substring(2, 1));
					}
					else
					{
						// Example: "75012" gives department 750.
						department = Convert.ToInt32(codePost.Substring(0, 3));
					}
					// For department 750: (750 - 1) × 2 + 64 = 1562, the byte offset of its index
					// entry.
					int offset = (department - 1) * indexEntrySize + headerSize;
					stream.Seek(offset, SeekOrigin.Begin);
					// Each number is two bytes, high byte first, so 0x01 0x2C gives 300. Reading
					// ReadByte twice in one expression relies on C#'s left-to-right evaluation.
					int firstRecord = reader.ReadByte() * 256 + reader.ReadByte();
					int lastRecord = reader.ReadByte() * 256 + reader.ReadByte();
					// Equal start numbers mean the department has no records. That case returns
					// the first two characters plus a fixed string.
					if (lastRecord - firstRecord != 0)
					{
						// Records start after the header and index at 1020 × 2 + 64 = 2104, so
						// record 300 sits at 2104 + 300 × 4 = 3304.
						stream.Seek(indexCount * indexEntrySize + firstRecord * recordSize + headerSize, SeekOrigin.Begin);
						byte[] records = reader.ReadBytes((lastRecord - firstRecord) * recordSize);
						// Byte 0 of each record holds the postal code's last two digits as a
						// number from 0 to 99, compared against this suffix. "75012" gives 12.
						int suffix = Convert.ToInt32(codePost.Substring(3, 2));
						int position = 0;
						// A linear scan in four-byte steps. The records are not assumed sorted,
						// and if a suffix repeats, the first matching record wins.
						bool notFound = records[position] != suffix;
						while (notFound && position < (lastRecord - firstRecord) * recordSize)
						{
							position += recordSize;
							// This bound check stops records[position] from being read past the
							// end once position reaches the byte count, which also ends the loop.
							if (position < (lastRecord - firstRecord) * recordSize)
							{
								notFound = (records[position] != suffix);
							}
						}
						if (position < (lastRecord - firstRecord) * recordSize)
						{
							// Bytes 1 to 3 form a big-endian 24-bit value. For example, 0x01 0x02
							// 0x03 gives 65536 + 512 + 3 = 66051, which EncodeGeoCode turns into
							// the characters traced above.
							long value = records[position + 1] * 256 * 256 + records[position + 2] * 256 + records[position + 3];
							return this.EncodeGeoCode(value);
						}
						// The suffix was not found in the department's records, so the result is
						// the first two characters plus a fixed string. bCodeGeoOK is not changed
						// on this path or on the empty-department path.
						return codePost.Substring(0, 2) + MemoryPatching.Patcher.DecryptString(47094);
					}
					else
					{
						return codePost.Substring(0, 2) + MemoryPatching.Patcher.DecryptString(47104);
					}
				}
				finally
				{
					// Runs on every exit from the lookup, including the returns, so the file
					// handle is released before the result or an exception leaves the method.
					reader.Close();
					stream.Close();
				}
			}
			catch (Exception ex)
			{
				// Every exception, including IO and format errors, is rethrown as a plain
				// Exception with the same message and the original as InnerException. Callers that
				// need the specific error type must inspect InnerException.
				throw new Exception(ex.Message, ex);
			}
		}
	}
}
