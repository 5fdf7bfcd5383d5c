/*
 * Defines enumerations that pair each C# member with the exact string used when the value is
 * serialized. They cover job and order states, layer, pad and shape kinds, colours, part
 * lifecycle, plan tiers and sort order. Each member has an EnumMemberAttribute Value and an
 * explicit integer, so reordering the declarations does not change a member's number, while
 * changing a number changes what stored integers mean. The text form applies only with a
 * serializer that reads EnumMemberAttribute; one that writes names or integers would emit
 * SolderMask or 5 instead of SOLDER_MASK. The enums share no state and need no call order.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    #nullable enable
    /// <summary>
    /// Pending holds 0, so a field never assigned, or default(DesJobStatus), reads as Pending
    /// rather than as a missing status.
    /// </summary>
    public enum DesJobStatus
    {
        /// <summary>
        /// With a serializer that reads EnumMember, Pending is written as PENDING and PENDING is
        /// read back as Pending; text with no matching Value maps to no member of this enum.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = @"PENDING")]
        Pending = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PROCESSING")]
        Processing = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"DONE")]
        Done = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"ERROR")]
        Error = 3,
    }
    
    /// <summary>
    /// Abstract, not Unknown, holds 0, so an unset DesLayerType reads as Abstract, and a check for
    /// Unknown does not catch a default value.
    /// </summary>
    public enum DesLayerType
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"ABSTRACT")]
        Abstract = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"UNKNOWN")]
        Unknown = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PHYSICAL")]
        Physical = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"DIELECTRIC")]
        Dielectric = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"OVERLAY")]
        Overlay = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SOLDER_MASK")]
        SolderMask = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = @"BIKINI_COVERLAY")]
        BikiniCoverlay = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PASTE_MASK")]
        PasteMask = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = @"MECHANICAL")]
        Mechanical = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = @"FOIL")]
        Foil = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PLANE")]
        Plane = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SIGNAL")]
        Signal = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SURFACE_FINISH")]
        SurfaceFinish = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CORE")]
        Core = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PREPREG")]
        Prepreg = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PLATING")]
        Plating = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = @"ADHESIVE")]
        Adhesive = 16,
        
        [System.Runtime.Serialization.EnumMember(Value = @"STIFFENER")]
        Stiffener = 17,
        
        [System.Runtime.Serialization.EnumMember(Value = @"MISC")]
        Misc = 18,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PE_LAYER")]
        PeLayer = 19,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CONDUCTIVE")]
        Conductive = 20,
        
        /// <summary>
        /// The wire text NON_CONDUCTIVE has an underscore, so parsing it by member name, even
        /// ignoring case, would not reach NonConductive; only the EnumMember Value matches it.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = @"NON_CONDUCTIVE")]
        NonConductive = 21,
    }
    
    /// <summary>
    /// Only two members; Smd is 0 and therefore the default.
    /// </summary>
    public enum DesPadType
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"SMD")]
        Smd = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"FREE")]
        Free = 1,
    }
    
    public enum DesParameterType
    {
        
        /// <summary>
        /// None occupies 0, so an unassigned DesParameterType reads as None and stays distinct from
        /// Text, which is 1.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = @"NONE")]
        None = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"TEXT")]
        Text = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"VOLTAGE")]
        Voltage = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CURRENT")]
        Current = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"RESISTANCE")]
        Resistance = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CONDUCTANCE")]
        Conductance = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CAPACITANCE")]
        Capacitance = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CHARGE")]
        Charge = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = @"INDUCTANCE")]
        Inductance = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = @"POWER")]
        Power = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = @"IMPEDANCE")]
        Impedance = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = @"FREQUENCY")]
        Frequency = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = @"TEMPERATURE")]
        Temperature = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = @"DECIBELS")]
        Decibels = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PERCENT")]
        Percent = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = @"LENGTH")]
        Length = 15,
        
        [System.Runtime.Serialization.EnumMember(Value = @"MASS")]
        Mass = 16,
        
        [System.Runtime.Serialization.EnumMember(Value = @"TIME")]
        Time = 17,
    }
    
    /// <summary>
    /// Round is 0 and therefore the shape an unset value reads as.
    /// </summary>
    public enum DesPrimitiveShape
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"ROUND")]
        Round = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"RECTANGLE")]
        Rectangle = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"ROUNDED_RECTANGLE")]
        RoundedRectangle = 2,
    }
    
    /// <summary>
    /// Original sits at 3 after the fixed sizes, and 0 is Size48X48, so an unset size selects the
    /// 48X48 member, not Original.
    /// </summary>
    public enum DesUserPictureSize
    {
        
        /// <summary>
        /// The wire text SIZE48X48 equals the member name Size48X48 only under a case-insensitive
        /// comparison.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = @"SIZE48X48")]
        Size48X48 = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SIZE70X70")]
        Size70X70 = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SIZE128X128")]
        Size128X128 = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"ORIGINAL")]
        Original = 3,
    }
    
    /// <summary>
    /// The members are numbered 0 to 2 with no Flags attribute, so a value holds one access kind;
    /// combining AllowMpn and IsEms with | gives 1, which is IsEms, and IsEms | IsCreator gives 3,
    /// which names no member.
    /// </summary>
    public enum ManAccess
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"ALLOW_MPN")]
        AllowMpn = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"IS_EMS")]
        IsEms = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"IS_CREATOR")]
        IsCreator = 2,
    }
    
    /// <summary>
    /// There is a single member, so Usd is both the default and the only named value; any other
    /// currency string has nothing to map to, and any integer other than 0 cast to ManCurrency
    /// names no member.
    /// </summary>
    public enum ManCurrency
    {
        [System.Runtime.Serialization.EnumMember(Value = @"USD")]
        Usd = 0,
    }
    
    /// <summary>
    /// This enum shares wire strings such as SURFACE_FINISH, SIGNAL, CORE and SOLDER_MASK with
    /// DesLayerType but not their integers: SurfaceFinish is 1 here and 12 there, and Signal is 2
    /// here and 11 there. Casting one enum to the other through int therefore lands on a different
    /// member; only mapping by name or wire string keeps them aligned.
    /// </summary>
    public enum ManLayerType
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"COVERLAY")]
        Coverlay = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SURFACE_FINISH")]
        SurfaceFinish = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SIGNAL")]
        Signal = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PLANE")]
        Plane = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CORE")]
        Core = 4,
        
        /// <summary>
        /// This member is serialized as PRE_PREG with an underscore, while DesLayerType.Prepreg is
        /// PREPREG, so the same text cannot be parsed by both enums.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = @"PRE_PREG")]
        PrePreg = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SOLDER_MASK")]
        SolderMask = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = @"OVERLAY")]
        Overlay = 7,
    }
    
    public enum ManMountingType
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"THROUGH_HOLE")]
        ThroughHole = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SURFACE_MOUNT")]
        SurfaceMount = 1,
    }
    
    /// <summary>
    /// There are sixteen members, numbered 0 to 15 in declaration order, so comparing two values
    /// with &lt; compares their place in this list and nothing else.
    /// </summary>
    public enum ManOrderEventType
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"CREATED")]
        Created = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"ACCEPTED")]
        Accepted = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"EMS_ACCEPTED")]
        EmsAccepted = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PAID")]
        Paid = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CONSIGNMENT_DETAILS")]
        ConsignmentDetails = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = @"TIME_ESTIMATION")]
        TimeEstimation = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = @"REVIEWED")]
        Reviewed = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = @"BATCHED")]
        Batched = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PARTS_ORDERED")]
        PartsOrdered = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PCBS_ORDERED")]
        PcbsOrdered = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PARTS_RECEIVED")]
        PartsReceived = 10,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PCBS_RECEIVED")]
        PcbsReceived = 11,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PROCESS_START")]
        ProcessStart = 12,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SHIPPED")]
        Shipped = 13,
        
        [System.Runtime.Serialization.EnumMember(Value = @"RECEIVED")]
        Received = 14,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CANCEL")]
        Cancel = 15,
    }
    
    /// <summary>
    /// Quoting is 0 and the default. Cancelled (6) falls between Shipping (5) and Complete (7), so
    /// a numeric check such as status &gt;= Shipping also matches Cancelled.
    /// </summary>
    public enum ManOrderStatus
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"QUOTING")]
        Quoting = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PAYMENT_PROCESSING")]
        PaymentProcessing = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PLACED")]
        Placed = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PROCESSING")]
        Processing = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"MANUFACTURING")]
        Manufacturing = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SHIPPING")]
        Shipping = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CANCELLED")]
        Cancelled = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = @"COMPLETE")]
        Complete = 7,
    }
    
    /// <summary>
    /// BadLifecycle is 0, and the enum has no member meaning no issue, so an unset ManPartIssue
    /// reads as BadLifecycle.
    /// </summary>
    public enum ManPartIssue
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"BAD_LIFECYCLE")]
        BadLifecycle = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"NO_SELECTION")]
        NoSelection = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"UNAVAILABLE")]
        Unavailable = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"NOT_FOUND")]
        NotFound = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"INSUFFICIENT_STOCK")]
        InsufficientStock = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = @"STOCK_LOW")]
        StockLow = 5,
    }
    
    /// <summary>
    /// Good is 0, so an unset status reads as Good, and taking the larger integer of two statuses
    /// picks Issue (2) over Warn (1) over Good.
    /// </summary>
    public enum ManPartStatus
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"GOOD")]
        Good = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"WARN")]
        Warn = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"ISSUE")]
        Issue = 2,
    }
    
    /// <summary>
    /// Arc is 0, so an unset path type reads as Arc rather than Vertex.
    /// </summary>
    public enum ManPathType
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"ARC")]
        Arc = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"VERTEX")]
        Vertex = 1,
    }
    
    public enum ManQuoteCategory
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"FABRICATION")]
        Fabrication = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"ASSEMBLY")]
        Assembly = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"BOM")]
        Bom = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"SHIPPING")]
        Shipping = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"NRE")]
        Nre = 4,
    }
    
    /// <summary>
    /// Usps is 0, so an unset carrier reads as Usps.
    /// </summary>
    public enum ManShippingCarrier
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"USPS")]
        Usps = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"UPS")]
        Ups = 1,
    }
    
    public enum ManSide
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"TOP")]
        Top = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"BOTTOM")]
        Bottom = 1,
    }
    
    /// <summary>
    /// Yellow is 0 here, while Blue is 0 in ManSolderMaskColour, so the two colour enums have
    /// different defaults. Shared names do not always share integers: Blue is 3 here and 0 there,
    /// Black is 4 here and 6 there, White is 5 here and 8 there.
    /// </summary>
    public enum ManSilkScreenColour
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"YELLOW")]
        Yellow = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"RED")]
        Red = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"GREEN")]
        Green = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"BLUE")]
        Blue = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"BLACK")]
        Black = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = @"WHITE")]
        White = 5,
    }
    
    /// <summary>
    /// There are eleven members. Strings with underscores, such as LIGHT_GREEN and MATTE_BLACK,
    /// differ from the member names, so only the EnumMember Value matches that text.
    /// </summary>
    public enum ManSolderMaskColour
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"BLUE")]
        Blue = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"RED")]
        Red = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"GREEN")]
        Green = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"LIGHT_GREEN")]
        LightGreen = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"MATTE_GREEN")]
        MatteGreen = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = @"YELLOW")]
        Yellow = 5,
        
        [System.Runtime.Serialization.EnumMember(Value = @"BLACK")]
        Black = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = @"MATTE_BLACK")]
        MatteBlack = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = @"WHITE")]
        White = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = @"DARK_BROWN")]
        DarkBrown = 9,
        
        [System.Runtime.Serialization.EnumMember(Value = @"TRANSPARENT")]
        Transparent = 10,
    }
    
    /// <summary>
    /// Galvaria is 0 and is the default sourcing for an unset field.
    /// </summary>
    public enum ManSourcing
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"GALVARIA")]
        Galvaria = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CONSIGN")]
        Consign = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"DNP")]
        Dnp = 2,
    }
    
    /// <summary>
    /// Unknown is 3 here, not 0, so an unset violation type reads as Inconsistent.
    /// </summary>
    public enum ManViolationType
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"INCONSISTENT")]
        Inconsistent = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"TOO_BIG")]
        TooBig = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"TOO_SMALL")]
        TooSmall = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"UNKNOWN")]
        Unknown = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"UNSUPPORTED")]
        Unsupported = 4,
    }
    
    public enum SupPartLifeCycle
    {
        
        /// <summary>
        /// Unknown is 0, so an unset lifecycle reads as Unknown, unlike DesLayerType and
        /// ManViolationType, whose Unknown members are not 0.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = @"UNKNOWN")]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"NEW")]
        New = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"ACTIVE")]
        Active = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"NRFND")]
        Nrfnd = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"EOL")]
        Eol = 4,
        
        [System.Runtime.Serialization.EnumMember(Value = @"DISCONTINUED")]
        Discontinued = 5,
        
        /// <summary>
        /// The unconfirmed members come after Discontinued, at 6 and 7, so a range check such as
        /// value &lt;= Discontinued excludes ActiveUnconfirmed even though Active (2) passes.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = @"ACTIVE_UNCONFIRMED")]
        ActiveUnconfirmed = 6,
        
        [System.Runtime.Serialization.EnumMember(Value = @"DISCONTINUED_UNCONFIRMED")]
        DiscontinuedUnconfirmed = 7,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CONTACT_MFR")]
        ContactMfr = 8,
        
        [System.Runtime.Serialization.EnumMember(Value = @"TRANSFERRED")]
        Transferred = 9,
    }
    
    /// <summary>
    /// The tiers run from Free at 0 to Enterprise at 3, so an unset tier reads as Free, and tier
    /// &gt;= Pro matches Pro and Enterprise.
    /// </summary>
    public enum SupPlanTier
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"FREE")]
        Free = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"BASIC")]
        Basic = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PRO")]
        Pro = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"ENTERPRISE")]
        Enterprise = 3,
    }
    
    /// <summary>
    /// Distributor is 0 and therefore the default role; no member stands for no role.
    /// </summary>
    public enum SupRole
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"DISTRIBUTOR")]
        Distributor = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"CADMODELS")]
        Cadmodels = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"INTERNAL")]
        Internal = 2,
    }

    /// <summary>
    /// Unlike the other enums above, these wire strings are lower-case, so ASC does not match asc
    /// under a case-sensitive comparison.
    /// </summary>
    public enum SupSortDirection
    {
        
        [System.Runtime.Serialization.EnumMember(Value = @"asc")]
        Asc = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"desc")]
        Desc = 1,
    }
}
