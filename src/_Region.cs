/*
 * Holds one shared table of two-letter region codes, with one public string field per region, read
 * as _Region.code.<name>; for example, _Region.code.japan yields "JP". The fields run roughly
 * alphabetically by region name, not by code. Nothing maps a code back to a name, so a lookup only
 * goes from a field name known at compile time to its code. The values are ordinary mutable fields
 * on one static object, so a write anywhere is seen by every later reader.
 */
using UnityEngine;

/// <summary>
/// The class derives from MonoBehaviour but has no instance members or Unity callbacks. The table
/// is used through the static field, with no component attached to any GameObject.
/// </summary>
public class _Region : MonoBehaviour
{
    /// <summary>
    /// A static initializer creates this before the first access to _Region's statics, so it needs
    /// no scene setup. The field is not readonly, so assigning a new Code to it would also restore
    /// every field to the values listed below.
    /// </summary>
    public static Code code = new Code();

    /// <summary>
    /// Each new Code starts with the values listed here, and changing a field on one instance
    /// leaves any other instance untouched.
    /// </summary>
    public class Code
    {
        /// <summary>
        /// Every value is two uppercase letters. C# string equality is case-sensitive by default,
        /// so code comparing region strings from other sources against these should normalise case
        /// first.
        /// </summary>
        public string afghanistan = "AF";
        public string aland_Islands = "AX";
        public string albania = "AL";
        public string algeria = "DZ";
        public string american_Samoa = "AS";
        public string andorra = "AD";
        public string angola = "AO";
        public string anguilla = "AI";
        public string antarctica = "AQ";
        public string antigua_And_Barbuda = "AG";
        public string argentina = "AR";
        public string armenia = "AM";
        public string aruba = "AW";
        /// <summary>
        /// Some entries, such as this "AC", canary_Islands "IC" and ceuta_And_Melilla "EA", are
        /// reserved ISO 3166-1 codes rather than regular country assignments. A check against the
        /// standard's assigned list alone would reject them.
        /// </summary>
        public string ascension_Island = "AC";
        public string australia = "AU";
        public string austria = "AT";
        public string azerbaijan = "AZ";
        public string bahamas = "BS";
        public string bahrain = "BH";
        public string bangladesh = "BD";
        public string barbados = "BB";
        public string belarus = "BY";
        public string belgium = "BE";
        public string belize = "BZ";
        public string benin = "BJ";
        public string bermuda = "BM";
        public string bhutan = "BT";
        public string bolivia = "BO";
        public string bosnia_And_Herzegovina = "BA";
        public string botswana = "BW";
        public string bouvet_Island = "BV";
        public string brazil = "BR";
        /// <summary>
        /// The code letters need not follow the name's initials, as "IO" here shows. Always read a
        /// value from its field and never build it from the name.
        /// </summary>
        public string british_Indian_Ocean_Territory = "IO";
        public string british_Virgin_Islands = "VG";
        public string brunei = "BN";
        public string bulgaria = "BG";
        public string burkina_Faso = "BF";
        public string burundi = "BI";
        public string cambodia = "KH";
        public string cameroon = "CM";
        public string canada = "CA";
        public string canary_Islands = "IC";
        public string cape_Verde = "CV";
        public string caribbean_Netherlands = "BQ";
        public string cayman_Islands = "KY";
        public string central_African_Republic = "CF";
        public string ceuta_And_Melilla = "EA";
        public string chad = "TD";
        public string chile = "CL";
        public string china = "CN";
        public string christmas_Island = "CX";
        public string clipperton_Island = "CP";
        public string cocos_Keeling_Islands = "CC";
        public string colombia = "CO";
        public string comoros = "KM";
        public string congo_Brazzaville = "CG";
        public string congo_Kinshasa = "CD";
        public string cook_Islands = "CK";
        public string costa_Rica = "CR";
        public string cote_d_lvoire = "CI";
        public string croatia = "HR";
        public string cuba = "CU";
        public string curacao = "CW";
        public string cyprus = "CY";
        public string czechia = "CZ";
        public string denmark = "DK";
        public string diego_Garcia = "DG";
        public string djibouti = "DJ";
        public string dominica = "DM";
        public string dominican_Republic = "DO";
        public string ecuador = "EC";
        public string egypt = "EG";
        public string el_Salvador = "SV";
        public string equatorial_Guinea = "GQ";
        public string eritrea = "ER";
        public string estonia = "EE";
        public string ethiopia = "ET";
        public string falkland_Islands = "FK";
        public string faroe_Islands = "FO";
        public string fiji = "FJ";
        public string finland = "FI";
        public string france = "FR";
        public string french_Guiana = "GF";
        public string french_Polynesia = "PF";
        public string french_Southern_Territories = "TF";
        public string gabon = "GA";
        public string gambia = "GM";
        public string georgia = "GE";
        /// <summary>
        /// germany is "DE", and switzerland "CH" and spain "ES" further down follow the same
        /// pattern, because these codes come from the region's own-language name. As a result, the
        /// order of the fields and the order of the codes differ.
        /// </summary>
        public string germany = "DE";
        public string ghana = "GH";
        public string gibraltar = "GI";
        public string greece = "GR";
        public string greenland = "GL";
        public string grenada = "GD";
        public string guadeloupe = "GP";
        public string guam = "GU";
        public string guatemala = "GT";
        public string guernsey = "GG";
        public string guinea = "GN";
        public string guinea_Bissau = "GW";
        public string guyana = "GY";
        public string haiti = "HT";
        public string heard_And_McDonald_Islands = "HM";
        public string honduras = "HN";
        public string hong_Kong_China = "HK";
        public string hungary = "HU";
        public string iceland = "IS";
        public string india = "IN";
        public string indonesia = "ID";
        public string iran = "IR";
        public string iraq = "IQ";
        public string ireland = "IE";
        public string isle_Of_Man = "IM";
        public string israel = "IL";
        public string italy = "IT";
        public string jamaica = "JM";
        public string japan = "JP";
        public string jersey = "JE";
        public string jordan = "JO";
        public string kazakhstan = "KZ";
        public string kenya = "KE";
        public string kiribati = "KI";
        /// <summary>
        /// "XK" sits in the user-assigned range of ISO 3166-1 rather than being an official
        /// assignment. Outside services or libraries may not recognise it.
        /// </summary>
        public string kosovo = "XK";
        public string kuwait = "KW";
        public string kyrgyzstan = "KG";
        public string laos = "LA";
        public string latvia = "LV";
        public string lebanon = "LB";
        public string lesotho = "LS";
        public string liberia = "LR";
        public string libya = "LY";
        public string liechtenstein = "LI";
        public string lithuania = "LT";
        public string luxembourg = "LU";
        public string macau_China = "MO";
        public string macedonia = "MK";
        public string madagascar = "MG";
        public string malawi = "MW";
        public string malaysia = "MY";
        public string maldives = "MV";
        public string mali = "ML";
        public string malta = "MT";
        public string marshall_Islands = "MH";
        public string martinique = "MQ";
        public string mauritania = "MR";
        public string mauritius = "MU";
        public string mayotte = "YT";
        public string mexico = "MX";
        public string micronesia = "FM";
        public string moldova = "MD";
        public string monaco = "MC";
        public string mongolia = "MN";
        public string montenegro = "ME";
        public string montserrat = "MS";
        public string morocco = "MA";
        public string mozambique = "MZ";
        /// <summary>
        /// Identifiers keep the spelling used here, including underscores and combined names such
        /// as this one. Renaming a field breaks every caller, because callers reach each code by
        /// its member name.
        /// </summary>
        public string myanmar_Burma = "MM";
        public string namibia = "NA";
        public string nauru = "NR";
        public string nepal = "NP";
        public string netherlands = "NL";
        public string new_Caledonia = "NC";
        public string new_Zealand = "NZ";
        public string nicaragua = "NI";
        public string niger = "NE";
        public string nigeria = "NG";
        public string niue = "NU";
        public string norfolk_Island = "NF";
        public string northern_Mariana_Islands = "MP";
        public string norway = "NO";
        public string oman = "OM";
        public string pakistan = "PK";
        public string palau = "PW";
        public string palestinian_Territories = "PS";
        public string panama = "PA";
        public string papua_New_Guinea = "PG";
        public string paraguay = "PY";
        public string peru = "PE";
        public string philippines = "PH";
        public string pitcairn_Islands = "PN";
        public string poland = "PL";
        public string portugal = "PT";
        public string puerto_Rico = "PR";
        public string qatar = "QA";
        public string reunion = "RE";
        public string romania = "RO";
        public string russia = "RU";
        public string rwanda = "RW";
        public string samoa = "WS";
        public string san_Marino = "SM";
        public string sao_Tome_And_Principe = "ST";
        public string saudi_Arabia = "SA";
        public string senegal = "SN";
        public string serbia = "RS";
        public string seychelles = "SC";
        public string sierra_Leone = "SL";
        public string singapore = "SG";
        public string sint_Maarten = "SX";
        public string slovakia = "SK";
        public string slovenia = "SI";
        /// <summary>
        /// Some names are shortened, as here, so callers must use the exact identifier. Other code
        /// compares the code "GS", not the name.
        /// </summary>
        public string so_Georgia_And_So_Sandwich_Isl = "GS";
        public string solomon_Islands = "SB";
        public string somalia = "SO";
        public string south_Africa = "ZA";
        public string south_Korea = "KR";
        public string south_Sudan = "SS";
        public string spain = "ES";
        public string sri_Lanka = "LK";
        public string st_Barthelemy = "BL";
        public string st_Helena = "SH";
        public string st_Kitts_And_Nevis = "KN";
        public string st_Lucia = "LC";
        public string st_Martin = "MF";
        public string st_Pierre_And_Miquelon = "PM";
        public string st_Vincent_And_Grenadines = "VC";
        public string suriname = "SR";
        public string svalbard_And_Jan_Mayen = "SJ";
        public string swaziland = "SZ";
        public string sweden = "SE";
        public string switzerland = "CH";
        public string taiwan = "TW";
        public string tajikistan = "TJ";
        public string tanzania = "TZ";
        public string thailand = "TH";
        public string timor_Leste = "TL";
        public string togo = "TG";
        public string tokelau = "TK";
        public string tonga = "TO";
        public string trinidad_And_Tobago = "TT";
        public string tristan_da_Cunha = "TA";
        public string tunisia = "TN";
        public string turkey = "TR";
        public string turkmenistan = "TM";
        public string turks_And_Caicos_Islands = "TC";
        public string tuvalu = "TV";
        /// <summary>
        /// These two "us" entries sit before uganda, so the order is not strictly alphabetical by
        /// identifier. Position in the list carries no meaning.
        /// </summary>
        public string us_Outlying_Islands = "UM";
        public string us_Virgin_Islands = "VI";
        public string uganda = "UG";
        public string ukraine = "UA";
        public string united_Arab_Emirates = "AE";
        /// <summary>
        /// The value is "GB", not "UK", so a "UK" string from elsewhere will not match it.
        /// </summary>
        public string united_Kingdom = "GB";
        public string united_States = "US";
        public string uruguay = "UY";
        public string uzbekistan = "UZ";
        public string vanuatu = "VU";
        public string vatican_City = "VA";
        public string venezuela = "VE";
        public string vietnam = "VN";
        public string wallis_And_Futuna = "WF";
        public string western_Sahara = "EH";
        public string yemen = "YE";
        public string zambia = "ZM";
        /// <summary>
        /// This class keeps no count or collection of these fields, so adding a region only means
        /// adding another field like this one.
        /// </summary>
        public string zimbabwe = "ZW";
    }
}
