/*
 * Maps the fixed uppercase keyword values of an IPC-2581 XML document to C# enums, so that
 * XmlSerializer can read and write these keywords as typed members. Each member's XmlEnum text is
 * what appears in the XML, so renaming a C# member leaves the file format unchanged, but changing
 * the attribute text does change it. On reading, the element or attribute text must exactly match
 * one of these strings, including case; any other text makes deserialization fail rather than fall
 * back to a default. The numeric values come from declaration order, starting at 0, so reordering
 * members changes the integers any stored or cast value depends on.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    /// <summary>
    /// Reference type keywords. A new or unset field of this type is 0, which is Userdef. ModeType
    /// uses the same five strings in a different order, so the integer values of the two enums do
    /// not line up.
    /// </summary>
    public enum ModRefType {
        [XmlEnum("USERDEF")]
        Userdef,

        [XmlEnum("ASSEMBLY")]
        Assembly,

        [XmlEnum("FABRICATION")]
        Fabrication,

        [XmlEnum("TEST")]
        Test,

        [XmlEnum("DESIGN")]
        Design,
    }

    /// <summary>
    /// Two-letter uppercase codes in alphabetical order, each serialized as exactly its two
    /// letters. The C# names are the same letters in Pascal case, but code and XML should only be
    /// matched through the XmlEnum text. Enum.ToString and Enum.Parse use the member names, not
    /// these strings.
    /// </summary>
    public enum IsoCodeType {
        [XmlEnum("AD")]
        Ad,

        [XmlEnum("AE")]
        Ae,

        [XmlEnum("AF")]
        Af,

        [XmlEnum("AG")]
        Ag,

        [XmlEnum("AI")]
        Ai,

        [XmlEnum("AL")]
        Al,

        [XmlEnum("AM")]
        Am,

        [XmlEnum("AN")]
        An,

        [XmlEnum("AO")]
        Ao,

        [XmlEnum("AQ")]
        Aq,

        [XmlEnum("AR")]
        Ar,

        [XmlEnum("AS")]
        As,

        [XmlEnum("AT")]
        At,

        [XmlEnum("AU")]
        Au,

        [XmlEnum("AW")]
        Aw,

        [XmlEnum("AZ")]
        Az,

        [XmlEnum("BA")]
        Ba,

        [XmlEnum("BB")]
        Bb,

        [XmlEnum("BD")]
        Bd,

        [XmlEnum("BE")]
        Be,

        [XmlEnum("BF")]
        Bf,

        [XmlEnum("BG")]
        Bg,

        [XmlEnum("BH")]
        Bh,

        [XmlEnum("BI")]
        Bi,

        [XmlEnum("BJ")]
        Bj,

        [XmlEnum("BM")]
        Bm,

        [XmlEnum("BN")]
        Bn,

        /// <summary>
        /// Unlike its neighbours, this member name is all capitals, so code must write
        /// IsoCodeType.BO. It still reads and writes "BO" like the rest.
        /// </summary>
        [XmlEnum("BO")]
        BO,

        [XmlEnum("BR")]
        Br,

        [XmlEnum("BS")]
        Bs,

        [XmlEnum("BT")]
        Bt,

        [XmlEnum("BV")]
        Bv,

        [XmlEnum("BW")]
        Bw,

        [XmlEnum("BY")]
        By,

        [XmlEnum("BZ")]
        Bz,

        [XmlEnum("CA")]
        Ca,

        [XmlEnum("CC")]
        Cc,

        [XmlEnum("CF")]
        Cf,

        [XmlEnum("CG")]
        Cg,

        [XmlEnum("CH")]
        Ch,

        [XmlEnum("CI")]
        Ci,

        [XmlEnum("CK")]
        Ck,

        [XmlEnum("CL")]
        Cl,

        [XmlEnum("CM")]
        Cm,

        [XmlEnum("CN")]
        Cn,

        [XmlEnum("CO")]
        Co,

        [XmlEnum("CR")]
        Cr,

        [XmlEnum("CU")]
        Cu,

        [XmlEnum("CV")]
        Cv,

        [XmlEnum("CX")]
        Cx,

        [XmlEnum("CY")]
        Cy,

        [XmlEnum("CZ")]
        Cz,

        [XmlEnum("DE")]
        De,

        [XmlEnum("DJ")]
        Dj,

        [XmlEnum("DK")]
        Dk,

        [XmlEnum("DM")]
        Dm,

        [XmlEnum("DO")]
        Do,

        [XmlEnum("DZ")]
        Dz,

        [XmlEnum("EC")]
        Ec,

        [XmlEnum("EE")]
        Ee,

        [XmlEnum("EG")]
        Eg,

        [XmlEnum("EH")]
        Eh,

        [XmlEnum("ER")]
        Er,

        [XmlEnum("ES")]
        Es,

        [XmlEnum("ET")]
        Et,

        [XmlEnum("FI")]
        Fi,

        [XmlEnum("FJ")]
        Fj,

        [XmlEnum("FK")]
        Fk,

        [XmlEnum("FM")]
        Fm,

        [XmlEnum("FO")]
        Fo,

        [XmlEnum("FR")]
        Fr,

        [XmlEnum("FX")]
        Fx,

        [XmlEnum("GA")]
        Ga,

        [XmlEnum("GB")]
        Gb,

        [XmlEnum("GD")]
        Gd,

        [XmlEnum("GE")]
        Ge,

        [XmlEnum("GF")]
        Gf,

        [XmlEnum("GH")]
        Gh,

        [XmlEnum("GI")]
        Gi,

        [XmlEnum("GL")]
        Gl,

        [XmlEnum("GM")]
        Gm,

        [XmlEnum("GN")]
        Gn,

        [XmlEnum("GP")]
        Gp,

        [XmlEnum("GQ")]
        Gq,

        [XmlEnum("GR")]
        Gr,

        [XmlEnum("GS")]
        Gs,

        [XmlEnum("GT")]
        Gt,

        [XmlEnum("GU")]
        Gu,

        [XmlEnum("GW")]
        Gw,

        [XmlEnum("GY")]
        Gy,

        [XmlEnum("HK")]
        Hk,

        [XmlEnum("HM")]
        Hm,

        [XmlEnum("HN")]
        Hn,

        [XmlEnum("HR")]
        Hr,

        [XmlEnum("HT")]
        Ht,

        [XmlEnum("HU")]
        Hu,

        [XmlEnum("ID")]
        Id,

        [XmlEnum("IE")]
        Ie,

        [XmlEnum("IL")]
        Il,

        [XmlEnum("IN")]
        In,

        [XmlEnum("IO")]
        Io,

        [XmlEnum("IQ")]
        Iq,

        [XmlEnum("IR")]
        Ir,

        [XmlEnum("IS")]
        Is,

        [XmlEnum("IT")]
        It,

        [XmlEnum("JM")]
        Jm,

        [XmlEnum("JO")]
        Jo,

        [XmlEnum("JP")]
        Jp,

        [XmlEnum("KE")]
        Ke,

        [XmlEnum("KG")]
        Kg,

        [XmlEnum("KH")]
        Kh,

        [XmlEnum("KI")]
        Ki,

        [XmlEnum("KM")]
        Km,

        [XmlEnum("KN")]
        Kn,

        [XmlEnum("KP")]
        Kp,

        [XmlEnum("KR")]
        Kr,

        [XmlEnum("KW")]
        Kw,

        [XmlEnum("KY")]
        Ky,

        [XmlEnum("KZ")]
        Kz,

        [XmlEnum("LA")]
        La,

        [XmlEnum("LB")]
        Lb,

        [XmlEnum("LC")]
        Lc,

        [XmlEnum("LI")]
        Li,

        [XmlEnum("LK")]
        Lk,

        [XmlEnum("LR")]
        Lr,

        [XmlEnum("LS")]
        Ls,

        [XmlEnum("LT")]
        Lt,

        [XmlEnum("LU")]
        Lu,

        [XmlEnum("LV")]
        Lv,

        [XmlEnum("LY")]
        Ly,

        [XmlEnum("MA")]
        Ma,

        [XmlEnum("MC")]
        Mc,

        [XmlEnum("MD")]
        Md,

        [XmlEnum("MG")]
        Mg,

        [XmlEnum("MH")]
        Mh,

        [XmlEnum("MK")]
        Mk,

        [XmlEnum("ML")]
        Ml,

        [XmlEnum("MM")]
        Mm,

        [XmlEnum("MN")]
        Mn,

        [XmlEnum("MO")]
        Mo,

        [XmlEnum("MP")]
        Mp,

        [XmlEnum("MQ")]
        Mq,

        [XmlEnum("MR")]
        Mr,

        [XmlEnum("MS")]
        Ms,

        [XmlEnum("MT")]
        Mt,

        [XmlEnum("MU")]
        Mu,

        [XmlEnum("MV")]
        Mv,

        [XmlEnum("MW")]
        Mw,

        [XmlEnum("MX")]
        Mx,

        [XmlEnum("MY")]
        My,

        [XmlEnum("MZ")]
        Mz,

        [XmlEnum("NA")]
        Na,

        [XmlEnum("NC")]
        Nc,

        [XmlEnum("NE")]
        Ne,

        [XmlEnum("NF")]
        Nf,

        [XmlEnum("NG")]
        Ng,

        [XmlEnum("NI")]
        Ni,

        [XmlEnum("NL")]
        Nl,

        [XmlEnum("NO")]
        No,

        [XmlEnum("NP")]
        Np,

        [XmlEnum("NR")]
        Nr,

        [XmlEnum("NU")]
        Nu,

        [XmlEnum("NZ")]
        Nz,

        [XmlEnum("OM")]
        Om,

        [XmlEnum("PA")]
        Pa,

        [XmlEnum("PE")]
        Pe,

        [XmlEnum("PF")]
        Pf,

        [XmlEnum("PG")]
        Pg,

        [XmlEnum("PH")]
        Ph,

        [XmlEnum("PK")]
        Pk,

        [XmlEnum("PL")]
        Pl,

        [XmlEnum("PM")]
        Pm,

        [XmlEnum("PN")]
        Pn,

        [XmlEnum("PR")]
        Pr,

        [XmlEnum("PT")]
        Pt,

        [XmlEnum("PW")]
        Pw,

        [XmlEnum("PY")]
        Py,

        [XmlEnum("QA")]
        Qa,

        [XmlEnum("RE")]
        Re,

        [XmlEnum("RO")]
        Ro,

        [XmlEnum("RU")]
        Ru,

        [XmlEnum("RW")]
        Rw,

        [XmlEnum("SA")]
        Sa,

        [XmlEnum("SB")]
        Sb,

        [XmlEnum("SC")]
        Sc,

        [XmlEnum("SD")]
        Sd,

        [XmlEnum("SE")]
        Se,

        [XmlEnum("SG")]
        Sg,

        [XmlEnum("SH")]
        Sh,

        [XmlEnum("SI")]
        Si,

        [XmlEnum("SJ")]
        Sj,

        [XmlEnum("SK")]
        Sk,

        [XmlEnum("SL")]
        Sl,

        [XmlEnum("SM")]
        Sm,

        [XmlEnum("SN")]
        Sn,

        [XmlEnum("SO")]
        So,

        [XmlEnum("SR")]
        Sr,

        [XmlEnum("ST")]
        St,

        [XmlEnum("SV")]
        Sv,

        [XmlEnum("SY")]
        Sy,

        [XmlEnum("SZ")]
        Sz,

        [XmlEnum("TC")]
        Tc,

        [XmlEnum("TD")]
        Td,

        [XmlEnum("TF")]
        Tf,

        [XmlEnum("TG")]
        Tg,

        [XmlEnum("TH")]
        Th,

        [XmlEnum("TJ")]
        Tj,

        [XmlEnum("TK")]
        Tk,

        [XmlEnum("TM")]
        Tm,

        [XmlEnum("TN")]
        Tn,

        [XmlEnum("TO")]
        To,

        [XmlEnum("TP")]
        Tp,

        [XmlEnum("TR")]
        Tr,

        [XmlEnum("TT")]
        Tt,

        [XmlEnum("TV")]
        Tv,

        [XmlEnum("TW")]
        Tw,

        [XmlEnum("TZ")]
        Tz,

        [XmlEnum("UA")]
        Ua,

        [XmlEnum("UG")]
        Ug,

        [XmlEnum("UM")]
        Um,

        [XmlEnum("US")]
        Us,

        [XmlEnum("UY")]
        Uy,

        [XmlEnum("UZ")]
        Uz,

        [XmlEnum("VA")]
        Va,

        [XmlEnum("VC")]
        Vc,

        [XmlEnum("VE")]
        Ve,

        [XmlEnum("VG")]
        Vg,

        [XmlEnum("VI")]
        Vi,

        [XmlEnum("VN")]
        Vn,

        [XmlEnum("VU")]
        Vu,

        [XmlEnum("WF")]
        Wf,

        [XmlEnum("WS")]
        Ws,

        [XmlEnum("YE")]
        Ye,

        [XmlEnum("YT")]
        Yt,

        [XmlEnum("YU")]
        Yu,

        [XmlEnum("ZA")]
        Za,

        [XmlEnum("ZM")]
        Zm,

        [XmlEnum("ZR")]
        Zr,

        [XmlEnum("ZW")]
        Zw,
    }

    /// <summary>
    /// Marking usage keywords. The default value 0 is Refdes, not None. A field that is never set
    /// therefore serializes as REFDES unless the owning type leaves it out some other way.
    /// </summary>
    public enum MarkingUsageType {
        [XmlEnum("REFDES")]
        Refdes,

        [XmlEnum("PARTNAME")]
        Partname,

        [XmlEnum("TARGET")]
        Target,

        [XmlEnum("POLARITY_MARKING")]
        PolarityMarking,

        [XmlEnum("ATTRIBUTE_GRAPHICS")]
        AttributeGraphics,

        [XmlEnum("PIN_ONE")]
        PinOne,

        /// <summary>
        /// Declared last, so its integer value is 6. Code that wants "no usage" must set this
        /// member explicitly, because a zero default will not produce it.
        /// </summary>
        [XmlEnum("NONE")]
        None,

    }

    /// <summary>
    /// Holds the same strings as ModRefType but in another order. For example, ModeType.Assembly is
    /// 3 while ModRefType.Assembly is 1. A direct integer cast between the two enums would
    /// therefore give a different member. Converting through the name or the XML text keeps the
    /// meaning.
    /// </summary>
    public enum ModeType {
        [XmlEnum("USERDEF")]
        Userdef,

        [XmlEnum("DESIGN")]
        Design,

        [XmlEnum("FABRICATION")]
        Fabrication,

        [XmlEnum("ASSEMBLY")]
        Assembly,

        [XmlEnum("TEST")]
        Test,
    }
    
    /// <summary>
    /// Layer function keywords, mostly in alphabetical order of their XML text. The default value 0
    /// is Assembly.
    /// </summary>
    public enum LayerFunctionType {
        [XmlEnum("ASSEMBLY")]
        Assembly,

        [XmlEnum("BOARD_OUTLINE")]
        BoardOutline,

        [XmlEnum("BOARDFAB")]
        Boardfab,

        [XmlEnum("CAPACITIVE")]
        Capacitive,

        [XmlEnum("COATINGCOND")]
        Coatingcond,

        [XmlEnum("COATINGNONCOND")]
        Coatingnoncond,

        [XmlEnum("COMPONENT")]
        Component,

        [XmlEnum("COMPONENT_BOTTOM")]
        ComponentBottom,

        /// <summary>
        /// COMPONENT_EMBEDDED and EMBEDDED_COMPONENT further down are two separate members with
        /// their own XML strings. Each reads back only as itself.
        /// </summary>
        [XmlEnum("COMPONENT_EMBEDDED")]
        ComponentEmbedded,

        [XmlEnum("COMPONENT_TOP")]
        ComponentTop,

        [XmlEnum("CONDFILM")]
        Condfilm,

        [XmlEnum("CONDFOIL")]
        Condfoil,

        [XmlEnum("CONDUCTIVE_ADHESIVE")]
        ConductiveAdhesive,

        [XmlEnum("CONDUCTOR")]
        Conductor,

        [XmlEnum("COURTYARD")]
        Courtyard,

        [XmlEnum("DIELADHV")]
        Dieladhv,

        [XmlEnum("DIELBASE")]
        Dielbase,

        [XmlEnum("DIELCORE")]
        Dielcore,

        [XmlEnum("DIELPREG")]
        Dielpreg,

        [XmlEnum("DOCUMENT")]
        Document,

        [XmlEnum("DRILL")]
        Drill,

        /// <summary>
        /// Distinct from ComponentEmbedded above. Input text selects whichever of the two spellings
        /// it matches exactly.
        /// </summary>
        [XmlEnum("EMBEDDED_COMPONENT")]
        EmbeddedComponent,

        [XmlEnum("FIXTURE")]
        Fixture,

        [XmlEnum("GLUE")]
        Glue,

        [XmlEnum("GRAPHIC")]
        Graphic,

        [XmlEnum("HOLEFILL")]
        Holefill,

        [XmlEnum("LANDPATTERN")]
        Landpattern,

        [XmlEnum("LEGEND")]
        Legend,

        [XmlEnum("MIXED")]
        Mixed,
 
        [XmlEnum("OTHER")]
        Other,

        [XmlEnum("PASTEMASK")]
        Pastemask,

        [XmlEnum("PIN")]
        Pin,

        [XmlEnum("PLANE")]
        Plane,

        [XmlEnum("PROBE")]
        Probe,

        [XmlEnum("RESISTIVE")]
        Resistive,

        [XmlEnum("REWORK")]
        Rework,

        /// <summary>
        /// ROUT and the next member ROUTE are separate keywords. Text reading "ROUT" maps here and
        /// "ROUTE" maps to Route, with no merging between them.
        /// </summary>
        [XmlEnum("ROUT")]
        Rout,

        [XmlEnum("ROUTE")]
        Route,

        [XmlEnum("SCORE")]
        Score,

        [XmlEnum("SIGNAL")]
        Signal,

        [XmlEnum("SILKSCREEN")]
        Silkscreen,

        [XmlEnum("SOLDERBUMP")]
        Solderbump,

        [XmlEnum("SOLDERMASK")]
        Soldermask,

        [XmlEnum("SOLDERPASTE")]
        Solderpaste,

        [XmlEnum("STACKUP_COMPOSITE")]
        StackupComposite,

        /// <summary>
        /// The XML text has an underscore, V_CUT, while the member name VCut has none.
        /// </summary>
        [XmlEnum("V_CUT")]
        VCut,
    }

    /// <summary>
    /// A net point is either END or MIDDLE. An unset value is 0, which is End.
    /// </summary>
    public enum NetPointType {
        [XmlEnum("END")]
        End,

        [XmlEnum("MIDDLE")]
        Middle,
    }

    /// <summary>
    /// Line end styles. The default 0 is None, so a line whose end style is never assigned
    /// serializes as NONE.
    /// </summary>
    public enum LineEndType {
        [XmlEnum("NONE")]
        None,

        [XmlEnum("ROUND")]
        Round,

        /// <summary>
        /// The member name is Squire, but it reads and writes "SQUARE". Callers must refer to
        /// LineEndType.Squire. ToString on this value returns "Squire", not the XML keyword.
        /// </summary>
        [XmlEnum("SQUARE")]
        Squire,
    }
    
    /// <summary>
    /// Mount type keywords. The final member has no trailing comma, which does not affect its value
    /// of 2.
    /// </summary>
    public enum MountType {
        [XmlEnum("SMT")]
        Smt,

        [XmlEnum("THMT")]
        Thmt,

        [XmlEnum("OTHER")]
        Other
    }

    /// <summary>
    /// The only enum here that carries Serializable and an XmlType attribute naming an XML
    /// namespace. For XmlSerializer's type mapping, this places the enum in that namespace. The
    /// other enums take their namespace from wherever they are used.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum NetClassType {

        /// <summary>
        /// An unset NetClassType is 0, which is Clk.
        /// </summary>
        [XmlEnum("CLK")]
        Clk,

        [XmlEnum("FIXED")]
        Fixed,

        [XmlEnum("GROUND")]
        Ground,

        [XmlEnum("SIGNAL")]
        Signal,

        [XmlEnum("POWER")]
        Power,

        [XmlEnum("UNUSED")]
        Unused,
    }

    /// <summary>
    /// Line style keywords. The default 0 is Solid, and Erase is the last member with value 5.
    /// </summary>
    public enum LinePropertyType {
        [XmlEnum("SOLID")]
        Solid,

        [XmlEnum("DOTTED")]
        Dotted,

        [XmlEnum("DASHED")]
        Dashed,

        [XmlEnum("CENTER")]
        Center,

        [XmlEnum("PHANTOM")]
        Phantom,

        [XmlEnum("ERASE")]
        Erase,
    }
}
