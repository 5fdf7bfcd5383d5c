// Galvaria contracts (Melnotro.Galvaria.Contracts, an assembly no part holds): the enumerations the plug-in's
// models, services and repository use, written from their callers. Synonyms the provider and the validator
// use for the same layer kind (SolderMask/Soldermask, Plane/InternalPlane, Overlay/SilkScreen, Coverlay/Cover)
// share one value.
namespace Melnotro.Galvaria.Contracts.Enums
{
    /// <summary>
    /// Unknown is first and is therefore 0, the value of any field that is never assigned. The
    /// aliases at the end reuse earlier values: parsing either name gives the same value, ToString
    /// on a shared value may return either name, and a switch cannot list both names as case
    /// labels.
    /// </summary>
    public enum LayerType
    {
        Unknown,
        Abstract,
        Physical,
        Dielectric,
        Overlay,
        SolderMask,
        Coverlay,
        PasteMask,
        Mechanical,
        Foil,
        Plane,
        Signal,
        SurfaceFinish,
        Isolation,
        Core,
        Prepreg,
        Plating,
        Adhesive,
        Stiffener,
        Misc,
        Marking,
        PELayer,
        Conductive,
        NonConductive,
        Copper,
        Etch,
        /// <summary>
        /// Each alias takes the value of the member it is set to, so no new number is added.
        /// </summary>
        Soldermask = SolderMask,
        InternalPlane = Plane,
        SilkScreen = Overlay,
        Cover = Coverlay,
    }

    public enum SolderMaskColor
    {
        Green,
        Red,
        Blue,
        LightGreen,
        DarkGreen,
        DarkYellow,
        DarkBlack,
        MatteBlack,
        WhiteHalogenFree,
        DarkBrown,
        Aegina,
    }

    public enum SilkScreenColor
    {
        White,
        Yellow,
        Red,
        Green,
        Blue,
        Black,
    }

    /// <summary>
    /// Top is 0 and is the default; Component and Solder are aliases of Top and Bottom.
    /// </summary>
    public enum PlacementSide
    {
        Top,
        Bottom,
        Component = Top,
        Solder = Bottom,
    }

    public enum ConnectionState
    {
        LoginRequest,
        CreateWorkspace,
        ConnectTo,
        MakeOnline,
        OptionallyMakeOnline,
        Connected,
    }

    /// <summary>
    /// The values are implicit, from 0 for QuoteState to 8 for Cancelled, so inserting a member
    /// renumbers every member after it wherever stages are kept as numbers.
    /// </summary>
    public enum ManufacturingStage
    {
        QuoteState,
        OrderedState,
        OrderVerification,
        ReadyForProduction,
        Production,
        Quality,
        Delivery,
        Complete,
        Cancelled,
    }

    /// <summary>
    /// Undefined is 0, the value of an unset field.
    /// </summary>
    public enum CostBreakdownType
    {
        Undefined,
        Fabrication,
        AssemblyOverhead,
        PNPAssemblyComponent,
        BOM,
        NRE,
    }

    /// <summary>
    /// Declaration order gives Low &lt; Warning &lt; Error, so comparing values numerically ranks
    /// severity.
    /// </summary>
    public enum ViolationSeverity
    {
        Low,
        Warning,
        Error,
    }

    public enum WorkspaceConnectionType
    {
        Unknown,
        OnPremise,
        Cloud,
    }
}
