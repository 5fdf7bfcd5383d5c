/*
 * Carries a user's identity as BSTR strings: a GUID, user name, e-mail, first, last and full name,
 * and an organization GUID and name. Each of these has its own setter and getter. Two calls check
 * whether a named feature is allowed. The setters sit on consecutive DispIds ahead of the getters,
 * while the feature checks use far later numbers, so a DispId cannot be inferred from a member's
 * position.
 */
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_User : IEDM_Object
{
    [DispId(1389)]
    void SetGUID([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1390)]
    void SetUserName([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1391)]
    void SetEmail([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1392)]
    void SetFirstName([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1393)]
    void SetLastName([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    /// <summary>
    /// Full name is a field of its own; nothing here builds it from the first and last names.
    /// </summary>
    [DispId(1394)]
    void SetFullName([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1395)]
    void SetOrganizationGUID([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1396)]
    void SetOrganizationName([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1397)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetGUID();

    [DispId(1398)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetUserName();

    [DispId(1399)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetEmail();

    [DispId(1400)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetFirstName();

    [DispId(1401)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetLastName();

    [DispId(1402)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetFullName();

    [DispId(1403)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetOrganizationGUID();

    [DispId(1404)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetOrganizationName();

    /// <summary>
    /// Sends the feature name as a string and gets the COM object's answer back as VARIANT_BOOL.
    /// </summary>
    [DispId(5612)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool IsFeatureAllowed([In][MarshalAs(UnmanagedType.BStr)] string argFeatureName);

    /// <summary>
    /// Takes the same kind of feature-name string as IsFeatureAllowed but on a separate DispId. How
    /// the name is matched is left to the COM side.
    /// </summary>
    [DispId(6080)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool IsSuffixedFeatureAllowed([In][MarshalAs(UnmanagedType.BStr)] string argFeatureName);
}
