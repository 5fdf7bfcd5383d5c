namespace Melnotro.Designer.Mechatronic.Contracts;

using System.ComponentModel;

public enum DataChangeSubType
{
    Undefined,
    StandoffHeightChanged,
    AppearanceShown,
    AppearanceHidden,
    NestedObjectChanged,
    /// <summary>The component's 3D model changed (the NX add-in (046) applies these appearance changes).</summary>
    Model,
    /// <summary>Harness change kinds the Creo add-in (050) reads: a pin inserted into a cable, a wire added to a
    /// cable, and a change that only allows the object to be modified (not routed again).</summary>
    Insert,
    CableWireAdded,
    CanBeModified,
    /// <summary>The add-ins' names for Model: each takes the changed components' model data from the models it
    /// downloaded (050 under ComponentModel, 053 BodyShapeChanged, 051 Footprint, as 046 under Model).</summary>
    ComponentModel = Model,
    BodyShapeChanged = Model,
    Footprint = Model,
    /// <summary>The Fusion add-in's (051) name for AppearanceHidden.</summary>
    Hidden = AppearanceHidden
}

/// <summary>
/// None comes first, so a default CounterType is None, as Undefined is for DataChangeSubType.
/// </summary>
public enum CounterType
{
    None,
    CountersinkTop,
    CountersinkBottom,
    CounterboreTop,
    CounterboreBottom,

    // The names the NX add-in (046) gives the same counters: the simple hole has none, "1" and lower mark the
    // counter on the bottom side, cylindrical is a counterbore and conical a countersink.
    none = None,
    SimpleHole = None,
    Counterbore = CounterboreTop,
    Countersink = CountersinkTop,
    CounterBored1 = CounterboreBottom,
    CounterSunk1 = CountersinkBottom,
    UpperCylindrical = CounterboreTop,
    LowerCylindrical = CounterboreBottom,
    UpperConical = CountersinkTop,
    LowerConical = CountersinkBottom,
}

public enum AuthenticationTypes
{
    Melnotro,
    Google,
    Facebook,
    SSO,
    UnifiedLogin,
    GooglePlus,
    LegacyDataCenter,
    ModernAuthenticationDataCenter,
    Net,

    /// <summary>
    /// The names the MCAD server layer (041) uses: MelnotroLogin for the browser (unified) sign-in the add-ins'
    /// login view asks for as UnifiedLogin, CoDesigner for the user-name/password sign-in (Melnotro), and
    /// OpenIdProvider, which its sign-in log names the unified-login workflow.
    /// </summary>
    MelnotroLogin = UnifiedLogin,
    CoDesigner = Melnotro,
    OpenIdProvider = UnifiedLogin,

    /// <summary>
    /// The names 044's sign-in views use: AzureAD for the single sign-on (SSO) sign-in, which asks for the e-mail
    /// first, and Forms for the user-name/password sign-in (Melnotro).
    /// </summary>
    AzureAD = SSO,
    Forms = Melnotro
}
