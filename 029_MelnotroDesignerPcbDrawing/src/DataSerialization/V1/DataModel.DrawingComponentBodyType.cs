/*
 * V1 component body shapes: Generic (0), then Extruded, Cylinder and Sphere.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum DrawingComponentBodyTypeData
{
    Generic,
    Extruded,
    Cylinder,
    Sphere
}
