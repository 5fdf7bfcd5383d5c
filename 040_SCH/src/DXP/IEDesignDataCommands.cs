/*
 * Exposes three panel commands, each as an execute call plus a matching GetState call, all made
 * through IDispatch. Every call takes the target view as an untyped object and a parameter string
 * by reference, so the COM side may rewrite that string before returning. The GetState calls pass
 * enabled, checked, visible and caption back into the caller's own variables instead of returning
 * a value.
 */
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDesignDataCommands
{
    /// <summary>
    /// Returns nothing; any result the command produces can only come back through the rewritten
    /// parameter string.
    /// </summary>
    [DispId(3980)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Command_RefreshCurrentView([In] object argView, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters);

    [DispId(3981)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Command_ConfigureInstalledVaults([In] object argView, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters);

    [DispId(3982)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Command_FocusVault([In] object argView, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters);

    /// <summary>
    /// argEnabled, argChecked, argVisible and argCaption are in-out, and C# needs them assigned
    /// before the call, so the caller seeds them and the COM side may overwrite them. argImage is
    /// input only, so no image name comes back.
    /// </summary>
    [DispId(3983)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void GetState_RefreshCurrentView([In] object argView, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters, [In][Out][MarshalAs(UnmanagedType.VariantBool)] ref bool argEnabled, [In][Out][MarshalAs(UnmanagedType.VariantBool)] ref bool argChecked, [In][Out][MarshalAs(UnmanagedType.VariantBool)] ref bool argVisible, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argCaption, [In][MarshalAs(UnmanagedType.BStr)] string argImage);

    [DispId(3984)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void GetState_ConfigureInstalledVaults([In] object argView, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters, [In][Out][MarshalAs(UnmanagedType.VariantBool)] ref bool argEnabled, [In][Out][MarshalAs(UnmanagedType.VariantBool)] ref bool argChecked, [In][Out][MarshalAs(UnmanagedType.VariantBool)] ref bool argVisible, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argCaption, [In][MarshalAs(UnmanagedType.BStr)] string argImage);

    [DispId(3985)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void GetState_FocusVault([In] object argView, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters, [In][Out][MarshalAs(UnmanagedType.VariantBool)] ref bool argEnabled, [In][Out][MarshalAs(UnmanagedType.VariantBool)] ref bool argChecked, [In][Out][MarshalAs(UnmanagedType.VariantBool)] ref bool argVisible, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argCaption, [In][MarshalAs(UnmanagedType.BStr)] string argImage);
}
