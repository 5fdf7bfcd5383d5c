/*
 * Gives a part item a link back to its owning part through a getter and a setter that both pass
 * the owner as an untyped object, which callers cast themselves. Nothing in these interfaces
 * couples SetOwnerPart2 to a part's AttachItem2.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_SDK_PartItemDataModel
{
    [global::System.Runtime.InteropServices.DispId(520558)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetOwnerPart2();

    [global::System.Runtime.InteropServices.DispId(520559)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    void SetOwnerPart2(object argValue);
}
