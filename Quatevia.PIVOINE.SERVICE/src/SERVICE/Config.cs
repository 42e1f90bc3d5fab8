/*
 * Parses an XML configuration text once, at construction, and answers lookups under
 * configuration/appSettings: a single value from an add element, the texts of a group element's
 * children, or an attribute of the child whose text matches a given value. All lookups read the
 * one document held in oXmlDocument. The constructor fills it, and a parse error propagates out of
 * the constructor, so no instance exists without it.
 */
using System;
using System.Xml;

namespace Quatevia.PIVOINE.SERVICE
{
    public class UtileConfig
    {
        public const string ComboMois = "ComboMois";
        public const string ComboAnnee = "ComboAnnee";
        public const string GroupeErreurCtls = "GroupeErreurCtls";
        private XmlDocument oXmlDocument;
        
        private void LoadXml(string ContenuXmlConfig)
        {
            try
            {
                oXmlDocument = new XmlDocument();

                // Traitement lecture du fichier XML 
                oXmlDocument.LoadXml(ContenuXmlConfig);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public UtileConfig(string ContenuXmlConfig)
        {
            this.LoadXml(ContenuXmlConfig);
        }

        public string GetValeur(string NomParam)
        {
            if (oXmlDocument != null)
            {
                XmlNode xmlcbMois = oXmlDocument.SelectSingleNode(@"configuration/appSettings/add[@key='" + NomParam + @"']");
                if (xmlcbMois != null)
                {
                    // If the matched element lacks the value attribute, the indexer yields null
                    // and reading Value throws.
                    return xmlcbMois.Attributes[CONSTANT_XML_ATTRIBUT.ATTRIBUT_VALUE].Value;
                }
            }
            // Reached both when no element has the key and when no document is loaded, so callers
            // cannot tell the two apart.
            return "";
        }

        public string[] GetGroupeValeur(string NomParam)
        {
            string[] Text = null;
            try
            {
                if (oXmlDocument != null)
                {
                    XmlNode xmlcbMois = oXmlDocument.SelectSingleNode(@"configuration/appSettings/group[@key='" + NomParam + @"']");
                    if (xmlcbMois == null)
                    {
                        // Unlike GetValeur, a missing group is an error rather than an empty
                        // result.
                        throw new Exception(string.Format("Rubrique 'group[@key='{0}']' absent de la section 'appSettings'", NomParam));
                    }
                    else
                    {
                        // Every child node fills one slot with its InnerText, so `<group
                        // key="x"><v>a</v><v>b</v></group>` gives {"a","b"}, and a comment child
                        // would add its own text too.
                        Text = new string[xmlcbMois.ChildNodes.Count];
                        int i = 0;
                        foreach (XmlNode nodeitem in xmlcbMois.ChildNodes)
                        {
                            Text[i] = nodeitem.InnerText;
                            i++;
                        }
                        return Text;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Reached only when no document is loaded, so the caller gets null.
            return Text;

        }

        public string RechercherAttributDansNoeud(string CheminNoeud, string ValeurCheminNoeud, string NomAttributCherche)
        {
            try
            {
                XmlNode xmlcbMois = oXmlDocument.SelectSingleNode(@"configuration/appSettings/" + CheminNoeud);

                if (xmlcbMois != null)
                {
                    if (xmlcbMois.ChildNodes != null)
                    {
                        foreach (XmlNode itemChildNodes in xmlcbMois.ChildNodes)
                        {
                            // Comparison ignores case through ToLower. A child whose text matches
                            // but lacks the attribute is skipped and the search goes on, and the
                            // first child that qualifies wins.
                            if (itemChildNodes.InnerText.ToLower() == ValeurCheminNoeud.ToLower() && itemChildNodes.Attributes[NomAttributCherche] != null)
                                return itemChildNodes.Attributes[NomAttributCherche].Value;
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
    }
}
