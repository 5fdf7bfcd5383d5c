/*
 * Controls the configuration a session uses: selecting one, checking whether one is active,
 * reading the user's name, password and admin status, reaching the vault and candidate list,
 * reloading, and an auto-select mode keyed by an HRID. Every member is invoked late-bound through
 * IDispatch by its DispId.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDMS_ConfigurationManager
{
    [DispId(2219)]
    bool SelectConfiguration();

    /// <summary>
    /// Hidden from IntelliSense and typed as object, so the caller must cast or late-bind the
    /// returned value itself.
    /// </summary>
    [DispId(2220)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Configuration();

    [DispId(2221)]
    string UserName();

    [DispId(2222)]
    string Password();

    [DispId(2238)]
    bool IsCurrentUserAdmin();

    [DispId(2334)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetConfigurationVault(object argValue);

    [DispId(2335)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetConfigurationVault();

    [DispId(2336)]
    bool HasActiveConfiguration();

    [DispId(2337)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetConfigurationList();

    [DispId(2879)]
    void EnableAutoSelect(bool argEnable, string argConfigurationHRID);

    [DispId(2880)]
    bool IsAutoSelectEnabled();

    [DispId(2881)]
    string AutoSelectConfigurationHRID();

    [DispId(4255)]
    void ReloadCurrentConfiguration();
}
