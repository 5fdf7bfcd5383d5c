/*
 * Mirrors the service's currency enum for the OData client, so that the Currency properties of
 * orders, invoices and saved company details can be read and written as typed values. Each member
 * carries OriginalNameAttribute, which gives the client the member's name in the service schema.
 * OData sends enum values by member name, so those names, not the numbers, are what crosses the
 * wire. The numeric values follow the ISO 4217 numeric codes of the alphabetic names. The largest
 * is 999, so short is wide enough to hold every one.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    /// <summary>
    /// There are no comments for Melnotro.Infrastructure.Globalization.Currency in the schema (the proxy of the service's currency enum, member for member).
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("Currency")]
    internal enum Currency : short
    {
        /// <summary>
        /// None is the only member with value 0, so it is what default(Currency) yields. A freshly
        /// constructed AmfOrderDto, AmfInvoiceDto or AmfSavedCompanyDetailsDto reports None until a
        /// value is materialized or assigned. Code that needs a real currency should treat None as
        /// unset, not as a currency.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("None")]
        None = 0,
        /// <summary>
        /// Members are not declared in numeric order: AFN is 971, but the members after it are 978,
        /// 8 and 12. Enum.GetValues returns members sorted by value, so a list built from it starts
        /// None (0), ALL (8), DZD (12) rather than with AFN. Each wire name stays tied to its
        /// member wherever that member is declared.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("AFN")]
        AFN = 971,
        /// <summary>
        /// The attribute argument repeats the member name for every member here. If a member is
        /// renamed in C# and its attribute is left alone, the wire value stays the same. Changing
        /// the attribute string instead changes the name the client sends and expects back, and
        /// that name then has to exist in the service schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("EUR")]
        EUR = 978,
        [Microsoft.OData.Client.OriginalNameAttribute("ALL")]
        ALL = 8,
        [Microsoft.OData.Client.OriginalNameAttribute("DZD")]
        DZD = 12,
        /// <summary>
        /// A cast such as (Currency)840 yields USD. A cast from a number with no member, for
        /// example (Currency)123, also compiles, but it produces an undefined value that ToString
        /// prints as "123". Enum.IsDefined(typeof(Currency), value) tells the two apart before such
        /// a value is used.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("USD")]
        USD = 840,
        [Microsoft.OData.Client.OriginalNameAttribute("AOA")]
        AOA = 973,
        [Microsoft.OData.Client.OriginalNameAttribute("XCD")]
        XCD = 951,
        [Microsoft.OData.Client.OriginalNameAttribute("ARS")]
        ARS = 32,
        [Microsoft.OData.Client.OriginalNameAttribute("AMD")]
        AMD = 51,
        [Microsoft.OData.Client.OriginalNameAttribute("AWG")]
        AWG = 533,
        [Microsoft.OData.Client.OriginalNameAttribute("AUD")]
        AUD = 36,
        [Microsoft.OData.Client.OriginalNameAttribute("AZN")]
        AZN = 944,
        [Microsoft.OData.Client.OriginalNameAttribute("BSD")]
        BSD = 44,
        [Microsoft.OData.Client.OriginalNameAttribute("BHD")]
        BHD = 48,
        [Microsoft.OData.Client.OriginalNameAttribute("BDT")]
        BDT = 50,
        [Microsoft.OData.Client.OriginalNameAttribute("BBD")]
        BBD = 52,
        [Microsoft.OData.Client.OriginalNameAttribute("BYR")]
        BYR = 974,
        [Microsoft.OData.Client.OriginalNameAttribute("BZD")]
        BZD = 84,
        [Microsoft.OData.Client.OriginalNameAttribute("XOF")]
        XOF = 952,
        [Microsoft.OData.Client.OriginalNameAttribute("BMD")]
        BMD = 60,
        [Microsoft.OData.Client.OriginalNameAttribute("BTN")]
        BTN = 64,
        [Microsoft.OData.Client.OriginalNameAttribute("INR")]
        INR = 356,
        [Microsoft.OData.Client.OriginalNameAttribute("BOB")]
        BOB = 68,
        /// <summary>
        /// Checked member by member, no two values in this enum are equal. Converting a number back
        /// to a name with Enum.GetName or ToString therefore gives exactly one member. Because
        /// member names match the attribute strings, ToString also gives the wire name.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("BOV")]
        BOV = 984,
        [Microsoft.OData.Client.OriginalNameAttribute("BAM")]
        BAM = 977,
        [Microsoft.OData.Client.OriginalNameAttribute("BWP")]
        BWP = 72,
        [Microsoft.OData.Client.OriginalNameAttribute("NOK")]
        NOK = 578,
        [Microsoft.OData.Client.OriginalNameAttribute("BRL")]
        BRL = 986,
        [Microsoft.OData.Client.OriginalNameAttribute("BND")]
        BND = 96,
        [Microsoft.OData.Client.OriginalNameAttribute("BGN")]
        BGN = 975,
        [Microsoft.OData.Client.OriginalNameAttribute("BIF")]
        BIF = 108,
        [Microsoft.OData.Client.OriginalNameAttribute("KHR")]
        KHR = 116,
        [Microsoft.OData.Client.OriginalNameAttribute("XAF")]
        XAF = 950,
        [Microsoft.OData.Client.OriginalNameAttribute("CAD")]
        CAD = 124,
        [Microsoft.OData.Client.OriginalNameAttribute("CVE")]
        CVE = 132,
        [Microsoft.OData.Client.OriginalNameAttribute("KYD")]
        KYD = 136,
        [Microsoft.OData.Client.OriginalNameAttribute("CLF")]
        CLF = 990,
        [Microsoft.OData.Client.OriginalNameAttribute("CLP")]
        CLP = 152,
        [Microsoft.OData.Client.OriginalNameAttribute("CNY")]
        CNY = 156,
        [Microsoft.OData.Client.OriginalNameAttribute("COP")]
        COP = 170,
        [Microsoft.OData.Client.OriginalNameAttribute("COU")]
        COU = 970,
        [Microsoft.OData.Client.OriginalNameAttribute("KMF")]
        KMF = 174,
        [Microsoft.OData.Client.OriginalNameAttribute("CDF")]
        CDF = 976,
        [Microsoft.OData.Client.OriginalNameAttribute("NZD")]
        NZD = 554,
        [Microsoft.OData.Client.OriginalNameAttribute("CRC")]
        CRC = 188,
        [Microsoft.OData.Client.OriginalNameAttribute("HRK")]
        HRK = 191,
        [Microsoft.OData.Client.OriginalNameAttribute("CUC")]
        CUC = 931,
        [Microsoft.OData.Client.OriginalNameAttribute("CUP")]
        CUP = 192,
        [Microsoft.OData.Client.OriginalNameAttribute("ANG")]
        ANG = 532,
        [Microsoft.OData.Client.OriginalNameAttribute("CZK")]
        CZK = 203,
        [Microsoft.OData.Client.OriginalNameAttribute("DKK")]
        DKK = 208,
        [Microsoft.OData.Client.OriginalNameAttribute("DJF")]
        DJF = 262,
        [Microsoft.OData.Client.OriginalNameAttribute("DOP")]
        DOP = 214,
        [Microsoft.OData.Client.OriginalNameAttribute("EGP")]
        EGP = 818,
        [Microsoft.OData.Client.OriginalNameAttribute("SVC")]
        SVC = 222,
        [Microsoft.OData.Client.OriginalNameAttribute("ERN")]
        ERN = 232,
        [Microsoft.OData.Client.OriginalNameAttribute("ETB")]
        ETB = 230,
        [Microsoft.OData.Client.OriginalNameAttribute("FKP")]
        FKP = 238,
        [Microsoft.OData.Client.OriginalNameAttribute("FJD")]
        FJD = 242,
        [Microsoft.OData.Client.OriginalNameAttribute("XPF")]
        XPF = 953,
        [Microsoft.OData.Client.OriginalNameAttribute("GMD")]
        GMD = 270,
        [Microsoft.OData.Client.OriginalNameAttribute("GEL")]
        GEL = 981,
        [Microsoft.OData.Client.OriginalNameAttribute("GHS")]
        GHS = 936,
        [Microsoft.OData.Client.OriginalNameAttribute("GIP")]
        GIP = 292,
        [Microsoft.OData.Client.OriginalNameAttribute("GTQ")]
        GTQ = 320,
        [Microsoft.OData.Client.OriginalNameAttribute("GBP")]
        GBP = 826,
        [Microsoft.OData.Client.OriginalNameAttribute("GNF")]
        GNF = 324,
        [Microsoft.OData.Client.OriginalNameAttribute("GYD")]
        GYD = 328,
        [Microsoft.OData.Client.OriginalNameAttribute("HTG")]
        HTG = 332,
        [Microsoft.OData.Client.OriginalNameAttribute("HNL")]
        HNL = 340,
        [Microsoft.OData.Client.OriginalNameAttribute("HKD")]
        HKD = 344,
        [Microsoft.OData.Client.OriginalNameAttribute("HUF")]
        HUF = 348,
        [Microsoft.OData.Client.OriginalNameAttribute("ISK")]
        ISK = 352,
        [Microsoft.OData.Client.OriginalNameAttribute("IDR")]
        IDR = 360,
        /// <summary>
        /// XDR (960) belongs to a run of values between 955 and 965 that is scattered across the
        /// end of the enum, from XBA (955) to XUA (965). A new member must take a number not
        /// already used here. A duplicate value would make ToString and Enum.GetName ambiguous
        /// between two names.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("XDR")]
        XDR = 960,
        [Microsoft.OData.Client.OriginalNameAttribute("IRR")]
        IRR = 364,
        [Microsoft.OData.Client.OriginalNameAttribute("IQD")]
        IQD = 368,
        [Microsoft.OData.Client.OriginalNameAttribute("ILS")]
        ILS = 376,
        [Microsoft.OData.Client.OriginalNameAttribute("JMD")]
        JMD = 388,
        [Microsoft.OData.Client.OriginalNameAttribute("JPY")]
        JPY = 392,
        /// <summary>
        /// JOD (400) is declared before KZT (398). Relational comparisons such as a &lt; b and
        /// sorting follow the numbers, not the order shown, so currencies sorted by value are not
        /// in the order listed here.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("JOD")]
        JOD = 400,
        [Microsoft.OData.Client.OriginalNameAttribute("KZT")]
        KZT = 398,
        [Microsoft.OData.Client.OriginalNameAttribute("KES")]
        KES = 404,
        [Microsoft.OData.Client.OriginalNameAttribute("KPW")]
        KPW = 408,
        [Microsoft.OData.Client.OriginalNameAttribute("KRW")]
        KRW = 410,
        [Microsoft.OData.Client.OriginalNameAttribute("KWD")]
        KWD = 414,
        [Microsoft.OData.Client.OriginalNameAttribute("KGS")]
        KGS = 417,
        [Microsoft.OData.Client.OriginalNameAttribute("LAK")]
        LAK = 418,
        [Microsoft.OData.Client.OriginalNameAttribute("LBP")]
        LBP = 422,
        [Microsoft.OData.Client.OriginalNameAttribute("LSL")]
        LSL = 426,
        [Microsoft.OData.Client.OriginalNameAttribute("ZAR")]
        ZAR = 710,
        [Microsoft.OData.Client.OriginalNameAttribute("LRD")]
        LRD = 430,
        [Microsoft.OData.Client.OriginalNameAttribute("LYD")]
        LYD = 434,
        [Microsoft.OData.Client.OriginalNameAttribute("CHF")]
        CHF = 756,
        [Microsoft.OData.Client.OriginalNameAttribute("MOP")]
        MOP = 446,
        [Microsoft.OData.Client.OriginalNameAttribute("MKD")]
        MKD = 807,
        [Microsoft.OData.Client.OriginalNameAttribute("MGA")]
        MGA = 969,
        [Microsoft.OData.Client.OriginalNameAttribute("MWK")]
        MWK = 454,
        [Microsoft.OData.Client.OriginalNameAttribute("MYR")]
        MYR = 458,
        [Microsoft.OData.Client.OriginalNameAttribute("MVR")]
        MVR = 462,
        /// <summary>
        /// Adding a member here does not make the service accept it. The client can only exchange
        /// names that the schema's Currency enum defines, so a new member is usable only if its
        /// attribute string names a member of that enum.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("MRO")]
        MRO = 478,
        [Microsoft.OData.Client.OriginalNameAttribute("MUR")]
        MUR = 480,
        [Microsoft.OData.Client.OriginalNameAttribute("XUA")]
        XUA = 965,
        [Microsoft.OData.Client.OriginalNameAttribute("MXN")]
        MXN = 484,
        [Microsoft.OData.Client.OriginalNameAttribute("MXV")]
        MXV = 979,
        [Microsoft.OData.Client.OriginalNameAttribute("MDL")]
        MDL = 498,
        [Microsoft.OData.Client.OriginalNameAttribute("MNT")]
        MNT = 496,
        [Microsoft.OData.Client.OriginalNameAttribute("MAD")]
        MAD = 504,
        [Microsoft.OData.Client.OriginalNameAttribute("MZN")]
        MZN = 943,
        [Microsoft.OData.Client.OriginalNameAttribute("MMK")]
        MMK = 104,
        [Microsoft.OData.Client.OriginalNameAttribute("NAD")]
        NAD = 516,
        [Microsoft.OData.Client.OriginalNameAttribute("NPR")]
        NPR = 524,
        [Microsoft.OData.Client.OriginalNameAttribute("NIO")]
        NIO = 558,
        [Microsoft.OData.Client.OriginalNameAttribute("NGN")]
        NGN = 566,
        [Microsoft.OData.Client.OriginalNameAttribute("OMR")]
        OMR = 512,
        [Microsoft.OData.Client.OriginalNameAttribute("PKR")]
        PKR = 586,
        [Microsoft.OData.Client.OriginalNameAttribute("PAB")]
        PAB = 590,
        [Microsoft.OData.Client.OriginalNameAttribute("PGK")]
        PGK = 598,
        [Microsoft.OData.Client.OriginalNameAttribute("PYG")]
        PYG = 600,
        [Microsoft.OData.Client.OriginalNameAttribute("PEN")]
        PEN = 604,
        [Microsoft.OData.Client.OriginalNameAttribute("PHP")]
        PHP = 608,
        [Microsoft.OData.Client.OriginalNameAttribute("PLN")]
        PLN = 985,
        [Microsoft.OData.Client.OriginalNameAttribute("QAR")]
        QAR = 634,
        [Microsoft.OData.Client.OriginalNameAttribute("RON")]
        RON = 946,
        [Microsoft.OData.Client.OriginalNameAttribute("RUB")]
        RUB = 643,
        [Microsoft.OData.Client.OriginalNameAttribute("RWF")]
        RWF = 646,
        [Microsoft.OData.Client.OriginalNameAttribute("SHP")]
        SHP = 654,
        [Microsoft.OData.Client.OriginalNameAttribute("WST")]
        WST = 882,
        [Microsoft.OData.Client.OriginalNameAttribute("STD")]
        STD = 678,
        [Microsoft.OData.Client.OriginalNameAttribute("SAR")]
        SAR = 682,
        [Microsoft.OData.Client.OriginalNameAttribute("RSD")]
        RSD = 941,
        [Microsoft.OData.Client.OriginalNameAttribute("SCR")]
        SCR = 690,
        [Microsoft.OData.Client.OriginalNameAttribute("SLL")]
        SLL = 694,
        [Microsoft.OData.Client.OriginalNameAttribute("SGD")]
        SGD = 702,
        /// <summary>
        /// Enum.Parse(typeof(Currency), "XSU") resolves by member name and returns the value 994.
        /// Since member names and attribute strings coincide, text received as a wire name can be
        /// parsed straight into this type.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("XSU")]
        XSU = 994,
        [Microsoft.OData.Client.OriginalNameAttribute("SBD")]
        SBD = 90,
        [Microsoft.OData.Client.OriginalNameAttribute("SOS")]
        SOS = 706,
        [Microsoft.OData.Client.OriginalNameAttribute("SSP")]
        SSP = 728,
        [Microsoft.OData.Client.OriginalNameAttribute("LKR")]
        LKR = 144,
        [Microsoft.OData.Client.OriginalNameAttribute("SDG")]
        SDG = 938,
        [Microsoft.OData.Client.OriginalNameAttribute("SRD")]
        SRD = 968,
        [Microsoft.OData.Client.OriginalNameAttribute("SZL")]
        SZL = 748,
        [Microsoft.OData.Client.OriginalNameAttribute("SEK")]
        SEK = 752,
        [Microsoft.OData.Client.OriginalNameAttribute("CHE")]
        CHE = 947,
        [Microsoft.OData.Client.OriginalNameAttribute("CHW")]
        CHW = 948,
        [Microsoft.OData.Client.OriginalNameAttribute("SYP")]
        SYP = 760,
        [Microsoft.OData.Client.OriginalNameAttribute("TWD")]
        TWD = 901,
        [Microsoft.OData.Client.OriginalNameAttribute("TJS")]
        TJS = 972,
        [Microsoft.OData.Client.OriginalNameAttribute("TZS")]
        TZS = 834,
        [Microsoft.OData.Client.OriginalNameAttribute("THB")]
        THB = 764,
        [Microsoft.OData.Client.OriginalNameAttribute("TOP")]
        TOP = 776,
        [Microsoft.OData.Client.OriginalNameAttribute("TTD")]
        TTD = 780,
        [Microsoft.OData.Client.OriginalNameAttribute("TND")]
        TND = 788,
        [Microsoft.OData.Client.OriginalNameAttribute("TRY")]
        TRY = 949,
        [Microsoft.OData.Client.OriginalNameAttribute("TMT")]
        TMT = 934,
        [Microsoft.OData.Client.OriginalNameAttribute("UGX")]
        UGX = 800,
        /// <summary>
        /// (short)Currency.UAH gives 980. Storing or comparing the numeric form only has meaning
        /// against these same numbers, and the service matches by name, not by this value.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("UAH")]
        UAH = 980,
        [Microsoft.OData.Client.OriginalNameAttribute("AED")]
        AED = 784,
        [Microsoft.OData.Client.OriginalNameAttribute("USN")]
        USN = 997,
        [Microsoft.OData.Client.OriginalNameAttribute("UYI")]
        UYI = 940,
        [Microsoft.OData.Client.OriginalNameAttribute("UYU")]
        UYU = 858,
        [Microsoft.OData.Client.OriginalNameAttribute("UZS")]
        UZS = 860,
        [Microsoft.OData.Client.OriginalNameAttribute("VUV")]
        VUV = 548,
        [Microsoft.OData.Client.OriginalNameAttribute("VEF")]
        VEF = 937,
        [Microsoft.OData.Client.OriginalNameAttribute("VND")]
        VND = 704,
        [Microsoft.OData.Client.OriginalNameAttribute("YER")]
        YER = 886,
        [Microsoft.OData.Client.OriginalNameAttribute("ZMW")]
        ZMW = 967,
        [Microsoft.OData.Client.OriginalNameAttribute("ZWL")]
        ZWL = 932,
        [Microsoft.OData.Client.OriginalNameAttribute("XBA")]
        XBA = 955,
        [Microsoft.OData.Client.OriginalNameAttribute("XBB")]
        XBB = 956,
        [Microsoft.OData.Client.OriginalNameAttribute("XBC")]
        XBC = 957,
        [Microsoft.OData.Client.OriginalNameAttribute("XBD")]
        XBD = 958,
        [Microsoft.OData.Client.OriginalNameAttribute("XTS")]
        XTS = 963,
        /// <summary>
        /// XXX = 999 is the largest value in the enum, far below short's upper bound of 32767, so
        /// the underlying type has room for any three-digit code.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("XXX")]
        XXX = 999,
        [Microsoft.OData.Client.OriginalNameAttribute("XAU")]
        XAU = 959,
        [Microsoft.OData.Client.OriginalNameAttribute("XPD")]
        XPD = 964,
        [Microsoft.OData.Client.OriginalNameAttribute("XPT")]
        XPT = 962,
        /// <summary>
        /// XAG closes the enum. The trailing comma after it is legal C#, so a member can be
        /// appended below without editing this line.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("XAG")]
        XAG = 961,
    }
}
