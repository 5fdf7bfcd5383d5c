/*
 * Reads and writes a center mark's rotation as a double, unlike the int rotation used by the
 * Draftsman view items.
 */
namespace EDP;

using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_CenterMarkItem : IDraftsman_DocumentItem
{
    [DispId(527160)]
    double GetState_Rotation();

    [DispId(527225)]
    void SetState_Rotation(double argValue);
}
