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
    Net
}
