namespace Melnotro.Designer.Mechatronic.Contracts;

using System.ComponentModel;

public enum DataChangeSubType
{
    Undefined,
    StandoffHeightChanged,
    AppearanceShown,
    AppearanceHidden,
    NestedObjectChanged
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
