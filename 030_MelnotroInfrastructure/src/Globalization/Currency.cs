/*
 * Enumerates currencies with ISO 4217 numeric codes as values and alphabetic codes as member
 * names, stored as a 16-bit integer, with None as zero for the unset default. Each member has an
 * EnumMember mark, so DataContractSerializer writes it by name. Each also has a Description
 * attribute holding a readable name that callers read by reflection. Members are not declared in
 * value order, so code can rely only on each name's number, never on its position in the list.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Globalization
{
    /// <summary>
    /// The namespace and member names form the serialized contract, so renaming either breaks data
    /// exchanged with peers on the old contract. Changing a numeric value leaves
    /// DataContractSerializer output unchanged but changes what integer casts and stored numbers
    /// mean.
    /// </summary>
    [DataContract(Namespace = "http://schemas.example/ns/Infrastructure/Globalization")]
    public enum Currency : Int16
    {
        /// <summary>
        /// None is the zero value, so an unassigned field, default(Currency) or a cast from 0 all
        /// read as None rather than as a real currency.
        /// </summary>
        [EnumMember, Description("None")]
        None = 0,

        /// <summary>
        /// Values do not ascend in declaration order: AFN is 971, while the next members hold 978
        /// and 8, so anything that sorts or ranges over Currency must sort by value explicitly.
        /// </summary>
        [EnumMember, Description("Afghani")]
        AFN = 971,

        [EnumMember, Description("Euro")]
        EUR = 978,

        /// <summary>
        /// C# has no octal literals, so a leading zero changes nothing: 008 is decimal 8, and 012
        /// on DZD below is twelve, keeping the padded three-digit ISO form.
        /// </summary>
        [EnumMember, Description("Lek")]
        ALL = 008,

        [EnumMember, Description("Algerian Dinar")]
        DZD = 012,

        /// <summary>
        /// Casting an integer gives the matching member, for example (Currency)840 gives USD. A
        /// number with no member, such as 1, still casts without error, only Enum.IsDefined tells
        /// it apart, and DataContractSerializer will not serialize such an undeclared value.
        /// </summary>
        [EnumMember, Description("US Dollar")]
        USD = 840,

        [EnumMember, Description("Kwanza")]
        AOA = 973,

        [EnumMember, Description("East Caribbean Dollar")]
        XCD = 951,

        [EnumMember, Description("Argentine Peso")]
        ARS = 032,

        [EnumMember, Description("Armenian Dram")]
        AMD = 051,

        [EnumMember, Description("Aruban Florin")]
        AWG = 533,

        [EnumMember, Description("Australian Dollar")]
        AUD = 036,

        [EnumMember, Description("Azerbaijanian Manat")]
        AZN = 944,

        [EnumMember, Description("Bahamian Dollar")]
        BSD = 044,

        [EnumMember, Description("Bahraini Dinar")]
        BHD = 048,

        [EnumMember, Description("Taka")]
        BDT = 050,

        [EnumMember, Description("Barbados Dollar")]
        BBD = 052,

        [EnumMember, Description("Belarussian Ruble")]
        BYR = 974,

        [EnumMember, Description("Belize Dollar")]
        BZD = 084,

        [EnumMember, Description("CFA Franc BCEAO")]
        XOF = 952,

        [EnumMember, Description("Bermudian Dollar")]
        BMD = 060,

        [EnumMember, Description("Ngultrum")]
        BTN = 064,

        [EnumMember, Description("Indian Rupee")]
        INR = 356,

        [EnumMember, Description("Boliviano")]
        BOB = 068,

        /// <summary>
        /// ISO 4217 lists BOV as a fund code rather than circulating money, as it does CLF, COU,
        /// MXV, UYI, CHE and CHW further down. The enum does not mark these apart, so callers that
        /// need only spendable currencies must filter them out themselves.
        /// </summary>
        [EnumMember, Description("Mvdol")]
        BOV = 984,

        [EnumMember, Description("Convertible Mark")]
        BAM = 977,

        [EnumMember, Description("Pula")]
        BWP = 072,

        [EnumMember, Description("Norwegian Krone")]
        NOK = 578,

        [EnumMember, Description("Brazilian Real")]
        BRL = 986,

        [EnumMember, Description("Brunei Dollar")]
        BND = 096,

        [EnumMember, Description("Bulgarian Lev")]
        BGN = 975,

        [EnumMember, Description("Burundi Franc")]
        BIF = 108,

        [EnumMember, Description("Riel")]
        KHR = 116,

        [EnumMember, Description("CFA Franc BEAC")]
        XAF = 950,

        [EnumMember, Description("Canadian Dollar")]
        CAD = 124,

        [EnumMember, Description("Cabo Verde Escudo")]
        CVE = 132,

        [EnumMember, Description("Cayman Islands Dollar")]
        KYD = 136,

        [EnumMember, Description("Unidad de Fomento")]
        CLF = 990,

        [EnumMember, Description("Chilean Peso")]
        CLP = 152,

        [EnumMember, Description("Yuan Renminbi")]
        CNY = 156,

        [EnumMember, Description("Colombian Peso")]
        COP = 170,

        [EnumMember, Description("Unidad de Valor Real")]
        COU = 970,

        [EnumMember, Description("Comoro Franc")]
        KMF = 174,

        [EnumMember, Description("Congolese Franc")]
        CDF = 976,

        [EnumMember, Description("New Zealand Dollar")]
        NZD = 554,

        [EnumMember, Description("Costa Rican Colon")]
        CRC = 188,

        [EnumMember, Description("Croatian Kuna")]
        HRK = 191,

        /// <summary>
        /// One country can map to several members with unrelated values, here CUC 931 and CUP 192,
        /// so a country alone never picks a single Currency.
        /// </summary>
        [EnumMember, Description("Peso Convertible")]
        CUC = 931,

        [EnumMember, Description("Cuban Peso")]
        CUP = 192,

        [EnumMember, Description("Netherlands Antillean Guilder")]
        ANG = 532,

        [EnumMember, Description("Czech Koruna")]
        CZK = 203,

        [EnumMember, Description("Danish Krone")]
        DKK = 208,

        [EnumMember, Description("Djibouti Franc")]
        DJF = 262,

        [EnumMember, Description("Dominican Peso")]
        DOP = 214,

        [EnumMember, Description("Egyptian Pound")]
        EGP = 818,

        [EnumMember, Description("El Salvador Colon")]
        SVC = 222,

        [EnumMember, Description("Nakfa")]
        ERN = 232,

        [EnumMember, Description("Ethiopian Birr")]
        ETB = 230,

        [EnumMember, Description("Falkland Islands Pound")]
        FKP = 238,

        [EnumMember, Description("Fiji Dollar")]
        FJD = 242,

        [EnumMember, Description("CFP Franc")]
        XPF = 953,

        [EnumMember, Description("Dalasi")]
        GMD = 270,

        [EnumMember, Description("Lari")]
        GEL = 981,

        [EnumMember, Description("Ghana Cedi")]
        GHS = 936,

        [EnumMember, Description("Gibraltar Pound")]
        GIP = 292,

        [EnumMember, Description("Quetzal")]
        GTQ = 320,

        [EnumMember, Description("Pound Sterling")]
        GBP = 826,

        [EnumMember, Description("Guinea Franc")]
        GNF = 324,

        [EnumMember, Description("Guyana Dollar")]
        GYD = 328,

        [EnumMember, Description("Gourde")]
        HTG = 332,

        [EnumMember, Description("Lempira")]
        HNL = 340,

        [EnumMember, Description("Hong Kong Dollar")]
        HKD = 344,

        [EnumMember, Description("Forint")]
        HUF = 348,

        [EnumMember, Description("Iceland Krona")]
        ISK = 352,

        [EnumMember, Description("Rupiah")]
        IDR = 360,

        /// <summary>
        /// XDR and the other X-prefixed codes below are supranational or special units in ISO 4217:
        /// XUA, XSU, the XB bond units, XTS, XXX and the metals. They sit in the same flat list
        /// with nothing to set them apart.
        /// </summary>
        [EnumMember, Description("SDR (Special Drawing Right)")]
        XDR = 960,

        [EnumMember, Description("Iranian Rial")]
        IRR = 364,

        [EnumMember, Description("Iraqi Dinar")]
        IQD = 368,

        [EnumMember, Description("New Israeli Sheqel")]
        ILS = 376,

        [EnumMember, Description("Jamaican Dollar")]
        JMD = 388,

        [EnumMember, Description("Yen")]
        JPY = 392,

        [EnumMember, Description("Jordanian Dinar")]
        JOD = 400,

        [EnumMember, Description("Tenge")]
        KZT = 398,

        [EnumMember, Description("Kenyan Shilling")]
        KES = 404,

        [EnumMember, Description("North Korean Won")]
        KPW = 408,

        [EnumMember, Description("Won")]
        KRW = 410,

        [EnumMember, Description("Kuwaiti Dinar")]
        KWD = 414,

        [EnumMember, Description("Som")]
        KGS = 417,

        [EnumMember, Description("Kip")]
        LAK = 418,

        [EnumMember, Description("Lebanese Pound")]
        LBP = 422,

        [EnumMember, Description("Loti")]
        LSL = 426,

        [EnumMember, Description("Rand")]
        ZAR = 710,

        [EnumMember, Description("Liberian Dollar")]
        LRD = 430,

        [EnumMember, Description("Libyan Dinar")]
        LYD = 434,

        [EnumMember, Description("Swiss Franc")]
        CHF = 756,

        [EnumMember, Description("Pataca")]
        MOP = 446,

        [EnumMember, Description("Denar")]
        MKD = 807,

        [EnumMember, Description("Malagasy Ariary")]
        MGA = 969,

        /// <summary>
        /// Descriptions can be bare unit names: Kwacha on MWK differs from Zambian Kwacha on ZMW. A
        /// display name alone therefore may not show which country's unit is meant.
        /// </summary>
        [EnumMember, Description("Kwacha")]
        MWK = 454,

        [EnumMember, Description("Malaysian Ringgit")]
        MYR = 458,

        [EnumMember, Description("Rufiyaa")]
        MVR = 462,

        [EnumMember, Description("Ouguiya")]
        MRO = 478,

        [EnumMember, Description("Mauritius Rupee")]
        MUR = 480,

        [EnumMember, Description("ADB Unit of Account")]
        XUA = 965,

        [EnumMember, Description("Mexican Peso")]
        MXN = 484,

        [EnumMember, Description("Mexican Unidad de Inversion (UDI)")]
        MXV = 979,

        [EnumMember, Description("Moldovan Leu")]
        MDL = 498,

        [EnumMember, Description("Tugrik")]
        MNT = 496,

        [EnumMember, Description("Moroccan Dirham")]
        MAD = 504,

        [EnumMember, Description("Mozambique Metical")]
        MZN = 943,

        [EnumMember, Description("Kyat")]
        MMK = 104,

        [EnumMember, Description("Namibia Dollar")]
        NAD = 516,

        [EnumMember, Description("Nepalese Rupee")]
        NPR = 524,

        [EnumMember, Description("Cordoba Oro")]
        NIO = 558,

        [EnumMember, Description("Naira")]
        NGN = 566,

        [EnumMember, Description("Rial Omani")]
        OMR = 512,

        [EnumMember, Description("Pakistan Rupee")]
        PKR = 586,

        [EnumMember, Description("Balboa")]
        PAB = 590,

        [EnumMember, Description("Kina")]
        PGK = 598,

        [EnumMember, Description("Guarani")]
        PYG = 600,

        [EnumMember, Description("Nuevo Sol")]
        PEN = 604,

        [EnumMember, Description("Philippine Peso")]
        PHP = 608,

        [EnumMember, Description("Zloty")]
        PLN = 985,

        [EnumMember, Description("Qatari Rial")]
        QAR = 634,

        [EnumMember, Description("New Romanian Leu")]
        RON = 946,

        [EnumMember, Description("Russian Ruble")]
        RUB = 643,

        [EnumMember, Description("Rwanda Franc")]
        RWF = 646,

        [EnumMember, Description("Saint Helena Pound")]
        SHP = 654,

        [EnumMember, Description("Tala")]
        WST = 882,

        [EnumMember, Description("Dobra")]
        STD = 678,

        [EnumMember, Description("Saudi Riyal")]
        SAR = 682,

        [EnumMember, Description("Serbian Dinar")]
        RSD = 941,

        [EnumMember, Description("Seychelles Rupee")]
        SCR = 690,

        [EnumMember, Description("Leone")]
        SLL = 694,

        [EnumMember, Description("Singapore Dollar")]
        SGD = 702,

        [EnumMember, Description("Sucre")]
        XSU = 994,

        [EnumMember, Description("Solomon Islands Dollar")]
        SBD = 090,

        [EnumMember, Description("Somali Shilling")]
        SOS = 706,

        [EnumMember, Description("South Sudanese Pound")]
        SSP = 728,

        [EnumMember, Description("Sri Lanka Rupee")]
        LKR = 144,

        [EnumMember, Description("Sudanese Pound")]
        SDG = 938,

        [EnumMember, Description("Surinam Dollar")]
        SRD = 968,

        [EnumMember, Description("Lilangeni")]
        SZL = 748,

        [EnumMember, Description("Swedish Krona")]
        SEK = 752,

        [EnumMember, Description("WIR Euro")]
        CHE = 947,

        [EnumMember, Description("WIR Franc")]
        CHW = 948,

        [EnumMember, Description("Syrian Pound")]
        SYP = 760,

        [EnumMember, Description("New Taiwan Dollar")]
        TWD = 901,

        [EnumMember, Description("Somoni")]
        TJS = 972,

        [EnumMember, Description("Tanzanian Shilling")]
        TZS = 834,

        [EnumMember, Description("Baht")]
        THB = 764,

        /// <summary>
        /// This Description holds a typographic apostrophe, so the source encoding must preserve
        /// non-ASCII characters for the readable name to survive.
        /// </summary>
        [EnumMember, Description("Pa’anga")]
        TOP = 776,

        [EnumMember, Description("Trinidad and Tobago Dollar")]
        TTD = 780,

        [EnumMember, Description("Tunisian Dinar")]
        TND = 788,

        [EnumMember, Description("Turkish Lira")]
        TRY = 949,

        [EnumMember, Description("Turkmenistan New Manat")]
        TMT = 934,

        [EnumMember, Description("Uganda Shilling")]
        UGX = 800,

        [EnumMember, Description("Hryvnia")]
        UAH = 980,

        [EnumMember, Description("UAE Dirham")]
        AED = 784,

        /// <summary>
        /// USN reuses the dollar's description with a next-day qualifier but is a distinct member,
        /// 997, not equal to USD's 840.
        /// </summary>
        [EnumMember, Description("US Dollar (Next day)")]
        USN = 997,

        [EnumMember, Description("Uruguay Peso en Unidades Indexadas (URUIURUI)")]
        UYI = 940,

        [EnumMember, Description("Peso Uruguayo")]
        UYU = 858,

        [EnumMember, Description("Uzbekistan Sum")]
        UZS = 860,

        [EnumMember, Description("Vatu")]
        VUV = 548,

        [EnumMember, Description("Bolivar")]
        VEF = 937,

        [EnumMember, Description("Dong")]
        VND = 704,

        [EnumMember, Description("Yemeni Rial")]
        YER = 886,

        [EnumMember, Description("Zambian Kwacha")]
        ZMW = 967,

        [EnumMember, Description("Zimbabwe Dollar")]
        ZWL = 932,

        /// <summary>
        /// The four XB bond market units hold consecutive values 955 to 958, a run where
        /// declaration order does follow value order.
        /// </summary>
        [EnumMember, Description("Bond Markets Unit European Composite Unit (EURCO)")]
        XBA = 955,

        [EnumMember, Description("Bond Markets Unit European Monetary Unit (E.M.U.-6)")]
        XBB = 956,

        [EnumMember, Description("Bond Markets Unit European Unit of Account 9 (E.U.A.-9)")]
        XBC = 957,

        [EnumMember, Description("Bond Markets Unit European Unit of Account 17 (E.U.A.-17)")]
        XBD = 958,

        /// <summary>
        /// XTS is the ISO testing code, and the enum accepts it like any other member, so excluding
        /// it from real data is left to callers.
        /// </summary>
        [EnumMember, Description("Codes specifically reserved for testing purposes")]
        XTS = 963,

        /// <summary>
        /// XXX is 999, the highest value here and far inside Int16's 32767 limit. It states
        /// explicitly that no currency is involved, unlike None, which is the unset zero.
        /// </summary>
        [EnumMember, Description("The codes assigned for transactions where no currency is involved")]
        XXX = 999,

        /// <summary>
        /// XAU, XPD, XPT and XAG name precious metals per their Descriptions, so a Currency value
        /// can denote a metal, not only money.
        /// </summary>
        [EnumMember, Description("Gold")]
        XAU = 959,

        [EnumMember, Description("Palladium")]
        XPD = 964,

        [EnumMember, Description("Platinum")]
        XPT = 962,

        /// <summary>
        /// The last member has no trailing comma, so a member appended after it needs one added
        /// here first.
        /// </summary>
        [EnumMember, Description("Silver")]
        XAG = 961 
    }
}
