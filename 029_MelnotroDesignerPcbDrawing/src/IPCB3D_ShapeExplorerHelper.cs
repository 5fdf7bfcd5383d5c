/*
 * Extension methods for walking sub-shapes. Init sets the shape and the sub-shape type to find,
 * cast to uint. Callers then loop while More is true, reading Current and advancing with the
 * explorer's own Next, as WireShapeHelper does.
 */
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public static class IPCB3D_ShapeExplorerHelper
    {
        public static IPCB3D_Shape Current(this IPCB3D_ShapeExplorer shapeExplorer)
        {
            IPCB3D_Shape subShape;
            shapeExplorer.Current(out subShape);
            return subShape;
        }

        public static void Init(this IPCB3D_ShapeExplorer shapeExplorer, IPCB3D_Shape shape, PCB3D_ShapeType toFind)
        {
            shapeExplorer.Init(shape, (uint)toFind);
        }

        public static bool More(this IPCB3D_ShapeExplorer shapeExplorer)
        {
            bool res;
            shapeExplorer.More(out res);
            return res;
        }
    }
}
