/*
 * Declares a two-member dispatch contract for a predefined output. DM_SetName takes no argument
 * and returns a string. Internal_DM_SetCategory returns a raw int and is hidden from code
 * completion.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IPredefinedOutput
{
    [global::System.Runtime.InteropServices.DispIdAttribute(500562)]
    string DM_SetName();

    [global::System.Runtime.InteropServices.DispIdAttribute(500563)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_DM_SetCategory();
}
