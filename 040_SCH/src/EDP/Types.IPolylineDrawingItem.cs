/*
 * Declares the dispatch contract for a polyline drawing item, extending IDrawingItem. It provides
 * a vertex count, indexed vertex access and appending a vertex, with points typed as DXP.IPoint
 * rather than object.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IPolylineDrawingItem : EDP.IDrawingItem
{
    [global::System.Runtime.InteropServices.DispIdAttribute(525445)]
    int GetVerticesCount();

    [global::System.Runtime.InteropServices.DispIdAttribute(525393)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::DXP.IPoint Internal_GetVertex(int argIndex);

    /// <summary>
    /// AddVertex is hidden from code completion even without an Internal_ prefix. The DispIds in
    /// this interface do not ascend in declaration order.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(525379)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    void AddVertex(global::DXP.IPoint argPoint);
}
