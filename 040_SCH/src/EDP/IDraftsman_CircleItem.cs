/*
 * Reads and writes a Draftsman circle item's radius as a double through two separate late-bound
 * calls.
 */
namespace EDP;

using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_CircleItem : IDraftsman_DocumentItem
{
    [DispId(527124)]
    double GetState_Radius();

    [DispId(527144)]
    void SetState_Radius(double argValue);
}
