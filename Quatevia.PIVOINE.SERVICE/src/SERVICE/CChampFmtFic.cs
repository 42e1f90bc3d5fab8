/*
 * Holds one record of values behind plain get/set properties, with no checks, defaults beyond the
 * constructor, or shared state.
 */
using System;

namespace Quatevia.PIVOINE.SERVICE
{
    public class CChampFmtFic
    {
        private string m_NomChamp;
        private int m_Taille;
        private string m_TypeCtl;
        private string m_RefCtl;
        /// <summary>
        /// Like m_Taille, this int has no range check, so zero or a negative value is stored as
        /// given.
        /// </summary>
        private int m_TailleRefCtl;
        private string m_Cadrage;
        private bool m_Optionnel;
        /// <summary>
        /// Public and also exposed through ErrMessage, so it can be changed without going through
        /// the property.
        /// </summary>
        public string errmess;

        public string NomChamp
        {
            get { return m_NomChamp; }
            set { m_NomChamp = value; }
        }
        public int Taille
        {
            get { return m_Taille; }
            set { m_Taille = value; }
        }
        public string TypeCtl
        {
            get { return m_TypeCtl; }
            set { m_TypeCtl = value; }
        }
        public string RefCtl
        {
            get { return m_RefCtl; }
            set { m_RefCtl = value; }
        }
        public int TailleRefCtl
        {
            get { return m_TailleRefCtl; }
            set { m_TailleRefCtl = value; }
        }
        public string Cadrage
        {
            get { return m_Cadrage; }
            set { m_Cadrage = value; }
        }
        public bool Optionnel
        {
            get { return m_Optionnel; }
            set { m_Optionnel = value; }
        }

        /// <summary>
        /// Reads and writes errmess directly, so a change made through either one is seen by the
        /// other.
        /// </summary>
        public string ErrMessage
        {
            get { return errmess; }
            set { errmess = value; }
        }

        /// <summary>
        /// Only the four string fields become empty; errmess stays null, the ints stay 0 and
        /// Optionnel stays false.
        /// </summary>
        public CChampFmtFic()
        {
            this.m_NomChamp = String.Empty;
            this.m_TypeCtl = String.Empty;
            this.m_RefCtl = String.Empty;
            this.m_Cadrage = String.Empty;
        }
    }
}
