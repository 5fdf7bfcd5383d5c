/*
 * Declares a dispatch interface exposing a released item's ID and revision ID as strings.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IAutomaticReleaseItem
{
    [DispId(522708)]
    string GetItemId();

    [DispId(522709)]
    string GetItemRevisionId();
}
