using System.Runtime.InteropServices;
namespace DXP;

/// <summary>
/// Each navigation call returns a bool result rather than throwing.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPNavigator
{
    [DispId(4689)]
    bool DXPNavigateTo(string argTarget);

    [DispId(4690)]
    bool DXPFavoritesNavigateTo(string argTarget);

    [DispId(4691)]
    bool DXPNavigateInNewWindow(string argTarget);
}
