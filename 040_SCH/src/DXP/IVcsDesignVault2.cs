using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides an interface extending the capability of vault for more properties. Using this interface user can specify VCS clients for a vault.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVcsDesignVault2
{
    #region MethodsVisible
    /// <summary>
    /// Gets the value of the specified property from the vault.
    /// </summary>
    [DispId(5482)]
    string GetPropertyValue(string argPropertyName, string argMode);

    /// <summary>
    /// Sets the specified value to the given property.
    /// </summary>
    [DispId(5483)]
    void SetPropertyValue(string argPropertyName, string argPropertyValue, string argMode);
    #endregion
}
