/*
 * Fills a lookup table, keyed by integers, with the strings that turn a postal code into a
 * geographic code, through one partial method of Patcher. The table holds five per-position
 * alphabets, the accepted foreign codes grouped by continent, a format pattern for postal codes,
 * replacement values for malformed or impossible departments, prefix pairs that re-rank Corsican
 * codes, and the 999 commune suffix. No conversion is done here: each string is only stored under
 * its key. Values may repeat (99999 and 97 appear more than once), but keys may not.
 */
using System.Collections.Generic;

namespace MemoryPatching
{
    /// <summary>
    /// Chaînes de CodeGeo (conversion code postal -> code géographique PMSI)
    /// </summary>
    public static partial class Patcher
    {
        #region CodeGeo

        /// <summary>
        /// Each entry goes in with Dictionary.Add, which throws ArgumentException on a key already
        /// present. So t must not already hold any of these keys, and a second call with the same
        /// dictionary fails on the first entry.
        /// </summary>
        static partial void ChargerCodeGeo(Dictionary<int, string> t)
        {
            // Alphabets du codage du code géographique (EncodeGeoCode) : une table par position,
            // l'indice calculé dans la valeur de 24 bits de la table binaire donne le caractère
            t.Add(43786, "0123456789ABCDEFGH");
            t.Add(43826, "0123456789ABCDEFGHI");
            t.Add(43868, "0123456789ABCDEFG");
            t.Add(43906, "0123456789ABCDEFGH");
            t.Add(43946, "0123456789ABCDEFGH");

            // Codes géographiques acceptés pour les patients résidant à l'étranger : 99 + code pays INSEE
            // Europe (99100 : France, lieu de résidence précis inconnu)
            t.Add(43986, "99100");
            // Membership is exact, so a gap in the numbering is a rejected code. In Europe, 99115
            // and 99124 are absent; under the rule for prefix 99 further down, they fall back to
            // 99999.
            t.Add(44000, "99101");
            t.Add(44014, "99102");
            t.Add(44028, "99103");
            t.Add(44042, "99104");
            t.Add(44056, "99105");
            t.Add(44070, "99106");
            t.Add(44084, "99107");
            t.Add(44098, "99108");
            t.Add(44112, "99109");
            t.Add(44126, "99110");
            t.Add(44140, "99111");
            t.Add(44154, "99112");
            t.Add(44168, "99113");
            t.Add(44182, "99114");
            t.Add(44196, "99116");
            t.Add(44210, "99117");
            t.Add(44224, "99118");
            t.Add(44238, "99119");
            t.Add(44252, "99120");
            t.Add(44266, "99121");
            t.Add(44280, "99122");
            t.Add(44294, "99123");
            t.Add(44308, "99125");
            t.Add(44322, "99126");
            t.Add(44336, "99127");
            t.Add(44350, "99128");
            t.Add(44364, "99129");
            t.Add(44378, "99130");
            t.Add(44392, "99131");
            t.Add(44406, "99132");
            t.Add(44420, "99133");
            t.Add(44434, "99134");
            t.Add(44448, "99135");
            t.Add(44462, "99136");
            t.Add(44476, "99137");
            t.Add(44490, "99138");
            t.Add(44504, "99139");
            t.Add(44518, "99140");
            // The Europe block jumps from 99140 to 99144, so 99141 to 99143 are not accepted as
            // foreign residences.
            t.Add(44532, "99144");
            t.Add(44546, "99145");
            t.Add(44560, "99148");
            t.Add(44574, "99151");
            t.Add(44588, "99155");
            t.Add(44602, "99156");
            t.Add(44616, "99157");
            // Asie
            t.Add(44630, "99201");
            // The Asian codes skip 99209 to 99211 and 99218, among others, so those values count
            // as an unknown country.
            t.Add(44644, "99202");
            t.Add(44658, "99203");
            t.Add(44672, "99204");
            t.Add(44686, "99205");
            t.Add(44700, "99206");
            t.Add(44714, "99207");
            t.Add(44728, "99208");
            t.Add(44742, "99212");
            t.Add(44756, "99213");
            t.Add(44770, "99214");
            t.Add(44784, "99215");
            t.Add(44798, "99216");
            t.Add(44812, "99217");
            t.Add(44826, "99219");
            t.Add(44840, "99220");
            t.Add(44854, "99222");
            t.Add(44868, "99223");
            t.Add(44882, "99224");
            t.Add(44896, "99225");
            t.Add(44910, "99226");
            t.Add(44924, "99227");
            t.Add(44938, "99229");
            t.Add(44952, "99230");
            t.Add(44966, "99231");
            t.Add(44980, "99232");
            t.Add(44994, "99234");
            t.Add(45008, "99235");
            t.Add(45022, "99236");
            t.Add(45036, "99237");
            t.Add(45050, "99238");
            t.Add(45064, "99239");
            t.Add(45078, "99240");
            t.Add(45092, "99241");
            t.Add(45106, "99242");
            t.Add(45120, "99246");
            t.Add(45134, "99247");
            t.Add(45148, "99248");
            t.Add(45162, "99249");
            t.Add(45176, "99250");
            t.Add(45190, "99251");
            t.Add(45204, "99252");
            t.Add(45218, "99253");
            t.Add(45232, "99254");
            t.Add(45246, "99255");
            t.Add(45260, "99256");
            t.Add(45274, "99257");
            t.Add(45288, "99258");
            t.Add(45302, "99259");
            t.Add(45316, "99260");
            t.Add(45330, "99261");
            t.Add(45344, "99262");
            // Afrique
            t.Add(45358, "99301");
            // The African codes jump from 99304 to 99309 and from 99352 to 99389. Anything in
            // those gaps is treated like any other country missing from the list.
            t.Add(45372, "99302");
            t.Add(45386, "99303");
            t.Add(45400, "99304");
            t.Add(45414, "99309");
            t.Add(45428, "99310");
            t.Add(45442, "99311");
            t.Add(45456, "99312");
            t.Add(45470, "99314");
            t.Add(45484, "99315");
            t.Add(45498, "99316");
            t.Add(45512, "99317");
            t.Add(45526, "99318");
            t.Add(45540, "99321");
            t.Add(45554, "99322");
            t.Add(45568, "99323");
            t.Add(45582, "99324");
            t.Add(45596, "99326");
            t.Add(45610, "99327");
            t.Add(45624, "99328");
            t.Add(45638, "99329");
            t.Add(45652, "99330");
            t.Add(45666, "99331");
            t.Add(45680, "99332");
            t.Add(45694, "99333");
            t.Add(45708, "99334");
            t.Add(45722, "99335");
            t.Add(45736, "99336");
            t.Add(45750, "99337");
            t.Add(45764, "99338");
            t.Add(45778, "99339");
            t.Add(45792, "99340");
            t.Add(45806, "99341");
            t.Add(45820, "99342");
            t.Add(45834, "99343");
            t.Add(45848, "99344");
            t.Add(45862, "99345");
            t.Add(45876, "99346");
            t.Add(45890, "99347");
            t.Add(45904, "99348");
            t.Add(45918, "99349");
            t.Add(45932, "99350");
            t.Add(45946, "99351");
            t.Add(45960, "99352");
            t.Add(45974, "99389");
            t.Add(45988, "99390");
            t.Add(46002, "99391");
            t.Add(46016, "99392");
            t.Add(46030, "99393");
            t.Add(46044, "99394");
            t.Add(46058, "99395");
            t.Add(46072, "99396");
            t.Add(46086, "99397");
            t.Add(46100, "99398");
            t.Add(46114, "99399");
            // Amérique
            t.Add(46128, "99401");
            // The American block has 99401 but not 99402 or 99403, so its continuous run starts at
            // 99404.
            t.Add(46142, "99404");
            t.Add(46156, "99405");
            t.Add(46170, "99406");
            t.Add(46184, "99407");
            t.Add(46198, "99408");
            t.Add(46212, "99409");
            t.Add(46226, "99410");
            t.Add(46240, "99411");
            t.Add(46254, "99412");
            t.Add(46268, "99413");
            t.Add(46282, "99414");
            t.Add(46296, "99415");
            t.Add(46310, "99416");
            t.Add(46324, "99417");
            t.Add(46338, "99418");
            t.Add(46352, "99419");
            t.Add(46366, "99420");
            t.Add(46380, "99421");
            t.Add(46394, "99422");
            t.Add(46408, "99423");
            t.Add(46422, "99424");
            t.Add(46436, "99425");
            t.Add(46450, "99426");
            t.Add(46464, "99427");
            t.Add(46478, "99428");
            t.Add(46492, "99429");
            t.Add(46506, "99430");
            t.Add(46520, "99431");
            t.Add(46534, "99432");
            t.Add(46548, "99433");
            t.Add(46562, "99434");
            t.Add(46576, "99435");
            t.Add(46590, "99436");
            t.Add(46604, "99437");
            t.Add(46618, "99438");
            t.Add(46632, "99439");
            t.Add(46646, "99440");
            t.Add(46660, "99441");
            t.Add(46674, "99442");
            // Océanie
            t.Add(46688, "99501");
            // The Oceania list has no 99504, and 99999 after it is the only accepted code outside
            // the five continent blocks.
            t.Add(46702, "99502");
            t.Add(46716, "99503");
            t.Add(46730, "99505");
            t.Add(46744, "99506");
            t.Add(46758, "99507");
            t.Add(46772, "99508");
            t.Add(46786, "99509");
            t.Add(46800, "99510");
            t.Add(46814, "99511");
            t.Add(46828, "99512");
            t.Add(46842, "99513");
            t.Add(46856, "99514");
            t.Add(46870, "99515");
            t.Add(46884, "99516");
            t.Add(46898, "99517");
            // Pays inconnu
            t.Add(46912, "99999");

            // Contrôle du format du code postal : 5 chiffres, ou 2A/2B suivi de 3 chiffres (Corse)
            t.Add(46926, @"^(?:2[AB]|\d{2})\d{3}$");
            // Code postal mal formé : lieu de résidence inconnu
            t.Add(46974, "99999");
            // Département inexistant (00)
            t.Add(46988, "00");
            // 00123 matches the format pattern (two digits, then three), yet department 00 does
            // not exist. The format check alone would let it through, so this pair gives it 99999.
            t.Add(46996, "99999");
            // Département inexistant (96)
            t.Add(47010, "96");
            // 96010 also passes the pattern, so prefix 96 needs its own replacement, the same
            // 99999 used for a malformed code.
            t.Add(47018, "99999");
            // Résidence à l'étranger (99) : pays absent de la liste -> pays inconnu
            t.Add(47032, "99");
            // 99115 passes the pattern and starts with 99 but is not in the continent lists, so it
            // ends up as 99999, the same value as a listed 99999.
            t.Add(47040, "99999");

            // Rang de l'index de la table binaire : les préfixes 97x et 98x (DOM, COM, Monaco)
            // sont décalés de 20, la Corse prend leur place (2A -> 97x, 2B -> 98x)
            t.Add(47054, "97");
            // 97 appears twice. In the pairs that follow, 2A goes with 97 and 2B with 98, so a
            // Corsican code such as 2B123 takes the rank that 98123 would have had before the
            // shift of 20.
            t.Add(47062, "2A");
            t.Add(47070, "97");
            t.Add(47078, "2B");
            t.Add(47086, "98");

            // Code postal absent de la table : département suivi de 999 (commune inconnue)
            t.Add(47094, "999");
            // Aucun code postal pour ce préfixe : département suivi de 999
            t.Add(47104, "999");
        }

        #endregion
    }
}
