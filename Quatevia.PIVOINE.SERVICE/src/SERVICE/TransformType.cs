/*
 * Converts query results, each row a list of column values in a fixed order, into RPS, RPA and VAR
 * objects. Each list method walks the rows in order and calls the matching single-row method, so
 * one failing row stops the whole conversion and no partial list is returned. Single-row methods
 * read columns by position. Integer and date columns are skipped when they hold DBNull, while text
 * columns always go through ToString. The query's column order must match these indexes exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.Domaine; 
namespace Quatevia.PIVOINE.SERVICE
{
    public class TransformType
    {

        /// <summary>
        /// Transforme la liste résultat de la requête en List RPS  
        /// </summary>
        public List<RPS> TransformIListEnListRPS(List<List<object>> liste)
        {
            List<RPS> listeRetour = new List<RPS>();
            try
            {
                
                // Output order follows input order; an empty input gives an empty list, and a null
                // input fails on Count inside the try.
                for (int index = 0; index < liste.Count; index++)
                {
                    listeRetour.Add(TransformListEnRPS(liste[index])); 
                }
                return listeRetour;
            }
            catch (Exception e)
            {
                new PivoineException(e.Message, e, "Erreur Transform tableau");
                throw e;
            }
        }

        /// <summary>
        /// Transforme la liste résultat de la requête en type RPS  
        /// </summary>
        public RPS TransformListEnRPS(IList list)
        {
            // Created before the try so the catch can include the object in its message.
            RPS type = new RPS();
            try
            {
                
                // Integer and date columns are assigned only when not DBNull; otherwise the
                // property keeps whatever new RPS() gave it. Convert.ToInt32 also accepts numeric
                // text like "12" and rounds decimals to even, so 2.5 gives 2 and 3.5 gives 4.
                if (list[0] != DBNull.Value) { type.NoBs = Convert.ToInt32(list[0]); }                
                // Text columns have no DBNull check; a C# null element throws
                // NullReferenceException here.
                type.FinessJur = list[1].ToString();
                type.FinessGeo = list[2].ToString();
                type.NoFormat = list[3].ToString();
                type.Ipp = list[4].ToString();
                if (list[5] != DBNull.Value) { type.DatNaiss = Convert.ToDateTime(list[5]); }                
                type.Sexe = list[6].ToString();
                type.CodPost = list[7].ToString();
                type.NatPec = list[8].ToString();
                type.NoSej = list[9].ToString();
                if (list[10] != DBNull.Value) { type.DatEntSej = Convert.ToDateTime(list[10]); }                
                type.ModEnt = list[11].ToString();
                type.Prov = list[12].ToString();
                if (list[13] != DBNull.Value) { type.DatSor = Convert.ToDateTime(list[13]); }                
                type.ModSor = list[14].ToString();
                type.Dest = list[15].ToString();
                // Noum sits at index 16 in RPS rows, unlike index 9 in RPA rows.
                type.Noum = list[16].ToString();
                type.NoSecteur = list[17].ToString();
                type.ModLegSej = list[18].ToString();
                type.IndSoressai = list[19].ToString();
                // Sequence start and end dates are independent: one can be set while the other
                // stays at its default.
                if (list[20] != DBNull.Value) { type.DateDebSeq = Convert.ToDateTime(list[20]); }                
                if (list[21] != DBNull.Value) { type.DateFinSeq = Convert.ToDateTime(list[21]); }                
                if (list[22] != DBNull.Value) { type.NbJPres = Convert.ToInt32(list[22]); }                
                if (list[23] != DBNull.Value) { type.NbEmjPres = Convert.ToInt32(list[23]); }                
                if (list[24] != DBNull.Value) { type.NbjIsoThera = Convert.ToInt32(list[24]); }                
                type.AvQhab = list[25].ToString();
                type.AvQLoco = list[26].ToString();
                type.AvQAlim = list[27].ToString();
                type.AvQConti = list[28].ToString();
                type.AvQComport = list[29].ToString();
                type.AvQRela = list[30].ToString();
                type.IndaCompThera = list[31].ToString();
                type.Dp = list[32].ToString();
                // Index 33 is the last one read, so a row needs at least 34 values; an index past
                // the end of the list fails, and extra trailing values are ignored.
                if (list[33] != DBNull.Value) { type.NbDiag = Convert.ToInt32(list[33]); }                

                return type;
            }
            catch (Exception e)
            {
                new PivoineException(e.Message, e, "Erreur Transform tableau " + type);
                throw e;
            }
        }

        /// <summary>
        /// Transforme la liste résultat de la requête en List RPA  
        /// </summary>
        public List<RPA> TransformIListEnListRPA(List<List<object>> liste)
        {
            List<RPA> listeRetour = new List<RPA>();
            try
            {
                
                for (int index = 0; index < liste.Count; index++)
                {
                    // Same loop as the RPS version: rows in order, first failure aborts the list.
                    listeRetour.Add(TransformListEnRPA(liste[index]));
                }
                return listeRetour;
            }
            catch (Exception e)
            {
                new PivoineException(e.Message, e, "Erreur Transform tableau");
                throw e;
            }
        }

        /// <summary>
        /// Transforme la liste résultat de la requête en type RPA  
        /// </summary>
        public RPA TransformListEnRPA(IList list)
        {
            RPA type = new RPA();
            try
            {
                

                // RPA rows share the RPS layout for indexes 0 to 8 only; from index 9 on, the
                // positions differ.
                if (list[0] != DBNull.Value) { type.NoBs = Convert.ToInt32(list[0]); }                
                type.FinessJur = list[1].ToString();
                type.FinessGeo = list[2].ToString();
                type.NoFormat = list[3].ToString();
                type.Ipp = list[4].ToString();
                if (list[5] != DBNull.Value) { type.DateNaiss = Convert.ToDateTime(list[5]); }                
                type.Sexe = list[6].ToString();
                type.CodPost = list[7].ToString();
                type.NatPec = list[8].ToString();
                type.Noum = list[9].ToString();
                type.NoSecteur = list[10].ToString();
                // Act date is read only when present, like the other date columns.
                if (list[11] != DBNull.Value) { type.DatAct = Convert.ToDateTime(list[11]); }                
                type.NaturAct = list[12].ToString();
                type.LieuAct = list[13].ToString();
                type.CatProFint = list[14].ToString();
                if (list[15] != DBNull.Value) { type.NbInterv = Convert.ToInt32(list[15]); }                
                type.InactivLib = list[16].ToString();
                type.Dp = list[17].ToString();
                // Index 18 is the last one read, so an RPA row needs at least 19 values.
                if (list[18] != DBNull.Value) { type.NbDiag = Convert.ToInt32(list[18]); }
                return type;
            }
            catch (Exception e)
            {
                new PivoineException(e.Message, e, "Erreur Transform tableau " + type);
                throw e;
            }
        }

        /// <summary>
        /// Transforme la liste résultat de la requête en List VAR  
        /// </summary>
        public List<VAR> TransformIListEnlistVar(List<List<object>> liste)
        {
            List<VAR> listeRetour = new List<VAR>();
            try
            {

                for (int index = 0; index < liste.Count; index++)
                {
                    // Rows converted one by one; any row that fails stops the list.
                    listeRetour.Add(TransformListEnVAR(liste[index]));
                }
                return listeRetour;
            }
            catch (Exception e)
            {
                new PivoineException(e.Message, e, "Erreur Transform tableau");
                throw e;
            }
        }

        /// <summary>
        /// Transforme la liste résultat de la requête en type VAR  
        /// </summary>
        public VAR TransformListEnVAR(IList list)
        {
            VAR type = new VAR();
            try
            {
                // No DBNull check here: Convert.ToInt32(DBNull.Value) throws InvalidCastException,
                // so every VAR row must carry a NoBs value.
                type.NoBs = Convert.ToInt32(list[0]);
                type.NoSeq = list[1].ToString();
                // Only three columns are read; a VAR row needs at least three values, and any
                // extra are ignored.
                type.Diag = list[2].ToString();

                return type;
            }
            catch (Exception e)
            {
                new PivoineException(e.Message, e, "Erreur Transform tableau " + type);
                throw e;
            }
        }
    }
}
