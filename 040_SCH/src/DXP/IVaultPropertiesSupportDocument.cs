using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// Provides an interface to be used for item revisions in a vault when user wants to manipulate with specific document identifier properties. When the user selects a set/edit human readable identifier method from the item revision's context menu, he/she gets this interface. This interface can be used only in a selected vault.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVaultPropertiesSupportDocument
{
    #region MethodsVisible
    /// <summary>
    /// Sets the human readable name to the specified item revision. Human readable name is a set document identifier property. All document identifier properties are defined in @ref DXP::EDM_DocumentIDFlags "EDM_DocumentIDFlags" enumeration. When the user defines this type of header, the vault automatically aplies the Implicit Record values NOTE: This method sets the value to explicit header property. If this explicit header value already exists and the argument value is empty string, the vault sets back implicit property value.
    /// </summary>
    [DispId(2280)]
    void SetHRID(string argValue);

    /// <summary>
    /// Gets the human readable name (HRID) of the item revision. Human readable name is a set document identifier property. It can be easier to locate the appropriate item revision by providing "human understandable" string to the vault via this function.
    /// </summary>
    [DispId(2281)]
    string GetHRID();
    #endregion
}
