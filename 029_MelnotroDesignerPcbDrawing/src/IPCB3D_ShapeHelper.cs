/*
 * Extension methods that read an IPCB3D_Shape's orientation, type and null state through out
 * parameters. The orientation and type come back as uint codes that are cast straight to their
 * enums without range checks.
 */
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public static class IPCB3D_ShapeHelper
    {
        public static PCB3D_ShapeOrientation GetShapeOrientation(this IPCB3D_Shape shape)
        {
            uint orientation;
            shape.GetShapeOrientation(out orientation);
            return (PCB3D_ShapeOrientation)orientation;
        }

        public static PCB3D_ShapeType GetShapeType(this IPCB3D_Shape shape)
        {
            uint shapeType;
            shape.GetShapeType(out shapeType);
            return (PCB3D_ShapeType)shapeType;
        }

        public static bool IsNull(this IPCB3D_Shape shape)
        {
            bool result;
            shape.IsNull(out result);
            return result;
        }
    }
}
