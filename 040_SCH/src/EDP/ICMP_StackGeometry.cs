/*
 * Late-bound interface for a stack geometry holding a shape, a hole with its own double rotation,
 * and per-layer shapes. Shape, hole and layer are all passed as untyped objects.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_StackGeometry : ICMP_Geometry, ICMP_PCBObject, ICMP_Object
    {
        /// <summary>
        /// The shape and hole getters and setters all use object, so the compiler cannot check what
        /// is passed or returned.
        /// </summary>
        [DispId(526955)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetShape();
        [DispId(527005)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void SetShape(object argValue);
        [DispId(526999)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetHole();
        [DispId(527018)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void SetHole(object argValue);
        [DispId(527000)] double GetHoleRotation();
        [DispId(526879)] void SetHoleRotation(double argValue);
        /// <summary>
        /// Looks up a shape by layer object. SetShapeOnLayer takes the same layer object first and
        /// the shape second.
        /// </summary>
        [DispId(526930)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetShapeOnLayer(object argLayer);
        [DispId(526968)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void SetShapeOnLayer(object argLayer, object argValue);
    }
}
