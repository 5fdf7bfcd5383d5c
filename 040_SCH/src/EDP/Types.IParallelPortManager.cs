/*
 * Declares the dispatch contract for a manager of parallel port objects. Initialize reports
 * success as a bool, while _Finalize returns nothing. The port lookups and the indexed item access
 * hand back untyped objects that the caller must cast. GetCount and Internal_GetItems together
 * give counted, indexed access to the items.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IParallelPortManager
{
    [global::System.Runtime.InteropServices.DispIdAttribute(501800)]
    bool Initialize();

    [global::System.Runtime.InteropServices.DispIdAttribute(501801)]
    void _Finalize();

    /// <summary>
    /// Members marked EditorBrowsableState.Never are hidden from code completion but can still be
    /// called. These three lookups return object, so a port reaches the caller untyped.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501802)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_FindParallelPortWithXilinxCable();

    [global::System.Runtime.InteropServices.DispIdAttribute(501803)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_FindAnyParallelPort();

    [global::System.Runtime.InteropServices.DispIdAttribute(501804)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetDummyParallelPort();

    /// <summary>
    /// GetCount and Internal_GetItems form a count-and-index pair, and both use int.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501805)]
    int GetCount();

    [global::System.Runtime.InteropServices.DispIdAttribute(501806)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetItems(int argIndex);
}
