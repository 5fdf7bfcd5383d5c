/*
 * Maps countries and territories to named constants. Each name is a two-letter code and each
 * stored value is an ISO 3166-1 numeric code, held in a 16-bit signed integer. Every member
 * carries two attributes used by different consumers. EnumMember makes it eligible for
 * DataContractSerializer, which writes the member name, such as "GB", rather than the number.
 * Description supplies an English display name that is read through reflection. Every value is
 * assigned explicitly, so renaming a member changes serialized text and renumbering one changes
 * what is stored or compared numerically.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Globalization
{
    /// <summary>
    /// This represent the 3166-1 Code for all countries https://www.iso.org/iso-3166-country-codes.html for ease of use. 
    /// </summary>
    [DataContract(Namespace = "http://schemas.example/ns/Infrastructure/Globalization")]
    public enum Country : short
    {
        /// <summary>
        /// Members are listed in order of their English description, starting partway through the
        /// alphabet and wrapping round from Zimbabwe to Afghanistan. Every constant has an explicit
        /// value, so moving a block changes no value. Enum.GetValues and Enum.GetNames return
        /// members sorted by value, not in this order, so a list built from them starts with AF (4)
        /// rather than IO (86).
        /// </summary>
        [EnumMember, Description("British Indian Ocean Territory")]
        IO = 86,
        /// <summary>
        /// The display name is read by reflection, for example
        /// typeof(Country).GetField(value.ToString()).GetCustomAttribute&lt;DescriptionAttribute&gt;().
        /// For a value such as (Country)0 that matches no member, ToString yields "0" and GetField
        /// finds no field, so the lookup has no attribute to return.
        /// </summary>
        [EnumMember, Description("Macao")]
        MO = 446,
        /// <summary>
        /// MP (580), UM (581) and FM (583) are neighbours by value but far apart in this list, so
        /// sorting by value and sorting by display name give different orders.
        /// </summary>
        [EnumMember, Description("Northern Mariana Islands")]
        MP = 580,
        [EnumMember, Description("Puerto Rico")]
        PR = 630,
        /// <summary>
        /// Descriptions can contain commas, as here, so joining display names into comma-separated
        /// text would need quoting to keep the names apart.
        /// </summary>
        [EnumMember, Description("Palestine, State of")]
        PS = 275,
        [EnumMember, Description("Pitcairn")]
        PN = 612,
        [EnumMember, Description("Poland")]
        PL = 616,
        [EnumMember, Description("Portugal")]
        PT = 620,
        [EnumMember, Description("Qatar")]
        QA = 634,
        /// <summary>
        /// The description holds a non-ASCII letter, so the source encoding must preserve it.
        /// Matching user input such as "Reunion" against this text needs an accent-insensitive
        /// comparison.
        /// </summary>
        [EnumMember, Description("Réunion")]
        RE = 638,
        [EnumMember, Description("Romania")]
        RO = 642,
        [EnumMember, Description("Russian Federation")]
        RU = 643,
        [EnumMember, Description("Rwanda")]
        RW = 646,
        [EnumMember, Description("Saudi Arabia")]
        SA = 682,
        /// <summary>
        /// BL is placed among the S entries because ordering follows the description "Saint
        /// Barthélemy", not the two-letter code. The same holds for KN, LC, MF, PM and VC below.
        /// </summary>
        [EnumMember, Description("Saint Barthélemy")]
        BL = 652,
        [EnumMember, Description("Saint Helena, Ascension and Tristan da Cunha")]
        SH = 654,
        [EnumMember, Description("Saint Kitts and Nevis")]
        KN = 659,
        [EnumMember, Description("Saint Lucia")]
        LC = 662,
        [EnumMember, Description("Saint Martin (French part)")]
        MF = 663,
        [EnumMember, Description("Saint Pierre and Miquelon")]
        PM = 666,
        [EnumMember, Description("Saint Vincent and the Grenadines")]
        VC = 670,
        /// <summary>
        /// WS (882) shows that the code letters need not match the English name. Enum.Parse accepts
        /// "WS" or the number as text, never "Samoa", so parsing display names has to go through
        /// the Description values instead.
        /// </summary>
        [EnumMember, Description("Samoa")]
        WS = 882,
        [EnumMember, Description("San Marino")]
        SM = 674,
        [EnumMember, Description("Sao Tome and Principe")]
        ST = 678,
        [EnumMember, Description("Seychelles")]
        SC = 690,
        [EnumMember, Description("Senegal")]
        SN = 686,
        [EnumMember, Description("Serbia")]
        RS = 688,
        [EnumMember, Description("Sierra Leone")]
        SL = 694,
        [EnumMember, Description("Singapore")]
        SG = 702,
        [EnumMember, Description("Sint Maarten (Dutch part)")]
        SX = 534,
        [EnumMember, Description("Slovakia")]
        SK = 703,
        [EnumMember, Description("Slovenia")]
        SI = 705,
        /// <summary>
        /// SB stores 90, while the standard writes numeric codes with three digits. Producing "090"
        /// needs formatting such as ((short)Country.SB).ToString("D3"); plain ToString on the enum
        /// gives "SB".
        /// </summary>
        [EnumMember, Description("Solomon Islands")]
        SB = 90,
        [EnumMember, Description("Somalia")]
        SO = 706,
        [EnumMember, Description("South Africa")]
        ZA = 710,
        [EnumMember, Description("South Georgia and the South Sandwich Islands")]
        GS = 239,
        [EnumMember, Description("South Sudan")]
        SS = 728,
        [EnumMember, Description("Spain")]
        ES = 724,
        /// <summary>
        /// LK (144) is filed under S by its description "Sri Lanka", one of several entries whose
        /// code letter differs from the initial of its name.
        /// </summary>
        [EnumMember, Description("Sri Lanka")]
        LK = 144,
        [EnumMember, Description("Sudan")]
        SD = 729,
        [EnumMember, Description("Suriname")]
        SR = 740,
        [EnumMember, Description("Svalbard and Jan Mayen")]
        SJ = 744,
        [EnumMember, Description("Sweden")]
        SE = 752,
        [EnumMember, Description("Switzerland")]
        CH = 756,
        [EnumMember, Description("Syrian Arab Republic")]
        SY = 760,
        [EnumMember, Description("Taiwan, Province of China")]
        TW = 158,
        [EnumMember, Description("Tajikistan")]
        TJ = 762,
        [EnumMember, Description("Tanzania, United Republic of")]
        TZ = 834,
        [EnumMember, Description("Thailand")]
        TH = 764,
        [EnumMember, Description("Timor-Leste")]
        TL = 626,
        [EnumMember, Description("Togo")]
        TG = 768,
        [EnumMember, Description("Tokelau")]
        TK = 772,
        [EnumMember, Description("Tonga")]
        TO = 776,
        [EnumMember, Description("Trinidad and Tobago")]
        TT = 780,
        [EnumMember, Description("Tunisia")]
        TN = 788,
        [EnumMember, Description("Turkey")]
        TR = 792,
        [EnumMember, Description("Turkmenistan")]
        TM = 795,
        [EnumMember, Description("Turks and Caicos Islands")]
        TC = 796,
        [EnumMember, Description("Tuvalu")]
        TV = 798,
        [EnumMember, Description("Uganda")]
        UG = 800,
        [EnumMember, Description("Ukraine")]
        UA = 804,
        [EnumMember, Description("United Arab Emirates")]
        AE = 784,
        /// <summary>
        /// DataContractSerializer writes "GB" for this member. Reading text that is not the name of
        /// a member marked EnumMember, such as "UK", fails to deserialize.
        /// </summary>
        [EnumMember, Description("United Kingdom of Great Britain and Northern Ireland")]
        GB = 826,
        [EnumMember, Description("United States of America")]
        US = 840,
        [EnumMember, Description("United States Minor Outlying Islands")]
        UM = 581,
        [EnumMember, Description("Uruguay")]
        UY = 858,
        [EnumMember, Description("Uzbekistan")]
        UZ = 860,
        [EnumMember, Description("Vanuatu")]
        VU = 548,
        [EnumMember, Description("Venezuela (Bolivarian Republic of)")]
        VE = 862,
        [EnumMember, Description("Viet Nam")]
        VN = 704,
        [EnumMember, Description("Virgin Islands (British)")]
        VG = 92,
        [EnumMember, Description("Virgin Islands (U.S.)")]
        VI = 850,
        [EnumMember, Description("Wallis and Futuna")]
        WF = 876,
        [EnumMember, Description("Western Sahara")]
        EH = 732,
        [EnumMember, Description("Yemen")]
        YE = 887,
        /// <summary>
        /// ZM (894) is the largest value here and AF (4) the smallest, well inside the range of
        /// short. Casting to or from short therefore loses nothing, and any added value must stay
        /// at or below 32767.
        /// </summary>
        [EnumMember, Description("Zambia")]
        ZM = 894,
        [EnumMember, Description("Zimbabwe")]
        ZW = 716,
        /// <summary>
        /// The list wraps back to the start of the alphabet here. Afghanistan is placed after
        /// Zimbabwe, but it still sorts first by value.
        /// </summary>
        [EnumMember, Description("Afghanistan")]
        AF = 4,
        /// <summary>
        /// This description begins with a non-ASCII letter. An ordinal sort of display names places
        /// it after every ASCII name, while a culture-aware sort may place it elsewhere.
        /// </summary>
        [EnumMember, Description("Åland Islands")]
        AX = 248,
        [EnumMember, Description("Albania")]
        AL = 8,
        [EnumMember, Description("Algeria")]
        DZ = 12,
        [EnumMember, Description("American Samoa")]
        AS = 16,
        [EnumMember, Description("Andorra")]
        AD = 20,
        [EnumMember, Description("Angola")]
        AO = 24,
        [EnumMember, Description("Anguilla")]
        AI = 660,
        /// <summary>
        /// No member has the value 0, so default(Country) and an uninitialized Country field match
        /// no member. A DataContract enum value without EnumMember cannot be serialized, so such a
        /// field fails when written by DataContractSerializer.
        /// </summary>
        [EnumMember, Description("Antarctica")]
        AQ = 10,
        [EnumMember, Description("Antigua and Barbuda")]
        AG = 28,
        [EnumMember, Description("Argentina")]
        AR = 32,
        [EnumMember, Description("Armenia")]
        AM = 51,
        [EnumMember, Description("Aruba")]
        AW = 533,
        [EnumMember, Description("Australia")]
        AU = 36,
        [EnumMember, Description("Austria")]
        AT = 40,
        [EnumMember, Description("Azerbaijan")]
        AZ = 31,
        [EnumMember, Description("Bahamas")]
        BS = 44,
        [EnumMember, Description("Bahrain")]
        BH = 48,
        [EnumMember, Description("Bangladesh")]
        BD = 50,
        [EnumMember, Description("Barbados")]
        BB = 52,
        [EnumMember, Description("Belarus")]
        BY = 112,
        [EnumMember, Description("Belgium")]
        BE = 56,
        [EnumMember, Description("Belize")]
        BZ = 84,
        [EnumMember, Description("Benin")]
        BJ = 204,
        [EnumMember, Description("Bermuda")]
        BM = 60,
        [EnumMember, Description("Bhutan")]
        BT = 64,
        [EnumMember, Description("Bolivia (Plurinational State of)")]
        BO = 68,
        [EnumMember, Description("Bonaire, Sint Eustatius and Saba")]
        BQ = 535,
        [EnumMember, Description("Bosnia and Herzegovina")]
        BA = 70,
        [EnumMember, Description("Botswana")]
        BW = 72,
        [EnumMember, Description("Bouvet Island")]
        BV = 74,
        [EnumMember, Description("Brazil")]
        BR = 76,
        [EnumMember, Description("Brunei Darussalam")]
        BN = 96,
        [EnumMember, Description("Bulgaria")]
        BG = 100,
        [EnumMember, Description("Burkina Faso")]
        BF = 854,
        [EnumMember, Description("Burundi")]
        BI = 108,
        [EnumMember, Description("Cabo Verde")]
        CV = 132,
        [EnumMember, Description("Cambodia")]
        KH = 116,
        [EnumMember, Description("Cameroon")]
        CM = 120,
        [EnumMember, Description("Canada")]
        CA = 124,
        [EnumMember, Description("Cayman Islands")]
        KY = 136,
        [EnumMember, Description("Central African Republic")]
        CF = 140,
        [EnumMember, Description("Chad")]
        TD = 148,
        [EnumMember, Description("Chile")]
        CL = 152,
        [EnumMember, Description("China")]
        CN = 156,
        [EnumMember, Description("Christmas Island")]
        CX = 162,
        [EnumMember, Description("Cocos (Keeling) Islands")]
        CC = 166,
        [EnumMember, Description("Colombia")]
        CO = 170,
        [EnumMember, Description("Comoros")]
        KM = 174,
        [EnumMember, Description("Congo")]
        CG = 178,
        [EnumMember, Description("Congo, Democratic Republic of the")]
        CD = 180,
        [EnumMember, Description("Cook Islands")]
        CK = 184,
        [EnumMember, Description("Costa Rica")]
        CR = 188,
        /// <summary>
        /// CI (384) sits under C because its description begins with "Côte"; the apostrophe in the
        /// text must be escaped if it is embedded in quoted strings elsewhere.
        /// </summary>
        [EnumMember, Description("Côte d'Ivoire")]
        CI = 384,
        [EnumMember, Description("Croatia")]
        HR = 191,
        [EnumMember, Description("Cuba")]
        CU = 192,
        [EnumMember, Description("Curaçao")]
        CW = 531,
        [EnumMember, Description("Cyprus")]
        CY = 196,
        [EnumMember, Description("Czechia")]
        CZ = 203,
        [EnumMember, Description("Denmark")]
        DK = 208,
        [EnumMember, Description("Djibouti")]
        DJ = 262,
        [EnumMember, Description("Dominica")]
        DM = 212,
        [EnumMember, Description("Dominican Republic")]
        DO = 214,
        [EnumMember, Description("Ecuador")]
        EC = 218,
        [EnumMember, Description("Egypt")]
        EG = 818,
        [EnumMember, Description("El Salvador")]
        SV = 222,
        [EnumMember, Description("Equatorial Guinea")]
        GQ = 226,
        [EnumMember, Description("Eritrea")]
        ER = 232,
        [EnumMember, Description("Estonia")]
        EE = 233,
        [EnumMember, Description("Eswatini")]
        SZ = 748,
        [EnumMember, Description("Ethiopia")]
        ET = 231,
        [EnumMember, Description("Falkland Islands (Malvinas)")]
        FK = 238,
        [EnumMember, Description("Faroe Islands")]
        FO = 234,
        [EnumMember, Description("Fiji")]
        FJ = 242,
        [EnumMember, Description("Finland")]
        FI = 246,
        [EnumMember, Description("France")]
        FR = 250,
        [EnumMember, Description("French Guiana")]
        GF = 254,
        [EnumMember, Description("French Polynesia")]
        PF = 258,
        [EnumMember, Description("French Southern Territories")]
        TF = 260,
        [EnumMember, Description("Gabon")]
        GA = 266,
        [EnumMember, Description("Gambia")]
        GM = 270,
        [EnumMember, Description("Georgia")]
        GE = 268,
        [EnumMember, Description("Germany")]
        DE = 276,
        [EnumMember, Description("Ghana")]
        GH = 288,
        [EnumMember, Description("Gibraltar")]
        GI = 292,
        [EnumMember, Description("Greece")]
        GR = 300,
        [EnumMember, Description("Greenland")]
        GL = 304,
        [EnumMember, Description("Grenada")]
        GD = 308,
        [EnumMember, Description("Guadeloupe")]
        GP = 312,
        [EnumMember, Description("Guam")]
        GU = 316,
        [EnumMember, Description("Guatemala")]
        GT = 320,
        /// <summary>
        /// GG (831), IM (833) and JE (832) sit in the 830s, apart from their alphabetical
        /// neighbours, so no range of values corresponds to a range of names.
        /// </summary>
        [EnumMember, Description("Guernsey")]
        GG = 831,
        [EnumMember, Description("Guinea")]
        GN = 324,
        [EnumMember, Description("Guinea-Bissau")]
        GW = 624,
        [EnumMember, Description("Guyana")]
        GY = 328,
        [EnumMember, Description("Haiti")]
        HT = 332,
        [EnumMember, Description("Heard Island and McDonald Islands")]
        HM = 334,
        [EnumMember, Description("Holy See")]
        VA = 336,
        [EnumMember, Description("Honduras")]
        HN = 340,
        [EnumMember, Description("Hong Kong")]
        HK = 344,
        [EnumMember, Description("Hungary")]
        HU = 348,
        [EnumMember, Description("Iceland")]
        IS = 352,
        [EnumMember, Description("India")]
        IN = 356,
        [EnumMember, Description("Indonesia")]
        ID = 360,
        [EnumMember, Description("Iran (Islamic Republic of)")]
        IR = 364,
        [EnumMember, Description("Iraq")]
        IQ = 368,
        [EnumMember, Description("Ireland")]
        IE = 372,
        [EnumMember, Description("Isle of Man")]
        IM = 833,
        [EnumMember, Description("Israel")]
        IL = 376,
        [EnumMember, Description("Italy")]
        IT = 380,
        [EnumMember, Description("Jamaica")]
        JM = 388,
        [EnumMember, Description("Japan")]
        JP = 392,
        [EnumMember, Description("Jersey")]
        JE = 832,
        [EnumMember, Description("Jordan")]
        JO = 400,
        [EnumMember, Description("Kazakhstan")]
        KZ = 398,
        [EnumMember, Description("Kenya")]
        KE = 404,
        /// <summary>
        /// Casting any short to Country succeeds even when no member has that value. Numeric codes
        /// taken from input therefore need a check such as Enum.IsDefined(typeof(Country), value)
        /// before they are treated as a known country.
        /// </summary>
        [EnumMember, Description("Kiribati")]
        KI = 296,
        [EnumMember, Description("Korea (Democratic People's Republic of)")]
        KP = 408,
        [EnumMember, Description("Korea, Republic of")]
        KR = 410,
        [EnumMember, Description("Kuwait")]
        KW = 414,
        [EnumMember, Description("Kyrgyzstan")]
        KG = 417,
        [EnumMember, Description("Lao People's Democratic Republic")]
        LA = 418,
        [EnumMember, Description("Latvia")]
        LV = 428,
        [EnumMember, Description("Lebanon")]
        LB = 422,
        [EnumMember, Description("Lesotho")]
        LS = 426,
        [EnumMember, Description("Liberia")]
        LR = 430,
        [EnumMember, Description("Libya")]
        LY = 434,
        [EnumMember, Description("Liechtenstein")]
        LI = 438,
        [EnumMember, Description("Lithuania")]
        LT = 440,
        [EnumMember, Description("Luxembourg")]
        LU = 442,
        [EnumMember, Description("Madagascar")]
        MG = 450,
        [EnumMember, Description("Malawi")]
        MW = 454,
        [EnumMember, Description("Malaysia")]
        MY = 458,
        [EnumMember, Description("Maldives")]
        MV = 462,
        [EnumMember, Description("Mali")]
        ML = 466,
        [EnumMember, Description("Malta")]
        MT = 470,
        [EnumMember, Description("Marshall Islands")]
        MH = 584,
        [EnumMember, Description("Martinique")]
        MQ = 474,
        [EnumMember, Description("Mauritania")]
        MR = 478,
        [EnumMember, Description("Mauritius")]
        MU = 480,
        /// <summary>
        /// YT (175) is filed under M by its description "Mayotte", although its code begins with Y.
        /// </summary>
        [EnumMember, Description("Mayotte")]
        YT = 175,
        [EnumMember, Description("Mexico")]
        MX = 484,
        [EnumMember, Description("Micronesia (Federated States of)")]
        FM = 583,
        [EnumMember, Description("Moldova, Republic of")]
        MD = 498,
        [EnumMember, Description("Monaco")]
        MC = 492,
        [EnumMember, Description("Mongolia")]
        MN = 496,
        [EnumMember, Description("Montenegro")]
        ME = 499,
        [EnumMember, Description("Montserrat")]
        MS = 500,
        [EnumMember, Description("Morocco")]
        MA = 504,
        [EnumMember, Description("Mozambique")]
        MZ = 508,
        [EnumMember, Description("Myanmar")]
        MM = 104,
        [EnumMember, Description("Namibia")]
        NA = 516,
        [EnumMember, Description("Nauru")]
        NR = 520,
        [EnumMember, Description("Nepal")]
        NP = 524,
        [EnumMember, Description("Netherlands")]
        NL = 528,
        [EnumMember, Description("New Caledonia")]
        NC = 540,
        [EnumMember, Description("New Zealand")]
        NZ = 554,
        [EnumMember, Description("Nicaragua")]
        NI = 558,
        [EnumMember, Description("Niger")]
        NE = 562,
        [EnumMember, Description("Nigeria")]
        NG = 566,
        [EnumMember, Description("Niue")]
        NU = 570,
        [EnumMember, Description("Norfolk Island")]
        NF = 574,
        /// <summary>
        /// MK (807) is filed under N by its description "North Macedonia". Its value lies in the
        /// 800s, far from the other N entries in the 500s.
        /// </summary>
        [EnumMember, Description("North Macedonia")]
        MK = 807,
        [EnumMember, Description("Norway")]
        NO = 578,
        [EnumMember, Description("Oman")]
        OM = 512,
        [EnumMember, Description("Pakistan")]
        PK = 586,
        [EnumMember, Description("Palau")]
        PW = 585,
        [EnumMember, Description("Panama")]
        PA = 591,
        [EnumMember, Description("Papua New Guinea")]
        PG = 598,
        [EnumMember, Description("Paraguay")]
        PY = 600,
        [EnumMember, Description("Peru")]
        PE = 604,
        /// <summary>
        /// The last member ends with a comma, which C# allows, so a new member can be appended
        /// here. It needs its own EnumMember attribute to be serializable. A value shared with
        /// another member would map both names to one number, so ToString and serialization could
        /// print either name.
        /// </summary>
        [EnumMember, Description("Philippines")]
        PH = 608,
    }
}
