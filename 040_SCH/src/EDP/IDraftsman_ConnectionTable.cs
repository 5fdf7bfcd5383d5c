/*
 * Gets and sets a Draftsman connection table's component as a plain string through two late-bound
 * calls whose DispIds are unrelated.
 */
namespace EDP;

using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_ConnectionTable : IDraftsman_DocumentItem
{
    [DispId(527155)]
    string GetState_Component();

    [DispId(527204)]
    void SetState_Component(string argValue);
}
